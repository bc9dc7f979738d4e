/*
 * Decodes and sizes machine-code programs for a family of controller models chosen by m_PLCType.
 * GetInstructionType reads the opcode byte at a position and looks at later bytes to return an
 * instruction-type id, using insCodes, the subroutine address tables and model checks.
 * GetInstructionInformation turns such an id and a second byte into an entry of
 * m_lstInstructionsInfo by stepping within runs of related entries. GetMnemonicOperandFromAddress
 * maps a two-byte ladder address to operand text through OperandAddress. The remaining overrides
 * compute size limits and header offsets for the code file and build the jump prefix for comment
 * download. m_PLCType is shared state: decoding an 0xFD call can switch it, and that changes every
 * later table choice.
 */
using System;
using System.Collections;

using WindLDR.CommonExceptions;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.MessageHandler;
using WindLDR.ConfigurationManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.MessageHandler;

namespace WindLDR.DataClasses.PLCs
{
	public partial class PLCValteren : PLC
	{
		private XMLResourceManager resourceManager = XMLResourceManager.Default;

		#region Constant
		private byte Integer = 16;
		private byte Double  = 32;
		private byte Long    = 48;
		private byte Float   = 112;
		#endregion

		#region InstructionName
		/// <summary>
		/// Pairs of coil byte (coilId) and instruction-type id (instructionCode).
		/// GetInstructionType scans from the top and takes the first entry whose coilId equals the
		/// byte after 0xEF, stopping early at a coilId of 0. Order therefore counts: the four
		/// entries with 0x58 always resolve to CMP, and entries need not be sorted by byte (0x80
		/// and 0x81 come after 0x86).
		/// </summary>
		private InstructionCodes[] insCodes = 
		{
			new InstructionCodes(0x21,(int)InstructionTypeOperators.LWRT),
			new InstructionCodes(0x22,(int)InstructionTypeOperators.SUM),
			new InstructionCodes(0x23,(int)InstructionTypeOperators.BON),
			new InstructionCodes(0x24,(int)InstructionTypeOperators.SHFWR),
			new InstructionCodes(0x25,(int)InstructionTypeOperators.BSET),
			new InstructionCodes(0x26,(int)InstructionTypeOperators.BONL),
			new InstructionCodes(0x27,(int)InstructionTypeOperators.MAX),
			new InstructionCodes(0x28,(int)InstructionTypeOperators.MAXL),
			new InstructionCodes(0x29,(int)InstructionTypeOperators.MINL),
			new InstructionCodes(0x2A,(int)InstructionTypeOperators.MIN),
			new InstructionCodes(0x2B,(int)InstructionTypeOperators.SQR),
			new InstructionCodes(0x2C,(int)InstructionTypeOperators.SQRL),
			new InstructionCodes(0x2D,(int)InstructionTypeOperators.ADDB),
			new InstructionCodes(0x2E,(int)InstructionTypeOperators.ADDBL),
			new InstructionCodes(0x2F,(int)InstructionTypeOperators.SQRT),
			new InstructionCodes(0x30,(int)InstructionTypeOperators.DECO),
			new InstructionCodes(0x31,(int)InstructionTypeOperators.DECOB),
			new InstructionCodes(0x32,(int)InstructionTypeOperators.COMRD),
			new InstructionCodes(0x33,(int)InstructionTypeOperators.TMND),
			new InstructionCodes(0x34,(int)InstructionTypeOperators.TMDF),
			new InstructionCodes(0x35,(int)InstructionTypeOperators.COML),
			new InstructionCodes(0x36,(int)InstructionTypeOperators.SORT),
			new InstructionCodes(0x37,(int)InstructionTypeOperators.SAVS),
			new InstructionCodes(0x38,(int)InstructionTypeOperators.SHL),
			new InstructionCodes(0x39,(int)InstructionTypeOperators.SHL1),
			new InstructionCodes(0x3A,(int)InstructionTypeOperators.LRSAVS),
			new InstructionCodes(0x3B,(int)InstructionTypeOperators.OTS),
			new InstructionCodes(0x3C,(int)InstructionTypeOperators.SHRW),
			new InstructionCodes(0x3D,(int)InstructionTypeOperators.PSHS),
			new InstructionCodes(0x3E,(int)InstructionTypeOperators.SHLW),
			new InstructionCodes(0x3F,(int)InstructionTypeOperators.OUTW),
			new InstructionCodes(0x40,(int)InstructionTypeOperators.OUT),
			new InstructionCodes(0x41,(int)InstructionTypeOperators.SETW),
			new InstructionCodes(0x42,(int)InstructionTypeOperators.RSTW),
			new InstructionCodes(0x43,(int)InstructionTypeOperators.SFRD),
			new InstructionCodes(0x44,(int)InstructionTypeOperators.MCSB),
			new InstructionCodes(0x45,(int)InstructionTypeOperators.OUTNW),
			new InstructionCodes(0x46,(int)InstructionTypeOperators.SETD),
			new InstructionCodes(0x47,(int)InstructionTypeOperators.RSTD),
			new InstructionCodes(0x48,(int)InstructionTypeOperators.JMPD),
			new InstructionCodes(0x49,(int)InstructionTypeOperators.LD1L1),
			new InstructionCodes(0x4A,(int)InstructionTypeOperators.LD2L1),
			new InstructionCodes(0x4B,(int)InstructionTypeOperators.LD2L2),
			new InstructionCodes(0x4C,(int)InstructionTypeOperators.IMOV),
			new InstructionCodes(0x4D,(int)InstructionTypeOperators.LDN),
			new InstructionCodes(0x4E,(int)InstructionTypeOperators.FOR),
			new InstructionCodes(0x4F,(int)InstructionTypeOperators.NEXT),
			new InstructionCodes(0x50,(int)InstructionTypeOperators.JMP),
			new InstructionCodes(0x51,(int)InstructionTypeOperators.JEND),
			new InstructionCodes(0x52,(int)InstructionTypeOperators.CND3),
			new InstructionCodes(0x53,(int)InstructionTypeOperators.JPJ3),
			new InstructionCodes(0x54,(int)InstructionTypeOperators.LLD3),
			new InstructionCodes(0x55,(int)InstructionTypeOperators.CNJ3),
			new InstructionCodes(0x56,(int)InstructionTypeOperators.SET3),
			new InstructionCodes(0x57,(int)InstructionTypeOperators.SUMFL),
			new InstructionCodes(0x58,(int)InstructionTypeOperators.CMP),
			new InstructionCodes(0x58,(int)InstructionTypeOperators.CMPW),
			new InstructionCodes(0x58,(int)InstructionTypeOperators.CMPD),
			new InstructionCodes(0x58,(int)InstructionTypeOperators.CMPF),
			new InstructionCodes(0x59,(int)InstructionTypeOperators.ONDF),
			new InstructionCodes(0x5A,(int)InstructionTypeOperators.SETM),
			new InstructionCodes(0x5B,(int)InstructionTypeOperators.RSTM),
			new InstructionCodes(0x5C,(int)InstructionTypeOperators.KEEP),
			new InstructionCodes(0x5D,(int)InstructionTypeOperators.INV),
			new InstructionCodes(0x5E,(int)InstructionTypeOperators.NOP),
			new InstructionCodes(0x5F,(int)InstructionTypeOperators.ENDH),
			new InstructionCodes(0x60,(int)InstructionTypeOperators.PLS),
			new InstructionCodes(0x61,(int)InstructionTypeOperators.PLF),
			new InstructionCodes(0x62,(int)InstructionTypeOperators.END2),
			new InstructionCodes(0x63,(int)InstructionTypeOperators.CEP),
			new InstructionCodes(0x64,(int)InstructionTypeOperators.CCEND),
			new InstructionCodes(0x65,(int)InstructionTypeOperators.CCDE),
			new InstructionCodes(0x66,(int)InstructionTypeOperators.CCDN),
			new InstructionCodes(0x67,(int)InstructionTypeOperators.INC),
			new InstructionCodes(0x68,(int)InstructionTypeOperators.DEC),
			new InstructionCodes(0x69,(int)InstructionTypeOperators.RCP),
			new InstructionCodes(0x6A,(int)InstructionTypeOperators.RPC),
			new InstructionCodes(0x6B,(int)InstructionTypeOperators.LPC),
			new InstructionCodes(0x6C,(int)InstructionTypeOperators.LOUT),
			new InstructionCodes(0x6D,(int)InstructionTypeOperators.LND),
			new InstructionCodes(0x6E,(int)InstructionTypeOperators.LDP),
			new InstructionCodes(0x6F,(int)InstructionTypeOperators.LDF),
			new InstructionCodes(0x70,(int)InstructionTypeOperators.DSOTU),
			new InstructionCodes(0x71,(int)InstructionTypeOperators.DSOTD),
			new InstructionCodes(0x72,(int)InstructionTypeOperators.DSOTU),
			new InstructionCodes(0x73,(int)InstructionTypeOperators.DSOTU),
			new InstructionCodes(0x74,(int)InstructionTypeOperators.RND),
			new InstructionCodes(0x75,(int)InstructionTypeOperators.NDP),
			new InstructionCodes(0x76,(int)InstructionTypeOperators.CALL_ORIGINAL),
			new InstructionCodes(0x77,(int)InstructionTypeOperators.IORF),
			new InstructionCodes(0x78,(int)InstructionTypeOperators.CUD),
			new InstructionCodes(0x79,(int)InstructionTypeOperators.CUDR),
			new InstructionCodes(0x7A,(int)InstructionTypeOperators.SQRTL),
			new InstructionCodes(0x7B,(int)InstructionTypeOperators.SUMF),
			new InstructionCodes(0x7C,(int)InstructionTypeOperators.CALL),
			new InstructionCodes(0x7D,(int)InstructionTypeOperators.CDDR),
			new InstructionCodes(0x7E,(int)InstructionTypeOperators.CDDL),
			new InstructionCodes(0x7F,(int)InstructionTypeOperators.CDDLR),
			new InstructionCodes(0x82,(int)InstructionTypeOperators.CDF),
			new InstructionCodes(0x83,(int)InstructionTypeOperators.XCHG),
			new InstructionCodes(0x84,(int)InstructionTypeOperators.CUD2),
			new InstructionCodes(0x85,(int)InstructionTypeOperators.SFWR),
			new InstructionCodes(0x86,(int)InstructionTypeOperators.CUDE),
			new InstructionCodes(0x80,(int)InstructionTypeOperators.ENC),
			new InstructionCodes(0x81,(int)InstructionTypeOperators.COS),
			new InstructionCodes(0x87,(int)InstructionTypeOperators.ASIN),
			new InstructionCodes(0x88,(int)InstructionTypeOperators.NDP),
			new InstructionCodes(0x89,(int)InstructionTypeOperators.NDP),
			new InstructionCodes(0x8A,(int)InstructionTypeOperators.NDP)
		};
		#endregion

