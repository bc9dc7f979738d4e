using WindLDR.CommonInterfaces.LadderCompiler;

namespace WindLDR.LadderCompiler
{
	/// <summary>
	/// Class to hold a record of item onbranch stack
	/// It is not accessed outside LadderCompiler class
	/// </summary>
	internal class StackRecord
	{
		/// <summary>
		/// Counts every record created in the process. The count is static, never reset, and never
		/// read here.
		/// </summary>
		private static uint count = 0;

		/// <summary>
		/// Creates a new record with given index
		/// </summary>
		public StackRecord(IIndexList indexList, uint index)
		{
			StackRecord.count++;

			this.indexList = indexList;
			this.index = index;
		}

		/// <summary>
		/// Gets or sets index list.
		/// </summary>
		public IIndexList IndexList
		{
			get{ return this.indexList;}
			// The cast does nothing, because value is already an IIndexList.
			set{ this.indexList = (IIndexList)value;}
		}

		/// <summary>
		/// Gets index.
		/// </summary>
		public int GetIndex()
		{
			// The index is stored as uint. Values above int.MaxValue turn negative in this cast.
			return (int)this.index;
		}

		private uint index;
		private IIndexList indexList;
	}
}
