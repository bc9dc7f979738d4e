/*
 * Holds where a printed page breaks: the kind of section and one break line for each kind. Being a
 * struct, calling its methods on a copy, such as a property's value, changes only that copy.
 */
namespace WindLDR.ScreenEntityManager
{
	public struct PageBreak
	{
		#region Methods

		/// <summary>
		/// A default struct has every line at 0 until this runs.
		/// </summary>
		public void InitialisePageBreak()
		{
			this.PrintPageBreakType = PageBreakType.None;
			this.RungCommentBreakLine = 1;
			this.LadderLineBreakLine = 1;
			this.mnemonicsBreakLine = 1;
		}

		public void SetPageBreakLine(int lineNo)
		{
			switch (PrintPageBreakType)
			{
				case PageBreakType.RungComment:
					RungCommentBreakLine = lineNo;
					LadderLineBreakLine = 1;
					MnemonicsBreakLine = 1;
					break;
				case PageBreakType.LadderLine:
					RungCommentBreakLine = 1;
					LadderLineBreakLine = lineNo;
					MnemonicsBreakLine = 1;
					break;
				case PageBreakType.Mnemonics:
					RungCommentBreakLine = 1;
					LadderLineBreakLine = 1;
					MnemonicsBreakLine = lineNo;
					break;
				default:
					RungCommentBreakLine = 1;
					LadderLineBreakLine = 1;
					MnemonicsBreakLine = 1;
					break;
			}
		}

		#endregion	// Methods

		private PageBreakType printPageBreakType;
		public PageBreakType PrintPageBreakType
		{
			get { return printPageBreakType; }
			set { printPageBreakType = value; }
		}
		private int rungCommentBreakLine;
		public int RungCommentBreakLine
		{
			get { return rungCommentBreakLine; }
			set { rungCommentBreakLine = value; }
		}
		private int ladderLineBreakLine;
		public int LadderLineBreakLine
		{
			get { return ladderLineBreakLine; }
			set { ladderLineBreakLine = value; }
		}
		private int mnemonicsBreakLine;
		public int MnemonicsBreakLine
		{
			get { return mnemonicsBreakLine; }
			set { mnemonicsBreakLine = value; }
		}
	}
}
