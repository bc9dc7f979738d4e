/*
 * Collects IMnemonic objects in the order they are added and sums their MachineCodeBytes. The
 * overloads taking an IRungElement pass this list to the element's AppendMnemonic or
 * AppendMnemonicEx and do nothing when the element is null. The string overload builds a Mnemonic
 * at the last entry's Location.
 */
using System;
using WindLDR.Globals.Objects;
using WindLDR.CommonInterfaces.RungManagement;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.DataClasses
{
	[Serializable]
	public class MnemonicList : IMnemonicList
	{
		System.Collections.ArrayList m_arrlstMnemonicList;

		public MnemonicList()
		{
			m_arrlstMnemonicList = new System.Collections.ArrayList();
		}
		public void AddMnemonic(IMnemonic a_Mnemonic)
		{
			m_arrlstMnemonicList.Add(a_Mnemonic);
		}

		public void AddMnemonic(IRungElement a_RungElement, string a_sLODInstruction)
		{
			if (a_RungElement != null)
				a_RungElement.AppendMnemonic(this, a_sLODInstruction);
		}
        
        /// <summary>
        /// ArrayList.RemoveRange throws when index or count fall outside the list.
        /// </summary>
        public void RemoveMnemonicAtRange(int index, int count)
        {
            m_arrlstMnemonicList.RemoveRange(index, count);
        }
        
        public void AddMnemonic(IRungElement a_RungElement, string a_sLODInstruction, ISymbolTable iSymbolTable, int nRestoration)
		{
            if (a_RungElement != null)
                a_RungElement.AppendMnemonicEx(this, a_sLODInstruction, iSymbolTable, nRestoration);
		}

		/// <summary>
		/// The new Mnemonic takes the Location of the last entry, or (0, 0) when the list is empty.
		/// </summary>
		public void AddMnemonic(string a_sLODInstruction)
		{
			Point lastPoint = new Point(0, 0);

			if (m_arrlstMnemonicList.Count > 0)
				lastPoint = ((IMnemonic)m_arrlstMnemonicList[m_arrlstMnemonicList.Count - 1]).Location;

			this.m_arrlstMnemonicList.Add(new Mnemonic(lastPoint, a_sLODInstruction));
		}

		/// <summary>
		/// An index at or past the count returns null.
		/// </summary>
		public IMnemonic GetMnemonic(int a_iIndex)
		{
			if (a_iIndex < m_arrlstMnemonicList.Count)
				return (IMnemonic)m_arrlstMnemonicList[a_iIndex];
			else
				return null;
		}

		/// <summary>
		/// Function calculates and returns the total number of machine code bytes for all
		/// of the mnemonics contained in the m_arrlstMnemonicList ArrayList.
		/// </summary>
		/// <returns>The number of machine code bytes</returns>
		public long GetTotalBytesOfMachineCode()
		{
			// An empty list gives 0; the running total is kept as a long.
			long totMachineCodeBytes = 0;
			for (int i = 0; i < m_arrlstMnemonicList.Count; i++)
			{
				IMnemonic mnemonic = (IMnemonic)m_arrlstMnemonicList[i];
				totMachineCodeBytes += mnemonic.MachineCodeBytes;
			}

			return totMachineCodeBytes;
		}

		public int GetMnemonicCount()
		{
			return m_arrlstMnemonicList.Count;
		}

		public void ClearMnemonicList()
		{
			m_arrlstMnemonicList.Clear();
		}
	}
}
