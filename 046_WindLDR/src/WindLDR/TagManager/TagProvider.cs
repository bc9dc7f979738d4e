using System;
using WindLDR.CommonInterfaces.TagManager;
using System.Xml.Serialization;
using WindLDR.Globals.Enums;

namespace WindLDR.TagManager
{
	/// <summary>
	/// All operations act on the table with ID -1; the table ID parameters of the interface have no
	/// effect.
	/// </summary>
	public class TagProvider : ITagProvider
	{
		/// <summary>
		/// Holds ISymbolTable instances only; every method casts the entries to ISymbolTable.
		/// </summary>
		private System.Collections.ArrayList listSymbolTable = new System.Collections.ArrayList();

		/// <summary> raised when the tag editor's current cell is to move </summary>
		public event EventHandler<TagEventArgs> ChangeCurrentCell;

		/// <summary> constructor for this class </summary>
		public TagProvider()
		{
			
		}

		/// <summary> add an symboltable to this instance of the tagprovider </summary>
		public void AddSymbolTable(ISymbolTable symbolTable)
		{
			listSymbolTable.Add(symbolTable);
		}

		/// <summary> get the specified symboltable </summary>
		public ISymbolTable GetSymbolTable(int symbolTableID)
		{
			// The passed ID is replaced, so every lookup targets the default table whose ID is -1,
			// whatever the caller asks for.
			symbolTableID = -1;

			ISymbolTable st = null;
			for (int i = 0; i < listSymbolTable.Count; i++)
			{
				if (((ISymbolTable)listSymbolTable[i]).SymbolTableID == symbolTableID)
				{
					// No break here, so if several tables share ID -1 the last one in the list is
					// returned; null if none matches.
					st = (ISymbolTable)listSymbolTable[i];
				}
			}
			return st;
			
		}

		/// <summary> adds an tag to the specified symboltable </summary>
		public void AddSymbol(int symbolTableID, ISymbol symbol)
		{
			symbolTableID = -1;
				
			for (int i = 0; i < listSymbolTable.Count; i++)
			{
				if (((ISymbolTable)listSymbolTable[i]).SymbolTableID == symbolTableID)
				{
					((ISymbolTable)listSymbolTable[i]).Add(symbol);
				}
			}
		}

		/// <summary> Add additional symbol to TagManager</summary>
		/// <param name="a_symbolTableID">Symbol ID in which to add symbol</param>
		/// <param name="a_sNewSymbol">New Symbol Name</param>
		/// <param name="a_sNewComment">New Symbol Comment</param>
		/// <param name="a_sNewAllocationNumber">Symbol Address</param>
		/// <param name="a_bySortType">Not Currently Used</param>
		/// <returns>Newly Added Symbol ID</returns>
		public int AddNewSymbol(int a_symbolTableID, string a_sNewSymbol, string a_sNewComment, string a_sNewAllocationNumber, bool a_bIsUsed, byte a_bySortType, EnumOperandFieldType operandFieldType)
		{
			// Always the default table (-1), as in the other methods.
			a_symbolTableID = -1;
			// Looks up by allocation number (address), not by name, so two tags cannot share one
			// address here.
			ISymbol l_symbolFound = GetSymbolTable(a_symbolTableID).Find(a_sNewAllocationNumber.ToString());
			// An address already in the table leaves it untouched; the new name, comment and used
			// flag are ignored.
			if (l_symbolFound == null)
			{
				Symbol l_symbol = new Symbol(a_sNewSymbol.ToString(), a_sNewComment, a_sNewAllocationNumber.ToString(), a_bIsUsed);
				l_symbol.SetSymbolType(operandFieldType);
				this.AddSymbol(a_symbolTableID, l_symbol);
				l_symbolFound = l_symbol;
			}

			// Returns the ID of either the newly added symbol or the one already holding that
			// address.
			return l_symbolFound.GetSymbolId();
		}


		/// <summary> Sets an symbol to isUsed or notUsed(this is for the intelligent tagasignment) 
		/// the param isUsed indicates wether the symbol is used or not</summary> 
		public void SetSymbolIsUsed(int symbolTableID, string TagName, bool isUsed)
		{
			symbolTableID = -1;
				
			for (int i = 0; i < listSymbolTable.Count; i++)
			{
				if (((ISymbolTable)listSymbolTable[i]).SymbolTableID == symbolTableID)
				{	
					((ISymbolTable)listSymbolTable[i]).SetIsUsed(TagName, isUsed);
				}
			}
		}

		/// <summary> deletes an symboltable </summary>
		public void DeleteSymbolTable(int symbolTableID)
		{
			symbolTableID = -1;

			for (int i = 0; i < listSymbolTable.Count; i++)
			{
				if (((ISymbolTable)listSymbolTable[i]).SymbolTableID == symbolTableID)
				{
					listSymbolTable.RemoveAt(i--);
				}
			}
		}

		/// <summary> deletes an symbol in the specified symboltable </summary>
		public void DeleteSymbol(int symbolTableID, string TagName)
		{
			symbolTableID = -1;

			for (int i = 0; i < listSymbolTable.Count; i++)
			{
				if (((ISymbolTable)listSymbolTable[i]).SymbolTableID == symbolTableID)
				{
					((ISymbolTable)listSymbolTable[i]).Delete(TagName);
				}
			}
		}

		/// <summary> sets the comment of the specified symbol in the symboltable </summary>
		public void SetComment(int symbolTableID, string TagName, string Comment)
		{
			symbolTableID = -1;
			ISymbolTable st = GetSymbolTable(symbolTableID);
			ISymbol s = st.Find(TagName);

			if (st == null || s == null)
			{
				throw new NullReferenceException();
			}

			s.SetComment(Comment);
		}
		
		/// <summary> get the id of an symbol with the specified name </summary>
		public int GetSymbolID(int symbolTableID, string TagName)
		{
			symbolTableID = -1;
			ISymbol s = null;

			for (int i = 0; i < listSymbolTable.Count; i++)
			{
				if (((ISymbolTable)listSymbolTable[i]).SymbolTableID == symbolTableID)
				{
					s = ((ISymbolTable)listSymbolTable[i]).GetSymbol(TagName);
					if (s != null)
					{
						return s.GetSymbolId();
					}
				}
			}

			// -1 means no symbol with that name was found in any table with ID -1.
			return -1;
		}

		/// <summary>
		/// Tag name and comment of each argument of a user-defined macro: argument n (from 1) is the
		/// device "An" of the macro's symbol table. An argument without a symbol gets empty texts.
		/// </summary>
		public static void GetUmacroTAGsAndCommentsFromSymbol(ITagProvider tagManager, int internalMacroNo, int argumentNum,
			out string[] argumentTag, out string[] argumentComment)
		{
			argumentTag = new string[argumentNum];
			argumentComment = new string[argumentNum];
			ISymbolTable symbolTable = tagManager.GetSymbolTable(internalMacroNo);
			for (int index = 0; index < argumentNum; index++)
			{
				ISymbol symbol = symbolTable == null ? null : symbolTable.GetSymbolFromAllocationNumber(String.Format("A{0}", index + 1));
				argumentTag[index] = symbol == null ? string.Empty : symbol.GetTagName();
				argumentComment[index] = symbol == null ? string.Empty : symbol.GetComment();
			}
		}
	}
}