		#region TemporaryVariable
		/// <summary>
		/// Finds the first entry of m_lstInstructionsInfo whose OperatorID equals instructionCode.
		/// For instructions that come in several variants, it then moves forward from that position
		/// by an offset decoded from instructionSecondByte (backward for TAN/ASIN). This requires
		/// the list to store each instruction's variants as one contiguous run in the order the
		/// offsets expect. The offset is applied with no bounds check, so a short run reads a
		/// neighbouring instruction or throws. Returns null when no entry matches.
		/// </summary>
		public InstructionInfo GetInstructionInformation 
		(ushort instructionCode,byte instructionSecondByte)
		{
			for (int count = 0;count < m_lstInstructionsInfo.Count ; count++)
			{
				if (m_lstInstructionsInfo[count].OperatorID == instructionCode)
				{
					switch(instructionCode)
					{
						case (ushort)InstructionTypeOperators.LD1L1:
						case (ushort)InstructionTypeOperators.LD2L1:
						case (ushort)InstructionTypeOperators.LD2L2:
							// LD1L1, LD2L1 and LD2L2 take the next entry only when both bits of
							// mask 0x30 are clear. For example, second byte 0x10 keeps the matched
							// entry, while 0x00 takes the one after it.
							if ((instructionSecondByte & 0x30) == 0)
								count +=1;
							return m_lstInstructionsInfo[count];
						case (ushort)InstructionTypeOperators.IMOV:
							// The IMOV offset also depends on the model. The following entry is
							// used only when IsFc5aBrick() holds and bit 0x40 is clear; on other
							// models the matched entry is returned.
							if (IsFc5aBrick() && (instructionSecondByte & 0x40) == 0)
								count +=1;
							return m_lstInstructionsInfo[count];
						case (ushort)InstructionTypeOperators.IOR:
							// IOR always skips its matched entry: bit 0x40 set gives position +1,
							// and bit 0x40 clear gives +2.
							count += 1;
							if ((instructionSecondByte & 0x40) == 0)
								count +=1;
							return m_lstInstructionsInfo[count];
						case (ushort)InstructionTypeOperators.CMP:
						{
							// Only second-byte values 0x04 to 0x07 pick among the four comparison
							// variants at +0 to +3. Any other value leaves the outer switch
							// through the break below. The scan then moves on to later entries and
							// may end by returning null.
							switch(instructionSecondByte)
							{
								case 0x04: return m_lstInstructionsInfo[count];
								case 0x05: return m_lstInstructionsInfo[count+1];
								case 0x06: return m_lstInstructionsInfo[count+2];
								case 0x07: return m_lstInstructionsInfo[count+3];
							}
							break;
						}
						case (ushort)InstructionTypeOperators.CALL:
						{
							// The low nibble chooses a group of five entries and the high nibble a
							// position inside it, and the two offsets add. Example: second byte
							// 0x28 gives +5 for low nibble 8 and +2 for high nibble 0x20, which is
							// the entry seven places after the match. Nibble values not listed add
							// nothing.
							switch(instructionSecondByte & 0x0f)
							{
								case 0x07:	count+=0;				break;
								case 0x08:	count+=5;				break;
								case 0x09:	count+=10;				break;
								case 0x0a:	count+=15;				break;
								case 0x0b:	count+=20;				break;
								case 0x0c:	count+=25;				break;
							}
							switch(instructionSecondByte & 0xf0)
							{
								case 0x00:	count+=0;				break;
								case 0x10:	count+=1;				break;
								case 0x20:	count+=2;				break;
								case 0x30:	count+=3;				break;
								case 0x70:	count+=4;				break;
							}
							return m_lstInstructionsInfo[count];
						}
						case (ushort)InstructionTypeOperators.SHFWR:
						case (ushort)InstructionTypeOperators.SFWR:
						case (ushort)InstructionTypeOperators.SFRD:
						{
							// High nibbles 0x00, 0x20 and 0x70 select +0, +1 and +2; any other
							// high nibble keeps the matched entry.
							switch(instructionSecondByte & 0xf0)
							{
								case 0x00:	count+=0;				break;
								case 0x20:	count+=1;				break;
								case 0x70:	count+=2;				break;
							}
							return m_lstInstructionsInfo[count];
						}
						case (ushort)InstructionTypeOperators.BSET:
						case (ushort)InstructionTypeOperators.DECO:
						case (ushort)InstructionTypeOperators.DECOB:
						case (ushort)InstructionTypeOperators.COMRD:
						case (ushort)InstructionTypeOperators.COML:
						case (ushort)InstructionTypeOperators.SORT:
						case (ushort)InstructionTypeOperators.SAVS:
						case (ushort)InstructionTypeOperators.SHL:
						case (ushort)InstructionTypeOperators.OTS:
						case (ushort)InstructionTypeOperators.SHRW:
						case (ushort)InstructionTypeOperators.CALL_ORIGINAL:
						case (ushort)InstructionTypeOperators.IORF:
						{
							// These instructions have two variants: high nibble 0x20 picks the
							// second, and anything else the first.
							switch(instructionSecondByte & 0xf0)
							{
								case 0x00:	count+=0;				break;
								case 0x20:	count+=1;				break;
							}
							return m_lstInstructionsInfo[count];
						}
						case (ushort)InstructionTypeOperators.TMND:
						case (ushort)InstructionTypeOperators.TMDF:
						{
							// Only when IsFc4a() is true does the second byte choose between the
							// first two variants. On other models the third variant (+2) is
							// returned whatever the byte.
							if (IsFc4a())
							{
								switch(instructionSecondByte & 0xf0)
								{
									case 0x00:	count+=0;				break;
									case 0x20:	count+=1;				break;
								}
								return m_lstInstructionsInfo[count];
							}
							count+=2;
							return m_lstInstructionsInfo[count];
						}
						case (ushort)InstructionTypeOperators.SUM:
						case (ushort)InstructionTypeOperators.BON:
						case (ushort)InstructionTypeOperators.BONL:
						case (ushort)InstructionTypeOperators.MAX:
						case (ushort)InstructionTypeOperators.MAXL:
						case (ushort)InstructionTypeOperators.MIN:
						case (ushort)InstructionTypeOperators.MINL:
						case (ushort)InstructionTypeOperators.SQR:
						case (ushort)InstructionTypeOperators.SQRL:
						case (ushort)InstructionTypeOperators.ADDB:
						case (ushort)InstructionTypeOperators.ADDBL:
						case (ushort)InstructionTypeOperators.SQRT:
						case (ushort)InstructionTypeOperators.SQRTL:
						case (ushort)InstructionTypeOperators.SUMF:
						case (ushort)InstructionTypeOperators.SUMFL:
						case (ushort)InstructionTypeOperators.PLF:
						case (ushort)InstructionTypeOperators.AISOR:
						case (ushort)InstructionTypeOperators.AISAND:
						case (ushort)InstructionTypeOperators.AIOR:
						case (ushort)InstructionTypeOperators.AOSC:
						case (ushort)InstructionTypeOperators.AOC:
						case (ushort)InstructionTypeOperators.AOSOR:
						case (ushort)InstructionTypeOperators.CUDE:
						case (ushort)InstructionTypeOperators.CDDLR:
						{
							// Five-variant instructions: high nibbles 0x00, 0x10, 0x20, 0x30 and
							// 0x70 map to +0 through +4, so 0x70 selects the fifth entry, not the
							// eighth.
							switch(instructionSecondByte & 0xf0)
							{
								case 0x00:	count+=0;				break;
								case 0x10:	count+=1;				break;
								case 0x20:	count+=2;				break;
								case 0x30:	count+=3;				break;
								case 0x70:	count+=4;				break;
							}
							return m_lstInstructionsInfo[count];
						}
						case (ushort)InstructionTypeOperators.ENDH:
						case (ushort)InstructionTypeOperators.PLS:
							// The test is the reverse of the LD1L1 group: any bit of 0x30 set
							// moves to the next entry.
							if ((instructionSecondByte & 0x30) > 0)
								count +=1;
							return m_lstInstructionsInfo[count];
						case (ushort)InstructionTypeOperators.XCHG:
						case (ushort)InstructionTypeOperators.XCHGL:
						{
							// Low nibble 0x05 moves to a second group of four entries, and a high
							// nibble of 0x00 to 0x30 adds 0 to 3. For example, 0x25 gives 4 + 2 =
							// +6, while 0x14 gives +1.
							switch(instructionSecondByte & 0x0f)
							{
								case 0x04:	count+=0;				break;
								case 0x05:	count+=4;				break;
							}
							switch(instructionSecondByte & 0xf0)
							{
								case 0x00:	count+=0;				break;
								case 0x10:	count+=1;				break;
								case 0x20:	count+=2;				break;
								case 0x30:	count+=3;				break;
							}
							return m_lstInstructionsInfo[count];
						}
						case (ushort)InstructionTypeOperators.COS:
						case (ushort)InstructionTypeOperators.SIN:
						{
							// A low nibble of 0x0a takes the entry after the match; 0x09 or any
							// other value keeps the matched entry.
							switch(instructionSecondByte & 0x0f)
							{
								case 0x09:	count+=0;				break;
								case 0x0a:	count+=1;				break;
							}
							return m_lstInstructionsInfo[count];
						}
						case (ushort)InstructionTypeOperators.TAN:
						case (ushort)InstructionTypeOperators.ASIN:
						{
							// Here the offset can be negative: low nibble 0x0d returns the entry
							// just before the matched one, so the list must hold the intended
							// variant directly before TAN or ASIN.
							switch(instructionSecondByte & 0x0f)
							{
								case 0x0c:	count+=0;				break;
								case 0x0d:	count+=-1;				break;
							}
							return m_lstInstructionsInfo[count];
						}
						default:
							return m_lstInstructionsInfo[count];
					}
				}
			}
			// Reached when no entry's OperatorID equals instructionCode, or when a CMP match with
			// an unlisted second byte is not followed by another matching entry.
			return null;
		}

