/*
 * Holds the compiler's and editor's fixed values as public const fields of one class, which has no
 * state and no methods; other code reads them by name, for example DefineConstants.INSTR_JMP. The
 * groups are the lexer's character classes and token codes, keyword and operator tokens,
 * virtual-machine opcodes, numeric range limits, editor and dialog IDs, transfer options, XML file
 * names, and script function name strings and codes. C# copies const values into the calling code
 * when that code is compiled. So after changing a value here, every assembly that reads it must be
 * rebuilt, or it keeps the old number.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Resources;

namespace WindLDR.ScriptManager.ScriptCompiler {
	/// <summary>
	/// Compiler constants, gathered in one class.
	/// </summary>
    public class DefineConstants {
		/// <summary>
		/// 58 and 59 are the ASCII codes of ':' and ';'. An int from this pair therefore compares
		/// equal to the char literal of the same symbol, so ':' == COLON_SYMBOL is true.
		/// </summary>
		public const int COLON_SYMBOL = 58;
		public const int SEMICOLON_SYMBOL = 59;

		/// <summary>
		/// In C# the escapes \t, \" and \\ put a tab, a double quote and one backslash into this
		/// set. The colon appears twice, which matters only to code that counts the entries, not to
		/// a membership test such as IndexOf.
		/// </summary>
		public const string USEABLE_TAG_NAME_CHARACTERS = " ,\t-:/.!\"&'():;<=>?\\^_`{|}~#%";
		/// <summary>
		/// These are the lower- and upper-case forms of one flag letter. char comparison in C# is
		/// case-sensitive, so a check that accepts either form must test against both constants.
		/// </summary>
		public const char HEXADECIMAL_FLAG_LOWER = 'h';
		public const char HEXADECIMAL_FLAG = 'H';


		/// <summary>
		/// Indexing from 0 up to NCHAR inclusive covers 256 codes, one for each value a byte can
		/// hold.
		/// </summary>
		public const int NCHAR = 255;

		/// <summary>
		/// The character-class flags are distinct powers of two, so they combine with OR and are
		/// tested with AND. For example, CT_DIGIT | CT_ALPHA is 6, and 6 &amp; CT_ALPHA is nonzero.
		/// The class-type constants further down reuse the CT_ prefix with other meanings and
		/// overlapping numbers: CT_PROCEDURE equals CT_WHITESPACE, both 1. Keep the two sets apart.
		/// </summary>
		public const int CT_WHITESPACE = 1;
		public const int CT_DIGIT = 2;
		public const int CT_ALPHA = 4;
		public const int CT_QUOTE = 8;
		public const int CT_COMMENT = 16;

		/// <summary>
		/// Most token codes are negative, so none of them can equal a char value, since chars run
		/// from 0 to 65535. The char-typed tokens TT_EOL, TT_STRING and TT_CHAR are the characters
		/// themselves: 10, 34 and 39. TT_EOF is 0, the same value as '\0'.
		/// </summary>
		public const int TT_EOF = 0;
		/// <summary>
		/// A char constant converts implicitly to int, so a switch over an int token code accepts
		/// case TT_EOL next to the int cases without a cast.
		/// </summary>
		public const char TT_EOL = '\n';
		public const int TT_INTEGER = -2;
		public const int TT_REAL = -3;
		public const int TT_WORD = -4;
		public const int TT_HEX = -5;
		public const int TT_INVALID_SYNTAX = -6;
		public const char TT_STRING = '"';
		public const char TT_CHAR = '\'';

		public const int BSIZE = 20;

		//Scripting language's terminals start here

		//Keywords
		public const int TT_KW_DO = (-12);
		/// <summary>
		/// The keyword codes continue downward by one from here through TT_KW_DEC2ASCII at -48.
		/// Each keyword has its own code, so two keywords can be told apart by comparing codes
		/// alone.
		/// </summary>
		public const int TT_KW_WHILE = (-13);
		public const int TT_KW_SWITCH = (-14);
		public const int TT_KW_CASE = (-15);
		public const int TT_KW_DEFAULT = (-16);
		public const int TT_KW_IF = (-17);
		public const int TT_KW_ELSE = (-18);
		public const int TT_KW_BREAK = (-19);
		public const int TT_KW_CONTINUE = (-20);
		public const int TT_KW_RETURN = (-21);
		public const int TT_KW_SET = (-22);
		public const int TT_KW_RST = (-23);
		public const int TT_KW_REV = (-24);
		public const int TT_KW_BIN2BCD = (-25);
		public const int TT_KW_BCD2BIN = (-26);
		public const int TT_KW_MIN = (-27);
		public const int TT_KW_MAX = (-28);
		public const int TT_KW_FLOAT2BIN = (-29);
		public const int TT_KW_BIN2FLOAT = (-30);
		public const int TT_KW_OFFSETDEV = (-31);
		public const int TT_KW_SIN = (-32);
		public const int TT_KW_COS = (-33);
		public const int TT_KW_TAN = (-34);
		public const int TT_KW_ROOT = (-35);
		public const int TT_KW_EXP = (-36);
		public const int TT_KW_LOGE = (-37);
		public const int TT_KW_LOG10 = (-38);
		public const int TT_KW_POW = (-39);
		public const int TT_KW_ACOS = (-40);
		public const int TT_KW_ASIN = (-41);
		public const int TT_KW_ATAN = (-42);
		public const int TT_KW_RAD = (-43);
		public const int TT_KW_DEG = (-44);
		public const int TT_KW_MEMCMP = (-45);
		public const int TT_KW_MEMCPY = (-46);
		public const int TT_KW_STRCMP = (-47);
		public const int TT_KW_DEC2ASCII = (-48);
		/// <summary>
		/// The keyword codes jump from -48 to -66 because the operator tokens below take -50
		/// through -65. A new keyword must avoid that band and the codes -2 to -6 used above; for
		/// example, -91 is the next code after TT_KW_ASW.
		/// </summary>
		public const int TT_KW_LINE = (-66);
		public const int TT_KW_RECTANGLE = (-67);
		public const int TT_KW_CIRCLE = (-68);
		public const int TT_KW_ASCII2DEC = (-69);
		public const int TT_KW_STRCUT = (-70);
		public const int TT_KW_STRLEN = (-71);
		public const int TT_KW_STRCAT = (-72);
		public const int TT_KW_STRSTR = (-73);
		public const int TT_KW_STRBITS2BITS = (-74);
		public const int TT_KW_STRBITS2WORD = (-75);
		public const int TT_KW_STRWORD2BITS = (-76);
		public const int TT_KW_ASUBIN16W = (-77);
		public const int TT_KW_ASBIN16I = (-78);
		public const int TT_KW_ASUBIN32D = (-79);
		public const int TT_KW_ASBIN32L = (-80);
		public const int TT_KW_ASBCD4B = (-81);
		public const int TT_KW_ASBCD8EB = (-82);
		public const int TT_KW_ASFLOAT32F = (-83);
		public const int TT_KW_ASF = (-84);
		public const int TT_KW_ASB8 = (-85);
		public const int TT_KW_ASB4 = (-86);
		public const int TT_KW_ASL = (-87);
		public const int TT_KW_ASD = (-88);
		public const int TT_KW_ASI = (-89);
		public const int TT_KW_ASW = (-90);

		/// <summary>
		/// The keyword codes in use go down to -90, whose magnitude of 90 stays below this limit of
		/// 100.
		/// </summary>
		public const int MAX_KW = 100;

		//terminal tokens
		/*cyclic - multibyte - symbols are compared in compiler for these*/
		public const int TT_BEGIN = (-50);
		/// <summary>
		/// The sixteen operator codes from TT_BEGIN (-50) to TT_DEC (-65) run without gaps, so a
		/// range test between those two ends covers all of them and no keyword.
		/// </summary>
		public const int TT_END = (-51);
		public const int TT_IS = (-52);
		public const int TT_NOT = (-53);
		public const int TT_GTE = (-54);
		public const int TT_GT = (-55);
		public const int TT_LTE = (-56);
		public const int TT_LT = (-57);
		public const int TT_EE = (-58);
		public const int TT_NE = (-59);
		public const int TT_LA = (-60);
		public const int TT_LO = (-61);
		public const int TT_LS = (-62);
		public const int TT_RS = (-63);
		public const int TT_INC = (-64);
		public const int TT_DEC = (-65);
		/*end - cyclic - multibyte - symbols are compared in compiler for these*/

		//Scripting language's terminals end here

		//device supports
		//don't rearrange the bits in HSTB / DSB
		public const int DELETED_DEVICE_BIT = 0;
		/// <summary>
		/// Bit 31 is the sign bit of a 32-bit int. The mask 1 &lt;&lt; TEMPORARY_DEVICE_BIT is
		/// therefore int.MinValue, a negative number, while 1 &lt;&lt; DELETED_DEVICE_BIT is 1.
		/// </summary>
		public const int TEMPORARY_DEVICE_BIT = 31;

		//standard baud rate
		public const int CBR_187500 = 187500;

		public const int MAX_SYMB = 2000;

		// scalar types
		public const int SC_REAL = 1;
		public const int SC_INT = 1;
		public const int SC_CHAR = 1;

		//setError(error code)
		//-1 -> general error; just print msgStr (reserved for internal errors)
		//-2 -> warning
		//-3 -> XXX expected
		//-4 -> Invalid operand types
		//-5 -> invalid operation
		public const int SET_GENERAL = -1;
		/// <summary>
		/// The status codes run as consecutive negatives from -1 to -8. The comment above describes
		/// the first five; SET_COMPILING, SET_COMPILATION_DONE and SET_ERROR continue the run.
		/// </summary>
		public const int SET_WARNING = -2;
		public const int SET_EXPECTED = -3;
		public const int SET_INVALID_OP_TYPES = -4;
		public const int SET_INVALID_OP = -5;
		public const int SET_COMPILING = -6;
		public const int SET_COMPILATION_DONE = -7;
		public const int SET_ERROR = -8;

		//class types
		public const int CT_PROCEDURE = 1;
		/// <summary>
		/// The class types are distinct values from 1 to 11. A symbol's class can be matched with
		/// plain equality, but these are not flags and must not be OR-ed together.
		/// </summary>
		public const int CT_FUNCTION = 2;
		public const int CT_VAR_SIMP = 3;
		public const int CT_VAR_STRUCT = 4;
		public const int CT_VAR_STRUCT_FIELD = 5;
		public const int CT_VAR_ARRAY = 6;
		public const int CT_PARAM_VAL = 7;
		public const int CT_PARAM_ADR = 8;
		public const int CT_CONST = 9;
		public const int CT_PROGNAME = 10;
		public const int CT_VAR_INTRINSIC = 11;

		// expression types
		public const int ET_CHAR = 1;		// 8 bits
		public const int ET_INTEGER = 2;		// 32 bits
		public const int ET_REAL = 3;		// 32 bits
		public const int ET_HEX = 4;		// treat as binary data

		//Type of lExp, what can it mean
		public const int LV_ADDRESS = 1; // lvalue, yet address only (not completed)
		public const int LV_VALUE = 2; // lvalue, address + value
		public const int LV_FUNCTION = 3; // lvalue is a function identifier

		// script compile data

		public const int CODE_BLOCKSIZE = 240*1024;

		// architecture
		public const int VM_ICSIZE = 1;

		// standard exceptions
		public const int SE_ADDRESS = 10;    /*bool*/
		/// <summary>
		/// SE_UNDEFINED (0) sits apart from the named exceptions (10, 11 and 12), so zero never
		/// equals any of them.
		/// </summary>
		public const int SE_OFFSET = 11;    /*bool*/
		public const int SE_BOOLEAN = 12;    /*bool*/
		public const int SE_UNDEFINED = 0;

		//last instruction number
		public const int INSTR_NUMBER = 68;

		//vm instructions (intermediate code)

		public const int INSTR_LOD = 0;		// load any operand with address, with offset if exists
		/// <summary>
		/// INSTR_LODA and INSTR_LODEA have the same value as INSTR_LOD. A switch that lists more
		/// than one of them as separate cases will not compile, because C# rejects duplicate case
		/// labels.
		/// </summary>
		public const int INSTR_LODA = INSTR_LOD;		//for copyTo into vmInstrAtt
		public const int INSTR_LODEA = INSTR_LOD;		//for copyTo into vmInstrAtt
		public const int INSTR_STR = 1;		// store value at address
		public const int INSTR_NOT = 2;		// bit-for-bit NOT 
		public const int INSTR_ROTLP = 3;		// rotate left by val2 positions
		public const int INSTR_ROTRP = 4;		// rotate right by val2 positions
		public const int INSTR_SHALP = 5;		// shift left by val2 positions
		public const int INSTR_SHARP = 6;		// shift right by val2 positions
		public const int INSTR_ANDP = 7;		// bit-for-bit AND
		public const int INSTR_ORP = 8;		// bit-for-bit OR 
		public const int INSTR_XORP = 9;		// bit-for-bit XOR
		public const int INSTR_ADDP = 10;		// bit-for-bit + 
		public const int INSTR_SUBP = 11;		// bit-for-bit -
		public const int INSTR_MULP = 12;		// bit-for-bit *
		public const int INSTR_DIVP = 13;		// bit-for-bit, val1/val2
		public const int INSTR_MODP = 14;		// bit-for-bit, val1 % val2
		public const int INSTR_CMP_PEQ = 15;		// bit-for-bit = (Parameter Equal)
		public const int INSTR_UGEQ = 16;		// unsigned >=
		public const int INSTR_SGEQ = 17;		// signed >= (atomicable)
		public const int INSTR_UGRT = 18;		// unsigned >
		public const int INSTR_SGRT = 19;		// signed > (atomicable)
		public const int INSTR_CMP_PEZ = 20;
		public const int INSTR_BF = 21;		// branch if false, destructive
		public const int INSTR_BT = 22;		// branch if true, destructive
		public const int INSTR_JMP = 23;		// WORD - line number to jump
		public const int INSTR_LABEL = 24;		// WORD - line number current position
		public const int INSTR_END = 25;		// end script execution

		public const int INSTR_REV = 26;		// Reverse bit
		public const int INSTR_SET = 27;		// Set bit
		public const int INSTR_RST = 28;		// Reset bit
		public const int INSTR_BIN2BCD = 29;		// converting Binary into BCD
		public const int INSTR_BCD2BIN = 30;		// converting BCD into Binary
		public const int INSTR_MIN = 31;		// getting minimum value
		public const int INSTR_MAX = 32;		// getting maximum value
		public const int INSTR_FLOAT2BIN = 33;		// converting floating into binary
		public const int INSTR_BIN2FLOAT = 34;		// converting binary into floating
		public const int INSTR_LODI = 35;        /* Load indirect */
		public const int INSTR_STRI = 36;        /* Store indirect */
		public const int INSTR_OFFSET = 37;      /* Offset device no */
		public const int INSTR_SIN = 38;              /* SIN value of X */
		public const int INSTR_COS = 39;              /* COS value of X */
		public const int INSTR_TAN = 40;              /* TAN value of X */
		public const int INSTR_ROOT = 41;             /* ROOT value of X */
		public const int INSTR_EXP = 42;              /* EXPression value of exp(X) */
		public const int INSTR_LOGE = 43;             /* loge(X) value of X */
		public const int INSTR_LOG10 = 44;             /* LOG10 value of X */
		public const int INSTR_POW = 45;             /* POW value of X */
		public const int INSTR_ACOS = 46;             /* ACOS value of X */
		public const int INSTR_ASIN = 47;             /* ASIN value of X */
		public const int INSTR_ATAN = 48;             /* ATAN value of X */
		public const int INSTR_RAD = 49;             /* RAD value of X */
		public const int INSTR_DEG = 50;             /* DEG value of X */
		public const int INSTR_MEMCMP = 51;             /* memcmp(val1,val2,val3)*/
		public const int INSTR_MEMCPY = 52;              /* memcopy(val1, val2 ,val3) */
		public const int INSTR_CNT = 53;		/* INSTR_CNT */
		public const int INSTR_STRCMP = 54;			// strcmp(val1, val2)
		public const int INSTR_DEC2ASCII = 55;		/* DEC2ASCII(dev_addr, dev_buffer, dev_buffer_eip, dev_bufsize) */
		public const int INSTR_LINE = 56;		/* LINE(x, y, endX, endY, col) */
		public const int INSTR_RECTANGLE = 57;		/* RECTANGLE(x, y, endX, endY, col, fill) */
		public const int INSTR_CIRCLE = 58;		/* CIRCLE(x, y, Radius, col, fill) */
		public const int INSTR_ASCII2DEC = 59;			/* ASCII2DEC(startAddr, endAddr, bufptr, offset, bufLen) */
		public const int INSTR_STRCUT = 60;			/* STRCUT(dev_src, dev_src_eip, dev_dest, dev_dest_eip, src_offset, dest_offset, bufsize) */
		public const int INSTR_STRLEN = 61;			/* STRLEN(dev_src) */
		public const int INSTR_STRCAT = 62;			/* STRCAT(dev_src, dev_dest, dev_dest_offset, bufsize) */
		public const int INSTR_STRSTR = 63;			/* STRSTR(dev_start, dev_end, dev_src, dev_eip, dev_dest, bufsize */
		public const int INSTR_LODS = 64;			/* LODS */
		public const int INSTR_STRS = 65;			/* STRS */
		public const int INSTR_LODSI = 66;			/* LODSI */
		public const int INSTR_STRSI = 67;			/* STRSI */
		public const int INSTR_BITS2BITS = 68;		/* STRBITS2BITS */

		/* Monitoring State */
		public const int MS_ACTIVE = 0x01;
		/// <summary>
		/// The monitoring states are distinct bit flags, so they can be combined. For example,
		/// MS_STOP | MS_ERROR is 6, and 6 &amp; MS_ACTIVE is 0.
		/// </summary>
		public const int MS_STOP = 0x02;
		public const int MS_ERROR = 0x04;

		/*hardcoded values for Argument expressions, Stack*/

		public const int STACK_SIZE = 16;

		// No. of max devices supported by WindO/I Host Interface
		public const int MAX_HOST_DEVICES = 50;

		public const int NO_ARG_MIN_MAX = 15;

		public const int Bin16Plus_LOWER_VALUE = 0;
		/// <summary>
		/// 0 to 65535 is exactly the range of ushort. The Bin16PlusMinus pair below, -32768 to
		/// 32767, is exactly the range of short.
		/// </summary>
		public const int Bin16Plus_UPPER_VALUE = 65535;

		public const int Bin32Plus_LOWER_VALUE = 0;
		/// <summary>
		/// This limit is declared as uint because 4294967295 is larger than int.MaxValue
		/// (2147483647). Converting it to int needs an unchecked cast, which yields -1.
		/// </summary>
		public const uint Bin32Plus_UPPER_VALUE = 4294967295;

		public const int Bin16PlusMinus_LOWER_VALUE = -32768;
		public const int Bin16PlusMinus_UPPER_VALUE = 32767;

		public const int Bin32PlusMinus_LOWER_VALUE = -2147483647;
		public const int Bin32PlusMinus_UPPER_VALUE = 0x7FFFFFFF;

		public const int BCD4PlusMinus_LOWER_VALUE = -999;
		/// <summary>
		/// The negative BCD limit has one digit fewer than the positive one: -999 has three digits,
		/// while 9999 has four.
		/// </summary>
		public const int BCD4PlusMinus_UPPER_VALUE = 9999;

		public const int BCD8PlusMinus_LOWER_VALUE = -9999999;
		/// <summary>
		/// The same pattern holds for eight digits: 99999999 has eight nines, while the lower limit
		/// -9999999 has seven.
		/// </summary>
		public const int BCD8PlusMinus_UPPER_VALUE = 99999999;

		public const Int32 FLOAT32_LOWER_VALUE = -2147483647;
		public const Int32 FLOAT32_UPPER_VALUE = +2147483647;

		/// <summary>
		/// These are doubles. ±3.40E+38 lies just under float.MaxValue (about 3.4028E+38), and
		/// 1.18E-38 lies just above the smallest normal float (about 1.1755E-38), so comparing a
		/// double against them needs no rounding to float first.
		/// </summary>
		public const double FLOAT32_NEGATIVE_OVERFLOW = -3.40E+38;
		public const double FLOAT32_NEGATIVE_UNDERFLOW = -1.18E-38;

		public const double FLOAT32_POSITIVE_OVERFLOW = 3.40E+38;
		public const double FLOAT32_POSITIVE_UNDERFLOW = 1.18E-38;

		// Script Read/Write Boolean Constants
		public const int SCRIPT_READ_DEVICE = 1;
		/// <summary>
		/// Write is 0, read is 1 and read-write is 2. These are plain values, not flags: READ |
		/// WRITE is 1, not SCRIPT_READ_WRITE_DEVICE.
		/// </summary>
		public const int SCRIPT_WRITE_DEVICE = 0;
		public const int SCRIPT_READ_WRITE_DEVICE = 2;
		// Script Bits against which the scripts are added,deleted or modified
		public const int SCRIPT_ADD_BIT = 1;
		/// <summary>
		/// If these were masks, SCRIPT_MODIFY_BIT (3) would equal SCRIPT_ADD_BIT |
		/// SCRIPT_DELETE_BIT. They stay distinct only when used as plain numbers or as bit
		/// positions, for example 1 &lt;&lt; 3 is 8 and 1 &lt;&lt; 10 is 1024.
		/// </summary>
		public const int SCRIPT_DELETE_BIT = 2;
		public const int SCRIPT_MODIFY_BIT = 3;
		public const int SCRIPT_INVOKED_FROM_BROWSER_BIT = 8;
		public const int SCRIPT_INVOKED_FROM_SCRIPT_COMMAND = 9;
		public const int SCRIPT_INVOKED_FROM_PROJECT_SCRIPT = 10;  

