/*
 * Groups a part's on-state and off-state image lists with its image names, image size, and on and
 * off image paths.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WindOINV3.CDC
{
	public struct PartObjectOnOffImageData
	{
		public ImageList m_ImageListOfOnState;

		public ImageList m_ImageListOfOffState;

		public List<string> m_StrListImageNames;

		public Size m_ImageSize;

		public List<string> m_StrListOffImagePaths;

		public List<string> m_StrListOnImagePaths;

		/// <summary>
		/// A default struct would leave the lists null, so this constructor creates each one empty.
		/// </summary>
		public PartObjectOnOffImageData(bool flag)
		{
			m_ImageListOfOnState = new ImageList();
			m_ImageListOfOffState = new ImageList();
			m_StrListImageNames = new List<string>();
			m_ImageSize = new Size();
			m_StrListOffImagePaths = new List<string>();
			m_StrListOnImagePaths = new List<string>();
		}
	}
}