		/// <summary>
		/// Looks up a 24-bit address in the current model's subroutine table and reports which
		/// direct output routine it names. Each row is tested against the columns DirectAdrOut,
		/// DirectAdrOutn, DirectAdrSet and DirectAdrRst in that order. Example: 0x1BDE equals row
		/// 0, column 5 of SubRoutineAddress40, so the result is SETB. Returns -1 on no match; the
		/// ushort cast in GetInstructionType turns that into 0xFFFF.
		/// </summary>
		private int GetOuttypeInstructionIdFromObmelioCode (uint lwAddress)
		{
			ushort [,] outsubroutineAddress = new ushort[1,1];
 
			// FC2A uses SubRoutineAddress10 and the listed models share SubRoutineAddress40.
			// FC5A_C64R4C and every unlisted model fall to SubRoutineAddressFc5aBrick. FC5A_Brick
			// itself is mapped to SubRoutineAddress40 here.
			switch(m_PLCType)
			{
				case EnumPLCTypes.FC2A:
					outsubroutineAddress = SubRoutineAddress10;
					break;
				case EnumPLCTypes.Basic16Point:
				case EnumPLCTypes.Basic24_32Point:
				case EnumPLCTypes.Standard40Point:
				case EnumPLCTypes.FC5A_Brick:
				case EnumPLCTypes.Combo24_32Point:
					outsubroutineAddress = SubRoutineAddress40;
					break;
				case EnumPLCTypes.FC5A_C64R4C:
				default:
					outsubroutineAddress = SubRoutineAddressFc5aBrick;
					break;
			}
			// The loop stops only at the row whose OperandType column holds 0xFF, so a lookup that
			// reaches it without a match ends in the -1 return. Table values are ushort, so
			// addresses above 0xFFFF never match.
			for (int i = 0; outsubroutineAddress[i,OperandType] != 0xFF; i++)
			{
				if (lwAddress ==(outsubroutineAddress[i,DirectAdrOut]))
				{
					return (int)InstructionTypeOperators.OUTB;
				}
				if (lwAddress ==(outsubroutineAddress[i,DirectAdrOutn]))
				{
					return (int)InstructionTypeOperators.OUTN;
				}
				if (lwAddress ==(outsubroutineAddress[i,DirectAdrSet]))
				{
					return (int)InstructionTypeOperators.SETB;
				}
				if (lwAddress ==(outsubroutineAddress[i,DirectAdrRst]))
				{
					return (int)InstructionTypeOperators.RSTB;
				}
			}
			return -1;
		}

