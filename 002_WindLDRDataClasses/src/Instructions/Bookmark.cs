/*
 * Defines a bookmark rung element that carries the bookmark coil type and an index kept within 0
 * to 256.
 */
using System;

using System.Drawing;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.Instructions
{
	/// <summary>
	/// Summary for Bookmark
	/// </summary>
	[System.Serializable]
	public class Bookmark : RungElement
	{
		private uint bookmarkIndex;   // 0 - 256

		// --------------- CONSTRUCTOR ---------------- //
		public Bookmark(Point startPosition)
			: base(startPosition)
		{
			this.coilType = (int)CoilTypes.Bookmark;
		}

		// --------- Get and Set Invariant(s) --------- //
		public uint BookmarkIndex
		{
			get { return bookmarkIndex; }
			set
			{
				// Out-of-range values are not rejected but stored as 0, so setting 300 leaves the
				// index at 0.
				if (value <= 0x0100)
					bookmarkIndex = value;
				else
					bookmarkIndex = 0;
			}
		}
	}

}