#region message and constants from the file hfdefines.h

public const int  __HFDEFINES_H = 1;

        /// <summary>
        /// At -100, this base lies well below the compiler status codes, which run from -1 to -8,
        /// so the two sets do not overlap.
        /// </summary>
        public const int F_BASE_ERROR_CODE = -100;

            public const int MAX_IP_ADDRESSES_FOR_HOST_IF_NETWORK = 16;

        // MRU projects
        public const int MAX_MRU_PROJECTS = 10;

        // Number of slave

        public const int MAX_SLAVE = 15;

        // type of ini components

        public const int MAIN_INI_COMPONENT = 1;
        public const int OI_SPECIFIC_INI_COMPONENT = 2;
        public const int MAX_MSG_GROUP = 16;

        // language field in default message table

        public const int UM_LANGUAGE_ENG = 0x0001;                // English
        /// <summary>
        /// The language values are distinct bits, so both languages together are UM_LANGUAGE_ENG |
        /// UM_LANGUAGE_JPN, which is 3.
        /// </summary>
        public const int UM_LANGUAGE_JPN = 0x0002;                // Japanese

        public const int WINDOW_START_INDEX = 0;
        /*properties
        macros for language specific mins and max*/
        public const int ID_Bin16Plus_LOWER_VALUE = 0;
        /// <summary>
        /// The ID_ range limits repeat numbers from the unprefixed limits above. They are separate
        /// constants, so editing one set leaves the other unchanged. ID_Bin32PlusMinus_UPPER_VALUE,
        /// written in decimal, equals 0x7FFFFFFF.
        /// </summary>
        public const int ID_Bin16Plus_UPPER_VALUE = 65535;

        public const int ID_Bin32Plus_LOWER_VALUE = 0;
        public const uint ID_Bin32Plus_UPPER_VALUE = 4294967295;

        public const int ID_Bin16PlusMinus_LOWER_VALUE = -32768;
        public const int ID_Bin16PlusMinus_UPPER_VALUE = 32767;

        public const int ID_Bin32PlusMinus_LOWER_VALUE = -2147483647;
        public const int ID_Bin32PlusMinus_UPPER_VALUE = 2147483647;

        public const int ID_BCD4Plus_LOWER_VALUE = 0;
        public const int ID_BCD4Plus_UPPER_VALUE = 9999;

        public const int ID_BCD4PlusMinus_LOWER_VALUE = -999;
        public const int ID_BCD4PlusMinus_UPPER_VALUE = 9999;

        public const int ID_BCD8Plus_LOWER_VALUE = 0;
        public const int ID_BCD8Plus_UPPER_VALUE = 99999999;

        public const int ID_BCD8PlusMinus_LOWER_VALUE = -9999999;
        public const int ID_BCD8PlusMinus_UPPER_VALUE = 99999999;

        public const int ID_FLOAT32_LOWER_VALUE = -9999999;
        public const int ID_FLOAT32_UPPER_VALUE = 99999999;
        		public const double ID_FLOAT32_NEGATIVE_OVERFLOW = -3.40E+38;
		public const double ID_FLOAT32_NEGATIVE_UNDERFLOW = -1.18E-38;

		public const double ID_FLOAT32_POSITIVE_OVERFLOW = 3.40E+38;
		public const double ID_FLOAT32_POSITIVE_UNDERFLOW = 1.18E-38;
        //
        /*file locked state macros*/
        public const int F_FILELOCKERROR = 11;

        //

        public const int TOOLBAR_BUTTON_TYPE_SPINBOX = 1;
        public const int TOOLBAR_BUTTON_TYPE_COMBOBOX = 2;

        //
        public const int DEFAULT_DATASIZE = 7;

        //
        public const int DEF_COL_WIDTH = 1320;	// 66 dlg units * 20

        public const int DEF_COL_WIDTH_FOR_LIST_CTRL = 60;	// 60 chars
        //
        public const int 	LOOKED_FOR_CHILDREN	= 1;
        public const int 	NOT_LOOKED_FOR_CHILDREN	= 0;
        //
        public const int 	UNUSEDRCID	= 202;

        // maximum allowed project file extension
        public const int MAX_PROJECT_FILE_EXT_LENGTH = 8;

        //
        //This call provides the DesignMonitorForm height and width
        public const int DEVICE_MONITOR_SCREEN_WIDTH = 240;
        /// <summary>
        /// A 240-by-160 screen gives 38400 pixels.
        /// </summary>
        public const int DEVICE_MONITOR_SCREEN_HEIGHT = 160;

        //
        public const int DEF_SCROLL_SPEED = 3;
        //
        //
        public const int AUTHENTICATION_NOT_REQUIRED = 1;
        public const int PROXY_SERVER_AUTHENTICATION_REQUIRED = 2;
        public const int WEB_SERVER_UNIT_AUTHENTICATION_REQUIRED = 3;

        public const int DEF_WEB_SERVER_UNIT_PORT_NUMBER = 2101;

        public const int PORT_NO_LIMIT = 5;
        public const int MIN_PORT_NO = 0;
        /// <summary>
        /// 0x0000FFFF is 65535, the largest value a 16-bit port number can take. The default port
        /// 2101 lies within MIN_PORT_NO to MAX_PORT_NO.
        /// </summary>
        public const int MAX_PORT_NO = 0x0000FFFF;

        //
        // global color constant 
        public const int WHITE_COLOR = 0x00FFFFFF,
                                             BLACK_COLOR = 0x00000000;
        /// <summary>
        /// NO_COLOR needs a long because 0xFF000000 is 4278190080, which is above int.MaxValue. An
        /// unchecked cast to int gives -16777216. WHITE_COLOR, 0x00FFFFFF or 16777215, fits in an
        /// int.
        /// </summary>
        public const long NO_COLOR = 0xFF000000L;
        public const int TBC_COLOR = 13160660;
        /// <summary>
        /// Each of the three low bytes is 0xFE (254), one below white's 0xFF (255). A pixel in this
        /// color therefore does not compare equal to WHITE_COLOR.
        /// </summary>
        public const int TRANSPARENT_COLOR = 0x00FEFEFE;

        public const int ETHERNET_SUPPORT_BIT = 5;  // Direct bit for Ethernet support in Projects

        //defines for SmartOP Type Medium and Compact,hostif etc.
        public const string MESSAGE_DATA_LIB_FONTS_SECTION = "MESSAGE_DATA_LIB_FONTS"; // section names for Ini file
        public const string FONTNAME_MAPPING_SECTION = "FONT_NAME_MAPPING";

        public const string FONT_ITEMS_KEY = "ITEMS";

        public const int FONT_NAME_SIZE = 256;

        public const int FONT_TYPE_JAPANESE = 1;
        public const int FONT_TYPE_EUROPEAN = 2;

        public const int FONT_TYPE_CENTRALEUROPEAN = 6;
        public const int FONT_TYPE_BALTIC = 7;
        public const int FONT_TYPE_CYRILLIC = 8;

        public const int FONT_TYPE_STROKE = 34;
        public const int FONT_TYPE_OUTLINE = 50;
        public const int FONT_TYPE_7_SEGMENT = 66;
        /// <summary>
        /// FONT_TYPE_STANDARD has the same value as FONT_TYPE_JAPANESE (1). A switch cannot list
        /// both as cases, and a comparison cannot tell them apart.
        /// </summary>
        public const int FONT_TYPE_STANDARD = 1;

        public const int MIN_FONT_WIDTH = 8;
        /// <summary>
        /// Font widths from 8 to 128 inclusive are within these limits; 128 is sixteen times the
        /// minimum.
        /// </summary>
        public const int MAX_FONT_WIDTH = 128;

        public const int NUMBER_OF_OPTIONAL_FONTS_THAT_CAN_BE_DOWNLOADED = 14;
        public const int NUMBER_OF_OPTIONAL_FONTS_THAT_CAN_BE_DOWNLOADED_IN_HG2G = 15;
        public const int NUMBER_OF_OPTIONAL_FONTS_THAT_CAN_BE_DOWNLOADED_IN_HG2GTFT = 15;
        public const int NUMBER_OF_OPTIONAL_FONTS_THAT_CAN_BE_DOWNLOADED_IN_HG2GTFTET = 15;
        public const int NUMBER_OF_OPTIONAL_FONTS_THAT_CAN_BE_DOWNLOADED_IN_HG2GVGA = 18;
        public const int NUMBER_OF_OPTIONAL_FONTS_THAT_CAN_BE_DOWNLOADED_IN_HG3G = 18;

        // For Shape Brush Fill Option
        public const int ID_NONE = 0;     /* ; no brush transparent*/
        public const int ID_NONE_2A2C = 1;    /* ; solid brush, colect=Background */
        public const int ID_FORE100 = 2;    /* ; solid brush, colect=Foreground */
        public const int ID_FORE25 = 3;     /*; 25 % fill */
        public const int ID_FORE50 = 4;     /*; 50 % fill */
        public const int ID_BACK100 = 7;   /*; solid */
        public const int ID_HORIZONTAL_LINES = 8;    /*; horizontal hatch lines*/
        public const int ID_VERTICAL_LINES = 9;  /*; vertical hatch lines*/
        public const int ID_SLANT_UP = 10;     /*; slant up */
        public const int ID_SLANT_DOWN = 11;   /*; slant down */
        public const int ID_CROSSHATCH = 12;    /*; cross hatch */
        public const int ID_TINT = 13;     /*; tint fill, 50/50 */

        //
        public const int AVG_CHAR_LEN_IN_PIXEL = 7;
        //
        public const int TWIP_LEN_IN_PIXEL = 20; // 20= LOGPIXELSX-> 96dpi
        //
        public const int THUMB_NONE = -1;/*no thumb for the current rect*/
        /// <summary>
        /// The thumb edges are bit flags, so a corner combines two of them; for example, top-left
        /// is THUMB_TOP | THUMB_LEFT, which is 5. THUMB_NONE is -1, which has every bit set, so -1
        /// &amp; THUMB_LEFT is nonzero. Compare against THUMB_NONE before any bit test.
        /// </summary>
        public const int THUMB_TOP = 1;
        public const int THUMB_BOTTOM = 2;
        public const int THUMB_LEFT = 4;
        public const int THUMB_RIGHT = 8;
        public const int THUMB_WIDTH = 6;
        /// <summary>
        /// HALF_THUMB_WIDTH is THUMB_WIDTH / 2, that is 6 / 2 = 3, so a thumb can span 3 pixels on
        /// each side of an edge.
        /// </summary>
        public const int HALF_THUMB_WIDTH = 3;
        public const int INVALID_ACTION = -1;
        public const int CREATE_ENTITY = 1;
        public const int SELECT_ENTITY = 2;
        public const int RESIZE_ENTITY = 3;
        public const int REPOSITION_ENTITY = 4;
        public const int SHOW_ENTITY_PROPERTIES = 5;
        public const int SHOW_SCREEN_PROPERTIES = 6;
        //
        public const int BYTE_ALIGNMENT = 4;
        /// <summary>
        /// Per the comment, the extra bytes cover both alignment and the null. For example, 5 bytes
        /// of text plus NULL_CHAR_BYTE makes 6, and rounding up to a multiple of BYTE_ALIGNMENT
        /// gives 8.
        /// </summary>
        public const int NULL_CHAR_BYTE = 1;// Used to alloc extra bytes for Byte Alignment and Null char 
        //
        public const int PROJECT_PROPERTY_SHEET = 1;
        public const int ALARM_CONFIG_PROPERTY_SHEET = 2;
        public const int SCREEN_PROPERTY_SHEET = 3;
        public const int PARTS_PROPERTY_SHEET = 4;
        //
        public const int SCREEN_ENTITY_TYPES = 2;
        /// <summary>
        /// DRAW_OBJECT and PART_OBJECT are 0 and 1, so they index an array of SCREEN_ENTITY_TYPES
        /// (2) entries.
        /// </summary>
        public const int DRAW_OBJECT = 0;
        public const int PART_OBJECT = 1;
        //
        public const int CATEGORY_NONE = -1;
        //
        public const int SPECIAL_ID_RANGE_START = 0,
                         SPECIAL_ID_RANGE_END = 100;
        public const int GROUP_START_ID = 100,
                                     GROUP_END_ID = 99;
        /// <summary>
        /// The settings IDs run from 1 to 10 here and continue from 11 to 28 in the declarations
        /// that follow. SPECIAL_SCREEN_ID is also 1, the same value as PROJECT_SETTINGS_ID, so an
        /// ID of 1 alone cannot tell the two apart.
        /// </summary>
        public const int PROJECT_SETTINGS_ID = 1,
                                     ALARM_LOG_SETTINGS_ID = 2,
                                     TREND_CHART_CHANNEL_SETTINGS_ID = 3,
                                     RECIPE_SETTINGS_ID = 4,
                                     SCREEN_SETTINGS_ID = 5,
                                     SCRIPT_SETTINGS_ID = 6,
                                     TEXT_GROUP_SETTINGS_ID = 7,
                                     PROJECT_SCRIPT_SETTINGS_ID = 8,
                                     USER_COMMUNICATION_SETTINGS_ID = 9,
                                     PASSWORD_SETTINGS_ID = 10,
                                     SPECIAL_SCREEN_ID = 1;
        public const int PICTURE_SETTINGS_ID = 11;
        public const int OPERATION_LOG_SETTINGS_ID = 12;
        public const int PREVENTIVE_MAINTENANCE_SETTINGS_ID = 13;
        public const int PROJECT_SETTINGS_SYSTEM_TAB_ID = 14,
                                     PROJECT_SETTINGS_CFCARD_TAB_ID = 15,
                                     PROJECT_SETTINGS_SUBHOST_TAB_ID = 16;
        public const int ALARM_LOG_SETTINGS_GENERAL_TAB_ID = 17,
                                     ALARM_LOG_SETTINGS_CHANNEL_TAB_ID = 18,
                                     ALARM_LOG_SETTINGS_CFCARD_TAB_ID = 19,
                                     ALARM_LOG_SETTINGS_PRINTING_TAB_ID = 20;
        public const int TREND_CHART_CHANNEL_SETTINGS_ERASE_LOGGING_DATA_ID = 21;
        public const int SOUND_SETTINGS_ID = 22;
        public const int SOUND_MUTE_SETTINGS_ID = 23;
        public const int SOUND_VOLUME_SETTINGS_ID = 24;
        public const int PROJECT_SETTINGS_HOSTIF_TAB_ID = 25;
        public const int TREND_CHART_DATE_AND_TIME_ID = 26;
        public const int MOVIE_AND_VIDEO_SETTINGS_RECORD_TAB_ID = 27;
        public const int SCREEN_START_ID = 28;
        public const int DEFAULT_ENTITY_SIZE = 20,
                                     DEFAULT_COMMAND_WIDTH_AND_HEIGHT = 20;
        public const int DEFAULT_PICTUREDISPLAY_SIZE = 10;
        /// <summary>
        /// The four port kinds are distinct values from 1 to 4.
        /// </summary>
        public const int RS232PORT = 1,
                                     USBPORT = 2,
                                     SOCKETPORT = 3,
                                     DIGISOCKETPORT = 4;

        /// <summary>
        /// The download, upload, initialize, CF card and other transfer options form one numbering
        /// from 1 to 31 with no repeats, so any option value identifies a single choice. The next
        /// free value is 32.
        /// </summary>
        public const int DOWNLOAD_OPTION_PRJFILES = 1,
                                     DOWNLOAD_OPTION_MODIFIED_FILES = 2,
                                     DOWNLOAD_OPTION_ALL = 3;
        public const int UPLOAD_OPTION_PRJFILES = 4,
                                     UPLOAD_OPTION_ALL = 5,
                                     UPLOAD_OPTION_LOGGING_DATA = 6,
                                     UPLOAD_OPTION_ALARM_LOG_DATA = 7,
                                     UPLOAD_OPTION_ALL_LOG_DATA = 8,
                                     UPLOAD_OPTION_PROJECT_DATA = 9,
                                     UPLOAD_OPTION_PROJECT_DATA_WITH_FONT = 10,
                                     UPLOAD_OPTION_PROJECT_DATA_WITH_RUNTIME = 11,
                                     UPLOAD_OPTION_PROJECT_DATA_WITH_FONT_AND_RUNTIME = 12;
        public const int INITIALIZE_OPTION_ALL_DATA = 13,
                                     INITIALIZE_OPTION_ALARM_DATA = 14,
                                     INITIALIZE_OPTION_LOGGING_DATA = 15,
                                     INITIALIZE_OPTION_ALL_LOG_DATA = 16;
        public const int CF_CARD_OPTION_DOWLNOAD_PROJECT_DATA = 17;
        public const int CF_CARD_OPTION_DOWLNOAD_RECIPE_DATA = 18;
        public const int CF_CARD_OPTION_DOWLNOAD_RECIPE_DATA_WHILE_RUNNING = 19;
        public const int CF_CARD_OPTION_UPLOAD = 20;
        public const int CF_CARD_OPTION_INITIALIZE = 21;
        public const int CF_CARD_OPTION_FORMAT = 22;

        public const int TARGETINFORMATION_OPTION = 23;
        public const int UPLOAD_PICTURE_FILES = 24;
        public const int UPLOAD_TEXT_FILES = 25;
        public const int READ_DEVICE_DATA = 26;
        public const int WRITE_DEVICE_DATA = 27;
        public const int UPLOAD_OPTION_OPERATION_LOG_DATA = 28;
        public const int INITIALIZE_OPTION_OPERATION_LOG_DATA = 29;

        public const int INITIALIZE_OPTION_LK_LKR_ADDRESS = 30;

        public const int CF_CARD_OPTION_DOWLNOAD_DATA_WHILE_RUNNING = 31;

        //
        //
        public const double NV_VERSION_3_3 = 3.3;
        /// <summary>
        /// The help and manual commands are numbered from 1 to 12 with no repeats.
        /// </summary>
        public const int NV_HELP_CONTEXT = 1;
        public const int NV_HELP_POPUP = 2;
        public const int NV_HELP_CONTEXTMENU = 3;
        public const int NV_HELP_FINDER = 4;
        public const int NV_HELP_HELPONHELP = 5;
        public const int NV_HELP_PARTIALKEY = 6;
        public const int NV_HELP_PDFHELP = 7;
        public const int NV_HELP_CHARACTERTABLE = 8;
        public const int NV_MANUAL_INSTRUCTION = 9;
        public const int NV_MANUAL_HOSTIF = 10;
        public const int NV_MANUAL_HARDCOVER = 11;
        public const int NV_CHECK_UPDATES = 12;
                                 /// <summary>
                                 /// Each name is a bare file name with no directory, shaped as a
                                 /// message name followed by .LParam.xml or .WParam.xml. Code that
                                 /// matches these files must use these exact strings.
                                 /// </summary>
                                 public const String WCF_CREATE_PROJECT_XML_FILENAME = "WM_CREATE_PROJECT.LParam.xml";
                                 public const String WCF_OPEN_PROJECT_XML_FILENAME = "WM_OPEN_PROJECT.LParam.xml";
                                 public const String WCF_UPDATE_PROJECT_XML_FILENAME = "WM_UPDATE_PROGRAM_FILE.LParam.xml";
                                 public const String WCF_PROGRAM_FILE_MODIFIED_XML_FILENAME = "WM_NV_PROGRAM_FILE_MODIFIED.LParam.xml";
                                 public const String WCF_ADD_FILE_LPARAM_XML_FILENAME = "WM_ADD_FILE.LParam.xml";
                                 public const String WCF_GET_TAG_FILES_WPARAM_XML_FILENAME = "WM_GET_TAG_FILES.WParam.xml";
                                 public const String WCF_GET_TAG_FILES_LPARAM_XML_FILENAME = "WM_GET_TAG_FILES.LParam.xml";
                                 public const String WCF_GET_MODEL_TYPE_WPARAM_XML_FILENAME = "WM_GET_MODEL_TYPE.WParam.xml";
                                 public const String WCF_GET_MODEL_TYPE_LPARAM_XML_FILENAME = "WM_GET_MODEL_TYPE.LParam.xml";
                                 public const String WCF_TCE_SHOW_ON_TOP_LPARAM_XML_FILENAME = "WM_TCE_SHOW_ON_TOP.LParam.xml";
                                 public const String WCF_TCE_SHOW_HIDE_COLUMN_LPARAM_XML_FILENAME = "WM_TCE_HIDE_COLUMN.LParam.xml";
                                 public const String WCF_TCE_REFRESH_CRW_LPARAM_XML_FILENAME = "WM_REFRESH_CRW.LParam.xml";
                                 public const String WCF_SHOW_DEVICE_TYPE_LPARAM_XML_FILENAME = "WM_SHOW_DEVICE_TYPE.LParam.xml";
                                 public const String WCF_WM_AUTOSAVE_PROJECT_LPARAM_XML_FILENAME = "WCF_WM_AUTOSAVE_PROJECT.LParam.xml";
                                 public const String WCF_WM_SET_AUTOSAVE_BACKUP_PATH_LPARAM_XML_FILENAME = "WM_SET_AUTOSAVE_BACKUP_PATH.LParam.xml";
                                 public const String WCF_WM_NV_MINIMIZED_OR_MAXIMIZED_LPARAM_XML_FILENAME = "WM_NV_MINIMIZED_OR_MAXIMIZED.LParam.xml";
                                 public const String WNV_TCE_L5KFILE_IMPORT_LPARAM_XML_FILENAME = "WM_IMPORT_FILE_NAME.LParam.xml";
        // WM_ABTAG_FILE_UPDATED is the message for updating the label name
                                 public const String WNV_TCE_TAG_UPDATE_LPARAM_XML_FILENAME = "WM_ABTAG_FILE_UPDATED.LParam.xml";
                                 public const String WNV_TCE_ABTAG_RENMAED = "WM_ABTAG_RENAMED.LParam.xml";
        //
        //
        // downloader specific constant. 

                                 public const int DOWNLOADER_HELP_CONTEXT = 1;
                                 public const int DOWNLOADER_HELP_POPUP = 2;
                                 public const int DOWNLOADER_HELP_CONTEXTMENU = 3;
                                 public const int DOWNLOADER_HELP_FINDER = 4;
                                 public const int DOWNLOADER_HELP_HELPONHELP = 5;
                                 public const int DOWNLOADER_HELP_PARTIALKEY = 6;
        //
        // define to return memory space full err code by PDB in DSP
        public const int MEMORY_SPACE_FULL_IN_DEVICE = 14;

        // GDI monitor related constants

        public const int E_AUTO_MONITOR_SCREEN = 1;
        /// <summary>
        /// The monitor screen codes fall into two runs, 1 to 4 and 16 to 21.
        /// </summary>
        public const int E_POPUP_MONITOR_SCREEN1 = 2;
        public const int E_POPUP_MONITOR_SCREEN2 = 3;
        public const int E_POPUP_MONITOR_SCREEN3 = 4;
        public const int E_HOST_MONITOR_SCREEN = 16;
        public const int E_REGISTRATION_MONITOR_SCREEN = 17;
        public const int E_LUMP_MONITOR_SCREEN = 18;
        public const int E_OBJECTLIST_MONITOR_SCREEN = 19;
        public const int E_SCRIPTEDITOR_MONITOR_SCREEN = 20;
        public const int E_MISCELLANEUOUS = 21;
        /// <summary>
        /// The extension already includes the dot, so appending it to a base name gives "name.IPC"
        /// with no separator to add.
        /// </summary>
        public const String _IPC_FILE_EXT = ".IPC";
        /// <summary>
        /// Math.PI is 3.14159265358979, and this constant stops after ten decimals. Results
        /// computed with it differ by about 9E-11 per unit of angle.
        /// </summary>
        public const double PI = 3.1415926535;

        // declaration for Font size
       public const int DEFAULT_FONT_SIZE = 8;
        //
        // Defines for new resource structure WINVER < 0x0500
        public const int MAX_MESSAGES = 64;

        public const int ID_PROJECT_PREVIOUS_BUTTON = 8;
        public const int PDCODE_FOR_HG3G_10_INCH = 56;
        public const int PDCODE_FOR_HG3G_08_INCH = 52;
        public const String SCREEN_DIAGRAM_FONTS_SECTION = "SCREENDIAGRAMTOOLBARFONT"; // section names for Ini file

		//begin IPC related
		public const int MAX_PRINTERS = 50;	
		public const int MIN_UNIT_DIGITS = 1;
		public const int MAX_UNIT_DIGITS = 4;
		public const int LDR_DEVICE_ID = 240;		
		public const int LKR_DEVICE_ID = 247;
		/// <summary>
		/// 8191 is 2^13 - 1, so addresses from 0 to 8191 give 8192 locations for each device ID.
		/// </summary>
		public const int LDR_MAX_ADDRESS = 8191;
		public const int LKR_MAX_ADDRESS = 8191;
		public const int MIN_NO_OF_DEVICE = 1;
		public const int MAX_PLAY_LIST = 64;
		//end

		// Function type for the function written in double Buffer / Circular Buffer.	
		public const int FUNCTION_MEMCPY = 0;
		/// <summary>
		/// MEMCPY and MEMCMP are told apart by 0 and 1 here, while the INSTR_ opcodes above give
		/// them 52 and 51.
		/// </summary>
		public const int FUNCTION_MEMCMP = 1;
		public const int VALUE_DATA = 128;
		public const int VM_BYTES = 4;
		public const int WNV_TEMPORARY_DEVICE_RANGE = 16;
		public const int WLR_TEMPORARY_DEVICE_RANGE = 32;

		// script function type
		public const string PDB_SCRIPT_BCD2BIN =    "FUNCTION_BCD2BIN";
		public const string PDB_SCRIPT_BIN2BCD =   "FUNCTION_BIN2BCD";
		public const string PDB_SCRIPT_MIN =     "FUNCTION_MIN";
		public const string PDB_SCRIPT_MAX =     "FUNCTION_MAX";
		public const string PDB_SCRIPT_FLOAT2BIN =  "FUNCTION_FLOAT2BIN";
		public const string PDB_SCRIPT_BIN2FLOAT =   "FUNCTION_BIN2FLOAT";
		/// <summary>
		/// The string value does not always repeat the constant's name: PDB_SCRIPT_OFFSETDEV holds
		/// "FUNCTION_OFFSET". Code must compare against the constant, not a string built from its
		/// name.
		/// </summary>
		public const string PDB_SCRIPT_OFFSETDEV =   "FUNCTION_OFFSET";

		public const string PDB_SCRIPT_EXP =                "FUNCTION_EXP";
		public const string PDB_SCRIPT_LOGE =           "FUNCTION_LOGE";
		public const string PDB_SCRIPT_LOG10 =      "FUNCTION_LOG10";
		public const string PDB_SCRIPT_POW =                "FUNCTION_POW";
		public const string PDB_SCRIPT_ROOT =           "FUNCTION_ROOT";
		public const string PDB_SCRIPT_ACOS =           "FUNCTION_ACOS";
		public const string PDB_SCRIPT_ASIN =           "FUNCTION_ASIN";
		public const string PDB_SCRIPT_ATAN =           "FUNCTION_ATAN";
		public const string PDB_SCRIPT_COS =            "FUNCTION_COS";
		public const string PDB_SCRIPT_SIN =            "FUNCTION_SIN";
		public const string PDB_SCRIPT_TAN =            "FUNCTION_TAN" ;
		public const string PDB_SCRIPT_RAD =            "FUNCTION_RAD" ;
		public const string PDB_SCRIPT_DEG =            "FUNCTION_DEG";
		public const string PDB_SCRIPT_MEMCMP =     "FUNCTION_MEMCMP";
		public const string PDB_SCRIPT_MEMCPY =     "FUNCTION_MEMCPY";
		public const string PDB_SCRIPT_STRCMP =     "FUNCTION_STRCMP" ;
		public const string PDB_SCRIPT_DEC2ASCII =   "FUNCTION_DEC2ASCII";
		public const string PDB_SCRIPT_LINE =     "FUNCTION_LINE";
		public const string PDB_SCRIPT_RECTANGLE = "FUNCTION_RECTANGLE";
		public const string PDB_SCRIPT_CIRCLE =   "FUNCTION_CIRCLE";
		public const string PDB_SCRIPT_ASCII2DEC =  "FUNCTION_ASCII2DEC";
		public const string PDB_SCRIPT_STRCUT =     "FUNCTION_STRCUT";
		public const string PDB_SCRIPT_STRLEN =     "FUNCTION_STRLEN";
		public const string PDB_SCRIPT_STRCAT =     "FUNCTION_STRCAT";
		public const string PDB_SCRIPT_STRSTR =     "FUNCTION_STRSTR";
		/// <summary>
		/// PDB_SCRIPT_STRBITS2BITS holds "FUNCTION_BITS2BITS", without the STR part of its name.
		/// The same holds for the two constants that follow.
		/// </summary>
		public const string PDB_SCRIPT_STRBITS2BITS = "FUNCTION_BITS2BITS";
		public const string PDB_SCRIPT_STRBITS2WORD =  "FUNCTION_BITS2WORD";
		public const string PDB_SCRIPT_STRWORD2BITS ="FUNCTION_WORD2BITS";
		public const string PDB_SCRIPT_BIT_AND =   "FUNCTION_BIT_AND";
		public const string PDB_SCRIPT_BIT_OR =    "FUNCTION_BIT_OR";
		public const string PDB_SCRIPT_BIT_XOR =   "FUNCTION_BIT_XOR" ;
		public const string PDB_SCRIPT_BIT_INVERT = "FUNCTION_BIT_INVERT" ;
		public const string PDB_SCRIPT_LEFT_SHIFT = "FUNCTION_LEFT_SHIFT";
		public const string PDB_SCRIPT_RIGHT_SHIFT = "FUNCTION_RIGHT_SHIFT";
		public const string PDB_SCRIPT_SWITCH_CASE = "FUNCTION_SWITCH_CASE";

		//Compiler Intermediate code for function
		public const ushort INTERMEDIATED_CODE_EXP		= 0xA06 ;
		public const ushort INTERMEDIATED_CODE_LOGE	= 0xA07 ;
		/// <summary>
		/// The function codes are not consecutive: LOGE is 0xA07 and LOG10 is 0xA09. A code cannot
		/// be found by adding one to the one before it; look it up by name.
		/// </summary>
		public const ushort INTERMEDIATED_CODE_LOG10	= 0xA09 ;
		public const ushort INTERMEDIATED_CODE_POW		= 0xA0A ;
		public const ushort INTERMEDIATED_CODE_ROOT	= 0xA0B ;
		public const ushort INTERMEDIATED_CODE_ACOS	= 0xA16 ;
		public const ushort INTERMEDIATED_CODE_ASIN	= 0xA17 ;
		public const ushort INTERMEDIATED_CODE_ATAN	= 0xA18 ;
		public const ushort INTERMEDIATED_CODE_COS		= 0xA19 ;
		public const ushort INTERMEDIATED_CODE_SIN		= 0xA1A ;
		public const ushort INTERMEDIATED_CODE_TAN		= 0xA1B ;
		public const ushort INTERMEDIATED_CODE_BCD2BIN		= 0xA22;
		public const ushort INTERMEDIATED_CODE_BIN2BCD		= 0xA23;
		public const ushort INTERMEDIATED_CODE_MAX			= 0xA24;
		public const ushort INTERMEDIATED_CODE_MIN			= 0xA25;
		public const ushort INTERMEDIATED_CODE_FLOAT2BIN	= 0xA26;
		public const ushort INTERMEDIATED_CODE_BIN2FLOAT	= 0xA27;
		public const ushort INTERMEDIATED_CODE_RAD			= 0xA28;
		public const ushort INTERMEDIATED_CODE_DEG			= 0xA29;
		public const ushort INTERMEDIATED_CODE_MEMCMP		= 0xA30 ;
		public const ushort INTERMEDIATED_CODE_DEC2ASCII	= 0xA32 ;
		public const ushort INTERMEDIATED_CODE_ASCII2DEC	= 0xA33;
		public const ushort INTERMEDIATED_CODE_STRCUT		= 0xA34;
		public const ushort INTERMEDIATED_CODE_STRLE		= 0xA35;
		public const ushort INTERMEDIATED_CODE_STRCAT		= 0xA36;
		public const ushort INTERMEDIATED_CODE_STRSTR		= 0xA37;
		/// <summary>
		/// The three drawing functions use a separate run, 0xB03 to 0xB05, rather than continuing
		/// the 0xA.. values above.
		/// </summary>
		public const ushort INTERMEDIATED_CODE_LINE		= 0xB03;
		public const ushort INTERMEDIATED_CODE_RECTANGLE	= 0xB04;
		public const ushort INTERMEDIATED_CODE_CIRCLE		= 0xB05;

#endregion message and constants from the file hfdefines.h

    }
}