		/// <summary>
		/// Classifies the instruction whose opcode byte sits at machineCode[index]. Some opcodes
		/// identify the instruction alone; others need bytes further on, up to index+8, which must
		/// exist in the array. Unrecognised input gives 0xFFFF, while an 0xF4 block that is not a
		/// tip or search command gives 0xFFFE, so callers can tell the two cases apart.
		/// </summary>
		private ushort GetInstructionType(byte[] machineCode , int index)
		{
			// Fixed operand passed to every GetSubRoutine call in the 0xFD case.
			string coilOperand ="Q0";
			switch(machineCode[index])
			{
				case 0x76:
				{
					// Second bytes 0xA0 and 0xB0 are split again by the fourth byte. Any second
					// byte other than 0xA0, 0xB0 or 0xA3 reaches the break and the final 0xffff.
					switch(machineCode[index + 1])
					{
						case 0xA0:
						{
							if (machineCode[index + 3] == 0xbf)
							{
								return (ushort)InstructionTypeOperators.UMCS;
							}
							return (ushort)InstructionTypeOperators.UMCSF;
						}
						case 0xB0:
						{
							if ( machineCode[index + 3] == 0x40)
							{
								return (ushort)InstructionTypeOperators.MCSF;
							}
							return (ushort)InstructionTypeOperators.MCSD;
						}
						case 0xA3:
						{
							return (ushort)InstructionTypeOperators.SSG;
						}
					}
					break;
				}
				case 0x7E:	
				{
					// Second bytes not listed here fall through to the 0xffff at the end of the
					// method.
					switch(machineCode[index + 1])
					{
						case 0x4F:
						{
							return (ushort)InstructionTypeOperators.BIN;
						}
						case 0x5F:
						{
							return (ushort)InstructionTypeOperators.BCD;
						}
						case 0x6F:
						{
							return (ushort)InstructionTypeOperators.BINW;
						}
						case 0x7F:
						{
							return (ushort)InstructionTypeOperators.BCDW;
						}
						case 0xB1:
						{
							return (ushort)InstructionTypeOperators.BIND;
						}
					}
					break;
				}
				case 0xEE:
				{
					return (ushort)InstructionTypeOperators.OTL;
				}
				case 0xAA:
				{
					// The seventh byte decides first: 0xef selects the CCDFE pair, which is split
					// by whether the eighth byte is 0x1d or 0x1e. Otherwise 0x19 or 0x1a in the
					// seventh byte gives CCDFP, and every other value gives CCDFN.
					if (machineCode[index + 6] == 0xef)
					{
						if ((machineCode[index + 7] == 0x1d) || 
							(machineCode[index + 7] == 0x1e))
						{
							return (ushort)InstructionTypeOperators.CCDFE;
						}
						return (ushort)InstructionTypeOperators.CCDFEN;
					}
					if ((machineCode[index + 6] == 0x19) ||
						(machineCode[index + 6] == 0x1a))
					{
						return (ushort)InstructionTypeOperators.CCDFP;
					}
					return (ushort)InstructionTypeOperators.CCDFN;
				}
				case 0xA2:
				{
					// Only the fifth byte is tested: 0x13 means CMCS, and anything else means
					// CMCSE.
					if ((machineCode[index + 4] == 0x13))
					{
						return (ushort)InstructionTypeOperators.CMCS;
					}
					return (ushort)InstructionTypeOperators.CMCSE;
				}
				case 0xE2:
				{
					// With 0xfd at index+2, the next three bytes form a little-endian address for
					// the subroutine lookup. For example, bytes 0x7E, 0x1B, 0x00 form 0x001B7E,
					// which under SubRoutineAddress40 returns OUTN.
					if (machineCode[index + 2] == 0xfd)
					{
                        int ladderAddressValue =  machineCode[index + 5] << 16 | machineCode[index + 4] << 8 | machineCode[index + 3];
						return (ushort)GetOuttypeInstructionIdFromObmelioCode((uint)ladderAddressValue);
					}
					// This check on index+3 runs only when index+2 is not 0xfd.
					if ((machineCode[index + 3] == 0x15))
					{
						return (ushort)InstructionTypeOperators.OUTQ;
					}
					return (ushort)InstructionTypeOperators.OUTQP;
				}
				case 0xE8:
				{
					return (ushort)InstructionTypeOperators.FALSE;
				}
				case 0xEA:
				{
					// SETQ versus SETQP is decided by the sixth byte alone.
					if ((machineCode[index + 5] == 0x17))
					{
						return (ushort)InstructionTypeOperators.SETQ;
					}
					return (ushort)InstructionTypeOperators.SETQP;
				}
				case 0xEF:
				{
					// The byte after 0xEF is the coil byte looked up in insCodes.
					byte instructionSecondByte = machineCode[index + 1];
					// Model checks below override the table result for a few coil bytes; otherwise
					// the entry's instructionCode is returned as is. If no entry matches, the loop
					// ends and the method returns 0xffff.
					for(ushort instructionCode =0;instructionCode < insCodes.Length && insCodes[instructionCode].coilId != 0;instructionCode++)
					{
						if (insCodes[instructionCode].coilId == instructionSecondByte)
						{
							// On models where IsFc5a() is false, coil byte 0x4C is not overridden
							// and ends at its table entry, IMOV.
							if (insCodes[instructionCode].coilId == 0x4C)
							{
								if (IsFc5a())
									return (ushort)InstructionTypeOperators.IOR;
							}
							else if ((insCodes[instructionCode].coilId>=0x26) &&
								(insCodes[instructionCode].coilId<=0x2B))
							{
								// Coil bytes 0x26 to 0x2B are reused on IsFc5a() models: 0x29
								// gives AOC, 0x2A gives AOSC, and the rest count up from AISOR.
								// For example, 0x28 gives AISOR + 2 and 0x2B gives AISOR + 5. On
								// other models the table entries BONL through SQR are used.
								if (IsFc5a())
								{
									if (insCodes[instructionCode].coilId == 0x29)
										return (ushort)InstructionTypeOperators.AOC;
									else if (insCodes[instructionCode].coilId == 0x2A)
										return (ushort)InstructionTypeOperators.AOSC;
									else
										return (ushort)((ushort)InstructionTypeOperators.AISOR + (insCodes[instructionCode].coilId - 0x26));
								}
							}
							else if(insCodes[instructionCode].coilId == 0x7D) 
							{
								// The sixth byte is added to a base id: the table entry's
								// instructionCode (CDDR) on IsFc5a() models, otherwise I. A sixth
								// byte of 3 therefore yields the id three after that base.
								if (IsFc5a()) 
								{
									return (ushort)(insCodes[instructionCode].instructionCode + machineCode[index + 5]);
								}
								else
								{
									return (ushort)( ((ushort) InstructionTypeOperators.I) + machineCode[index + 5] );
								}
							}
							// On IsFc5a() models the two timer ids are swapped for their
							// TMNDF/TMDFF forms. This check runs for any coil byte not already
							// returned above.
							if (IsFc5a())
							{
								if (insCodes[instructionCode].instructionCode == (ushort)InstructionTypeOperators.TMND)
								{
									return (ushort)InstructionTypeOperators.TMNDF;
								}
								else if (insCodes[instructionCode].instructionCode == (ushort)InstructionTypeOperators.TMDF)
								{
									return (ushort)InstructionTypeOperators.TMDFF;
								}
							}
							return (ushort)insCodes[instructionCode].instructionCode;
						}
					}
					break;
				}
				case 0xF4:
				{
					// An 0xF4 block counts as a tip or search command only when the four bytes
					// from index+3 combine to zero. The word built from index+7 and index+8 then
					// picks one of nine commands, and values above 8 fall to 0xFFFE.
					if (GlobalFunctions.MakeDoubleWord(machineCode[index + 3] 
						,machineCode[index + 4] 
						,machineCode[index + 5]
						,machineCode[index + 6]) == 0)
					{
						switch(GlobalFunctions.MakeWord(machineCode[index + 8],machineCode[index + 7]))
						{
                            case 0: return (ushort)InstructionTypeOperators.STANDARD_TIP;
							case 1: return (ushort)InstructionTypeOperators.RUNNING_TIP;
							case 2: return (ushort)InstructionTypeOperators.SEARCH_LEFT;
							case 3: return (ushort)InstructionTypeOperators.SEARCH_LEFT_UP;
							case 4: return (ushort)InstructionTypeOperators.SEARCH_UP;
                            case 5: return (ushort)InstructionTypeOperators.SEARCH_RIGHT_UP;
                            case 6: return (ushort)InstructionTypeOperators.SEARCH_RIGHT;
							case 7: return (ushort)InstructionTypeOperators.SEARCH_RIGHT_DOWN;
							case 8: return (ushort)InstructionTypeOperators.SEARCH_DOWN;
						}
					}
					return 0xFFFE;
				}
				case 0xFD:
				{
					byte ladderAddressValue = 0;
					byte instructionSecondByte = machineCode[index + 1];
					// Three little-endian bytes from index+1 form the call address; for example,
					// 0x40, 0x01, 0x00 give 0x000140.
					uint callAddress = (uint) (machineCode[index + 3] << 16 | machineCode[index + 2] << 8 | instructionSecondByte);
					// The address is compared with thresholds from GetSubRoutine in a fixed order:
					// below the "MCR" threshold gives MCS, below "JMP" gives MCSE, below "JEND"
					// gives JMCS, and anything at or above that gives PMCS. Each call receives the
					// same ladderAddressValue by reference. The later calls run after the first
					// comparison may have changed m_PLCType.
					if (callAddress < GetSubRoutine(ref ladderAddressValue, "OUT" , coilOperand))
					{
						// This changes m_PLCType for the rest of the decoding, which affects later
						// table choices such as the operand and subroutine lookups;
						// MachineCodeToMnemonics puts the model back at the end.
						m_PLCType = EnumPLCTypes.FC2A;
					}
					if (callAddress < GetSubRoutine(ref ladderAddressValue, "MCR" , coilOperand))
					{
						return (ushort)InstructionTypeOperators.MCS;
					}
					if (callAddress < GetSubRoutine(ref ladderAddressValue, "JMP" , coilOperand))
					{
						return (ushort)InstructionTypeOperators.MCSE;
					}
					if (callAddress < GetSubRoutine(ref ladderAddressValue, "JEND" , coilOperand))
					{
						return (ushort)InstructionTypeOperators.JMCS;
					}
					return (ushort)InstructionTypeOperators.PMCS;
				}
				default:
					// Every opcode byte not listed gets 0xffff.
					return (ushort)0xffff;
			}
			// Reached when the 0x76, 0x7E or 0xEF case finds no match and breaks.
			return (ushort)0xffff;
		}

