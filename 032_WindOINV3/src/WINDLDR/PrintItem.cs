/*
 * Records where one printed page begins and ends: the program, plus a rung index, PRINT_INFO kind
 * and line index for each boundary, along with a column offset and ladder height that are set on
 * their own. SetPageStartInfo fills the start, SetPageEndInfo fills the end, and Clone copies
 * every field.
 */
using System;

namespace WINDLDR
{
	//---------------------------------------------------------------*
	// 프린트 정보
	//---------------------------------------------------------------*
	internal class PrintItem
	{
		/// <summary>
		/// Starts at -1 and only SetPageStartInfo changes it, so -1 means no start has been
		/// recorded yet.
		/// </summary>
		private Int32			programID;

		private Int32			startRungIndex;
		private Int32			endRungIndex;

		private Int32			startLine;
		private Int32			endLine;

		private PRINT_INFO		startKindOfDataType;
		private PRINT_INFO		endKindOfDataType;

		private Int32			startColumn;
		private Int32			ladderHeight;

		public PrintItem()
		{
			this.programID				= -1;
			this.startRungIndex			= 0;
			this.startKindOfDataType	= PRINT_INFO.RUNGCOMMENT;
			this.startLine				= 0;
			this.endRungIndex			= 0;
			this.endKindOfDataType		= PRINT_INFO.RUNGCOMMENT;
			this.endLine				= 0;
			this.startColumn			= 0;
			this.ladderHeight			= 0;
		}

		/// <summary>
		/// Leaves the end fields, StartColumn and LadderHeight unchanged, so SetPageEndInfo must
		/// follow to close the page.
		/// </summary>
		public void SetPageStartInfo(Int32 CurrentProgramID, Int32 startIndex, PRINT_INFO kindOfData, Int32 lineIndex)
		{
			this.programID				= CurrentProgramID;
			this.startRungIndex			= startIndex;
			this.startKindOfDataType	= kindOfData;
			this.startLine				= lineIndex;
		}

		/// <summary>
		/// Leaves programID alone, so the end belongs to the program given to SetPageStartInfo.
		/// </summary>
		public void SetPageEndInfo(Int32 endIndex, PRINT_INFO kindOfData, Int32 lineIndex)
		{
			this.endRungIndex		= endIndex;
			this.endKindOfDataType	= kindOfData;
			this.endLine			= lineIndex;
		}

		public PrintItem Clone()
		{
			// All nine fields are value types, so later Set calls on either instance do not affect
			// the other.
			PrintItem item = new PrintItem();

			item.endKindOfDataType	= this.endKindOfDataType;
			item.endLine			= this.endLine;
			item.endRungIndex		= this.endRungIndex;

			item.ladderHeight		= this.ladderHeight;
			item.startColumn		= this.startColumn;
			item.startKindOfDataType= this.startKindOfDataType;
			item.startLine			= this.startLine;
			item.startRungIndex		= this.startRungIndex;

			item.programID			= this.programID;

			return item;
		}

		public Int32 ProgramID
		{
			get
			{
				return this.programID;
			}
		}

		public Int32 GetStartRungIndex
		{
			get
			{
				return this.startRungIndex;
			}
		}

		public Int32 GetEndRungIndex
		{
			get
			{
				return this.endRungIndex;
			}
		}

		/// <summary>
		/// Neither Set method touches StartColumn or LadderHeight, so callers assign them directly.
		/// </summary>
		public Int32 StartColumn
		{
			get
			{
				return this.startColumn;
			}

			set
			{
				this.startColumn = value;
			}
		}

		public Int32 LadderHeight
		{
			get
			{
				return this.ladderHeight;
			}

			set
			{
				this.ladderHeight = value;
			}
		}

		public PRINT_INFO GetStartDataType
		{
			get
			{
				return this.startKindOfDataType;
			}
		}

		public PRINT_INFO GetEndDataType
		{
			get
			{
				return this.endKindOfDataType;
			}
		}

		public Int32 GetEndLine
		{
			get
			{
				return this.endLine;
			}
		}

		public Int32 GetStartLine
		{
			get
			{
				return this.startLine;
			}
		}
	}
}
