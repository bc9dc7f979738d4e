/*
 * Keeps a list of integers in ascending order by re-sorting after every addition; duplicates are
 * allowed, and asking for a position at or past the end returns -1.
 */
using System;
using System.Collections;
using WindLDR.CommonInterfaces.LadderCompiler;

namespace WindLDR.DataClasses
{
	[Serializable]
	public class IndexList : IIndexList
	{
		ArrayList m_arrlstIndexList = new ArrayList();

		public IndexList()
		{
		}

		public IndexList(int index)
		{
			AddIndex(index);
		}

		#region Public Methods
		
		/// <summary>
		/// Sorting after each add means position 0 holds the smallest value, at the cost of a full
		/// sort per call.
		/// </summary>
		public void AddIndex(int index)
		{
			m_arrlstIndexList.Add(index);
			m_arrlstIndexList.Sort();
		}

		public int GetIndexCount()
		{
			return m_arrlstIndexList.Count;
		}

		/// <summary>
		/// Get Index by passing a zero-based counter.
		/// </summary>
		/// <param name="indexNumber">Index of the Index Stored</param>
		/// <returns></returns>
		public int GetIndex(int indexNumber)
		{
			// An indexNumber at or past the count gives -1, which callers can't tell apart from a
			// stored -1.
			if (m_arrlstIndexList.Count > 0 && indexNumber < m_arrlstIndexList.Count)
			{
				return (int) m_arrlstIndexList[indexNumber];
			}
			
			return -1;
		}

		public bool HasMember(int index)
		{
			for (int i = 0; i<m_arrlstIndexList.Count ; i++ )
			{
				if ((int) m_arrlstIndexList[i] == index)
					return true;
			}
			return false;
		}

		public void ClearIndexList()
		{
			m_arrlstIndexList.Clear();
		}

		/// <summary>
		/// Copies by re-adding each value in sorted order, so the clone has its own ArrayList and
		/// later changes to either list don't affect the other.
		/// </summary>
		public IIndexList Clone()
		{
			IIndexList cloneIndexList = new IndexList();
			for (int i=0; i<m_arrlstIndexList.Count; i++)
				cloneIndexList.AddIndex(GetIndex(i));

			return cloneIndexList;
		}
		#endregion Public Methods
	}
}