		/// <summary>
		/// Each row of the subroutine tables is one operand range. The last row holds 0xFF in every
		/// column, and the scan in GetOuttypeInstructionIdFromObmelioCode depends on it.
		/// </summary>
		private uint[,] wSubRoutineAddressMcsJmp =
{
{(uint)0x124C ,(uint)0x1CBE ,(uint)0x1BA0},
{(uint)0x125C ,(uint)0x1CCE ,(uint)0x1BB0},
{(uint)0x126C ,(uint)0x1CDE ,(uint)0x1BC0},
{(uint)0x127C ,(uint)0x1CEE ,(uint)0x1BD0}
};

		/// <summary>
		/// Start addresses of operand ranges. Row n is handled by case n of
		/// GetMnemonicOperandFromAddress, and each column belongs to the model group chosen by
		/// operandSupportIndex. A range runs from a row's value up to the same column in the next
		/// row; the 0xFFFF row only closes row 6.
		/// </summary>
		public ushort [,] OperandAddress =
		{ 
			{0x12AC, 0x1D1E, 0x1CFE, 0x1C00},
			{0x12AE, 0x1D32, 0x1D1E, 0x1C10},
			{0x12B0, 0x1D46, 0x1D3E, 0x1C20},
			{0x12D0, 0x1DC6, 0x1DBE, 0x1D20},
			{0x12E0, 0x1DD6, 0x1DDE, 0x1D40},
			{0x12E8, 0x1DE6, 0x1DEE, 0x1D50},
			{0x1348, 0x1F12, 0x1F1A, 0x1E50},
			{0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF}
		};

		/// <summary>
		/// The three SubRoutineAddress tables share one layout, read through the index fields From,
		/// To and DirectAdrOut to DirectAdrRst (columns 1 to 6). Their row counts differ, so scans
		/// rely on the 0xFF row rather than on the array length.
		/// </summary>
		public ushort [,] SubRoutineAddress10 =
		{
            { 0x0003 , 0x0000 , 0x013D , 0x116C , 0x119C , 0x11CC , 0x120C },
            { 0x0004 , 0x0000 , 0x013D , 0x117C , 0x11AC , 0x11DC , 0x121C },
            { 0x0004 , 0x1F40 , 0x207D , 0x118C , 0x11BC , 0x11EC , 0x122C },
            { 0x0009 , 0x0000 , 0x003F , 0x0000 , 0x0000 , 0x11FC , 0x123C },
            { 0x00FF , 0x00FF , 0x00FF , 0x00FF , 0x00FF , 0x00FF , 0x00FF }
		};

		public ushort [,] SubRoutineAddress40 =
		{
            { 0x0003 , 0x0000 , 0x013D , 0x1B1E , 0x1B7E , 0x1BDE , 0x1C4E },
            { 0x0004 , 0x0000 , 0x013D , 0x1B2E , 0x1B8E , 0x1BEE , 0x1C5E },
            { 0x0004 , 0x0140 , 0x027D , 0x1B3E , 0x1B9E , 0x1BFE , 0x1C6E },
            { 0x0004 , 0x0280 , 0x03BD , 0x1B4E , 0x1BAE , 0x1C0E , 0x1C7E },
            { 0x0004 , 0x03C0 , 0x04FD , 0x1B5E , 0x1BBE , 0x1C1E , 0x1C8E },
            { 0x0004 , 0x0514 , 0x0651 , 0x0E64 , 0x0E94 , 0x0EC4 , 0x0EF4 },
            { 0x0004 , 0x0654 , 0x0791 , 0x0E74 , 0x0EA4 , 0x0ED4 , 0x0F04 },
            { 0x0004 , 0x0794 , 0x08D1 , 0x0E84 , 0x0EB4 , 0x0EE4 , 0x0F14 },
            { 0x0004 , 0x1F40 , 0x207D , 0x1B6E , 0x1BCE , 0x1C2E , 0x1C9E },
            { 0x0009 , 0x0000 , 0x007F , 0x0000 , 0x0000 , 0x1C3E , 0x1CAE },
            { 0x00FF , 0x00FF , 0x00FF , 0x00FF , 0x00FF , 0x00FF , 0x00FF }
		};

		public ushort [,] SubRoutineAddressFc5aBrick =
		{
            { 0x0003 , 0x0000 , 0x013D , 0x1900 , 0x19A0 , 0x1A40 , 0x1AF0 },
            { 0x0004 , 0x0000 , 0x013D , 0x1910 , 0x19B0 , 0x1A50 , 0x1B00 },
            { 0x0004 , 0x0140 , 0x027D , 0x1920 , 0x19C0 , 0x1A60 , 0x1B10 },
            { 0x0004 , 0x0280 , 0x03BD , 0x1930 , 0x19D0 , 0x1A70 , 0x1B20 },
            { 0x0004 , 0x03C0 , 0x04FD , 0x1940 , 0x19E0 , 0x1A80 , 0x1B30 },
            { 0x0004 , 0x0500 , 0x063D , 0x1950 , 0x19F0 , 0x1A90 , 0x1B40 },
            { 0x0004 , 0x0640 , 0x077D , 0x1960 , 0x1A00 , 0x1AA0 , 0x1B50 },
            { 0x0004 , 0x0780 , 0x08BD , 0x1970 , 0x1A10 , 0x1AB0 , 0x1B60 },
            { 0x0004 , 0x08C0 , 0x09FD , 0x1980 , 0x1A20 , 0x1AC0 , 0x1B70 },
            { 0x0004 , 0x1F40 , 0x207D , 0x1990 , 0x1A30 , 0x1AD0 , 0x1B80 },
            { 0x0009 , 0x0000 , 0x007F , 0x0000 , 0x0000 , 0x1AE0 , 0x1B90 },
            { 0x00FF , 0x00FF , 0x00FF , 0x00FF , 0x00FF , 0x00FF , 0x00FF }
		};

		#endregion

		#region Constructors
		/// <summary>
		/// Loads the instruction list once from the shared ConfigurationManager instance. An
		/// XmlLoadException is reported as critical through a new MessageHandler and not rethrown,
		/// so the object is still built but m_lstInstructionsInfo is not assigned here.
		/// GetInstructionInformation depends on that list.
		/// </summary>
		public PLCValteren(EnumPLCTypes pLCType) : base(pLCType)
		{
			ConfigurationManager configurationManager = ConfigurationManager.Instance;
			try
			{
				m_lstInstructionsInfo = configurationManager.GetInstructionInfoList();
			}
			catch(XmlLoadException xmlException)
			{	
				IMessageHandler messageHandler = new MessageHandler.MessageHandler();
				messageHandler.ErrorHandler((int)BaseException.Severities.Critical,
					(int)BaseException.FaultCodes.XmlLoadException,xmlException);
			}
		}
		#endregion

		#region HelperFunctions
		private byte KCODE_TABLE_SIZE = 14;
		private byte CC_LOD = 17;
		private byte CC_LODN = 18;
		private byte CC_AND = 19;
		private byte CC_ANDN = 20;
		private byte CC_OR = 21;
		private byte CC_ORN = 22;
		private byte CC_OUT = 23;
		private byte CC_OUTN = 24;
		private byte CC_SET = 25;
		private byte CC_RST = 26;

		private byte SP_DRBIT_LOD = 0x70;
		private byte SP_DRBIT_OUT = 0x73;
		private byte SP_DRBIT_AND = 0x72;

		/// <summary>
		/// Column indices into the SubRoutineAddress tables. DirectAdrOut to DirectAdrRst name the
		/// four columns compared by GetOuttypeInstructionIdFromObmelioCode.
		/// </summary>
		private int From = 1, To = 2;
		private int DirectAdrOut = 3;
		private int DirectAdrOutn = 4;
		private int DirectAdrSet = 5;
		private int DirectAdrRst = 6;

		/// <summary>
		/// Reads a two-byte little-endian ladder address at index and renders it as operand text.
		/// The low three bits give the bit number, and the rest, shifted down by 3, give the word
		/// address. Example: bytes 0x63, 0x95 give 0x9563, which is bit 3 of word 0x12AC. On FC2A
		/// (column 0) that word starts row 0, so the number is 0 * 10 + 3 = 3, printed with four
		/// digits. The result is an empty string when no range contains the address.
		/// </summary>
		private string GetMnemonicOperandFromAddress(byte[] machineCode , uint index)
		{
			string lOperand = string.Empty;
			string strMneOperPrefix = string.Empty;
			ushort ladderAddress = (ushort)(machineCode[index + 1] << 8 | machineCode[index]);  
			ushort ladderBitAddress = (ushort)((ladderAddress) & (ushort)(0x07));
			ladderAddress >>= 3;

			int operandSupportIndex;
			int operandNumber;

			// Selects the OperandAddress column for the current model; FC5A_C64R4C and every
			// unlisted model share column 3.
			switch(m_PLCType)
			{
				case EnumPLCTypes.FC2A:
					operandSupportIndex = 0;
					break;
				case EnumPLCTypes.Basic16Point:
				case EnumPLCTypes.Basic24_32Point:
				case EnumPLCTypes.Standard40Point:
					operandSupportIndex = 1;
					break;
				case EnumPLCTypes.FC5A_Brick:
				case EnumPLCTypes.Combo24_32Point:
					operandSupportIndex = 2;
					break;
				case EnumPLCTypes.FC5A_C64R4C:
				default:
					operandSupportIndex = 3;
					break;
			}
			// Tests each row's half-open range [row, next row). For index1 7 the left test against
			// 0xFFFF fails first, because a shifted 16-bit address is at most 0x1FFF, so row 8 is
			// never read. If ranges overlap, the last matching row wins, since the loop does not
			// stop at a match.
			for (int index1 = 0 ; index1 < 8 ; ++ index1)
			{
				if ((OperandAddress[index1,operandSupportIndex] <= ladderAddress) && 
					(ladderAddress < OperandAddress[index1 + 1,operandSupportIndex]))
				{
					switch(index1)
					{
						case 0:		// X 节点类型
							strMneOperPrefix = GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.WindEditSmallInput);
							// Bit operands count in tens per word: word offset 2 with bit 5 gives
							// 25, so numbers ending in 8 or 9 never occur.
							operandNumber = (ladderAddress - OperandAddress[index1,operandSupportIndex]) * 10 + ladderBitAddress;
							lOperand = string.Format("{0}{1}",strMneOperPrefix,operandNumber.ToString("D4"));
							break;

						case 1:		// Y 节点类型
							strMneOperPrefix = GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.WindEditSmallOutput);
							operandNumber = (ladderAddress - OperandAddress[index1,operandSupportIndex]) * 10 + ladderBitAddress;
							lOperand = string.Format("{0}{1}",strMneOperPrefix,operandNumber.ToString("D4"));
							break;

						case 2:		// R 节点类型
							strMneOperPrefix = GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.WindEditSmallInternalRelay);
							operandNumber = (ladderAddress - OperandAddress[index1,operandSupportIndex]) * 10 + ladderBitAddress;
							lOperand = string.Format("{0}{1}",strMneOperPrefix,operandNumber.ToString("D4"));
							break;

						case 3:		// RS   这里仅仅保存后8个数 其它的可以认为和R相当
							strMneOperPrefix = GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.WindEditSmallInternalRelay);
							// Uses the same numbering as the previous rows, raised by 8000; for
							// example, offset 1 with bit 2 gives 8012.
							operandNumber = (ladderAddress - OperandAddress[index1,operandSupportIndex]) * 10 + ladderBitAddress +8000;
							lOperand = string.Format("{0}{1}",strMneOperPrefix,operandNumber.ToString("D4"));
							break;

						case 4:		// AS 节点类型
							strMneOperPrefix = GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.WindEditSmallApplication);
							// Here each word holds eight consecutive numbers: offset 2 with bit 5
							// gives 21, printed with three digits.
							operandNumber = (ladderAddress - OperandAddress[index1,operandSupportIndex]) * 8 + ladderBitAddress;
							lOperand = string.Format("{0}{1}",strMneOperPrefix,operandNumber.ToString("D3"));
							break;

						case 5:		// AX 节点类型
							strMneOperPrefix = GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.WindEditSmallAnalogInput);
							// For word-only operands the bit field is ignored, and the number is
							// the word offset itself.
							operandNumber = ladderAddress - OperandAddress[index1,operandSupportIndex];
							lOperand = string.Format("{0}{1}",strMneOperPrefix,operandNumber.ToString("D3"));
							break;

						case 6:		// AY 节点类型
							strMneOperPrefix = GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.WindEditSmallAnalogOutput);
							operandNumber = ladderAddress - OperandAddress[index1,operandSupportIndex];
							lOperand = string.Format("{0}{1}",strMneOperPrefix,operandNumber.ToString("D3"));
							break;
						default:
							break;
					}
				}
			}
			// On column-2 models, an address in [ASI_INTERNAL_RELAY, ASI_WORK) replaces whatever
			// the loop produced. It is numbered from 1300 in tens per word; for example, offset 1
			// with bit 4 gives 1314.
			if ((operandSupportIndex == 2) && (ladderAddress >= ASI_INTERNAL_RELAY) && (ladderAddress < ASI_WORK))
			{
                strMneOperPrefix = GetOperandSymbolCharacter((int)EnumOperandTypes.INTERNAL);
				operandNumber = (ladderAddress - ASI_INTERNAL_RELAY) * 10 + ladderBitAddress + 1300;
                lOperand = string.Format("{0}{1}", strMneOperPrefix, operandNumber.ToString("D4"));
			}
			return lOperand;
		}
		#endregion

		/// <summary>
		/// The function area is 64 bytes plus 2 plus two bytes per entry. There are 14 entries when
		/// IsFc4a() is true (94 bytes) and 30 otherwise (126 bytes). This size feeds the offsets
		/// and limits computed below.
		/// </summary>
		public override int GetFunctionAreaSettingsSize()
		{
			if (IsFc4a())
			{
				return (64 * 1 + 2 + 14 * 2);
			}
			else
			{
				return (64 * 1 + 2 + 30 * 2);
			}
		}

		/// <summary>
		/// The code file size is the program size itself; no header or checksum is added here.
		/// </summary>
		public override long GetCodeFileSizeInBytes(int currentProgramSize)
		{
			long codeFileSizeInBytes;
			codeFileSizeInBytes = currentProgramSize;
			return codeFileSizeInBytes;
		}

		/// <summary>
		/// Patches the program length into an already built buffer. The length excludes the timer,
		/// counter and label sections, 16 fixed bytes and the function area. The field sits three
		/// bytes past the end of those three sections plus 16 bytes. Only the low word's two bytes
		/// and the high word's low byte are written, at wOffset+3 to +5, so the buffer needs at
		/// least wOffset+6 bytes.
		/// </summary>
		public override void SetCodeFileSizeInBytes(long codeFileSizeInByte, ref byte[] codeFileBuffer)
		{
			// If codeFileSizeInByte is smaller than the parts subtracted, this uint subtraction
			// wraps to a large value.
			uint wLength = (uint)codeFileSizeInByte - (uint)GetTimerInformationSize() - (uint)GetCounterInformationSize() - (uint)GetLabelAdressInformationSize() - 16 - (uint)GetFunctionAreaSettingsSize();

			// Found the code store SIZE of the address *.
			uint wOffset = (uint)GetTimerInformationSize() +(uint)GetCounterInformationSize() +(uint)GetLabelAdressInformationSize() + 16;

			// program size Write to the buffer
			codeFileBuffer[wOffset + 3] = LOWBYTE(LOWWORD(wLength));
			codeFileBuffer[wOffset + 3 + 1] = HIBYTE(LOWWORD(wLength));
			codeFileBuffer[wOffset + 3 + 2] = LOWBYTE(HIWORD(wLength));
		}

		/// <summary>
		/// Maps a model code to a display name. Codes not listed, such as 0x05 or 0x07, yield an
		/// empty string rather than an error.
		/// </summary>
		public override string GetPlcTypeName(int plcTypeCode)
		{
			string strPlcName;
			switch (plcTypeCode)
			{
				case 0x00:		strPlcName = "FC4A-C10R2X";
					break;
				case 0x01:		strPlcName = "FC4A-C16R2X";
					break;
				case 0x02:		strPlcName = "FC4A-D20X3";
					break;
				case 0x03:		strPlcName = "FC4A-C24R2X";
					break;
				case 0x04:		strPlcName = "FC4A-D40X3";
					break;
				case 0x06:		strPlcName = "FC4A-D20RX1";
					break;
				case 0x08:		strPlcName = "FC5A-C10R2X";
					break;
				case 0x09:		strPlcName = "FC5A-C16R2X";
					break;
				case 0x12:		strPlcName = "FC5A-C24R2X";
					break;
				default:
					strPlcName = string.Empty;
					break;
			}
			return strPlcName;
		}

		/// <summary>
		/// Upper bound for the code file: the fixed overhead (timer, counter and label sections, 16
		/// bytes and the function area) plus a per-model user-code budget. For FC2A the limit is
		/// the overhead plus 4800; unlisted models get the same 64500 as FC5A_Brick.
		/// </summary>
		public override long GetMaximumCodeFileSizeInByte()
		{
			long codeSizeWithoutUserCode =GetTimerInformationSize() +
				GetCounterInformationSize() +
				GetLabelAdressInformationSize() + 16 + GetFunctionAreaSettingsSize();
			long maximumCodeFileSize;
			switch (m_PLCType)
			{
				case EnumPLCTypes.FC2A:
					maximumCodeFileSize = codeSizeWithoutUserCode + 4800;
					break;
				case EnumPLCTypes.Basic16Point:
					maximumCodeFileSize = codeSizeWithoutUserCode + 15000;
					break;
				case EnumPLCTypes.Basic24_32Point:
				case EnumPLCTypes.Standard40Point:
					maximumCodeFileSize = codeSizeWithoutUserCode + 27000;
					break;
				case EnumPLCTypes.FC5A_Brick:
				case EnumPLCTypes.Combo24_32Point:
					maximumCodeFileSize = codeSizeWithoutUserCode + 64500; 
					break;
				case EnumPLCTypes.C30_Standard_RTC:
					maximumCodeFileSize = codeSizeWithoutUserCode + 13800;
					break;
				case EnumPLCTypes.FC5A_C32R2C:
					maximumCodeFileSize = codeSizeWithoutUserCode + 27000;
					break;
				case EnumPLCTypes.FC5A_C64R4C:
					maximumCodeFileSize = codeSizeWithoutUserCode + 54000;
					break;
				default:
					maximumCodeFileSize = codeSizeWithoutUserCode + 64500;
                    break;
			}
			return maximumCodeFileSize;
		}

		/// <summary>
		/// The 3 matches the bytes GetJumpCodesForCommentDownload inserts: one 0xF4 and two address
		/// bytes.
		/// </summary>
		public override int GetCommentDownloadJumpCodeSize()
		{
			return 3;
		}

		/// <summary>
		/// Unlike GetMaximumCodeFileSizeInByte, this fixed part uses GetCheckSumSize() in place of
		/// the literal 16.
		/// </summary>
		public override long GetTotalCodeSize(long userProgramSize)
		{
			return userProgramSize + GetTimerInformationSize() 
				+ GetCounterInformationSize() 
				+ GetLabelAdressInformationSize() + GetCheckSumSize() + GetFunctionAreaSettingsSize();
		}

		public override int GetMaximumSizeForCommentDownload()
		{
			// Keeps room for the 3-byte jump code and 4 more bytes below the maximum file size.
			return (int)(GetMaximumCodeFileSizeInByte() - GetCommentDownloadJumpCodeSize() - 4);
		}

		#region Other Helper Functions
		/// <summary>
		/// Prepends the jump code to binaryCodes. Each Insert goes to position 0, so the bytes end
		/// up in reverse order of the calls: 0xF4, then the low byte, then the high byte of value.
		/// Example: 100 existing bytes give value 102 = 0x0066, and the list then starts F4 66 00.
		/// Only the low 16 bits of value are kept.
		/// </summary>
		public override void GetJumpCodesForCommentDownload(ArrayList binaryCodes)
		{
			int value = binaryCodes.Count + 2;	// In FC5A , 2bytes indicate the address..
			binaryCodes.Insert(0,(byte)((value & 0xFF00)>> 8));
			binaryCodes.Insert(0,(byte)(value & 0xFF));
			binaryCodes.Insert(0,(byte)(0xF4));
		}
		#endregion

		/// <summary>
		/// Walks the mnemonic list, letting ProcessOperand handle the mnemonic at count and
		/// advancing by its return value plus one. A return of 0 moves to the next mnemonic, and a
		/// return of 2 skips two more. A negative return from ProcessOperand ends the conversion at
		/// once.
		/// </summary>
		public override void ConvertMnemonicToMachineCode (IMnemonicList mnemonicList)
		{
			int count;
			int listSize = mnemonicList.GetMnemonicCount();
			int singleInstructionSizeInBytes = 1;
			for(count = 0;count < listSize ; count += singleInstructionSizeInBytes)
			{
				singleInstructionSizeInBytes = ProcessOperand(mnemonicList , count);
				singleInstructionSizeInBytes += 1;
				if (singleInstructionSizeInBytes < 1)
				{
					return;
				}
			}
		}
	}
}
