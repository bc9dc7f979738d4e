/*
 * Holds the settings of a view browser part: its part name, selected representation name, current
 * appearance style, background color, lists of appearance and picture-appearance style numbers,
 * and dictionaries that map a style number to its on/off image data. There are three ways to build
 * one. The first sets defaults with empty collections and a black background. The second copies
 * another view browser. The third converts a plain part label, whose own values go to the base
 * constructor while the view-browser fields take defaults. Clone goes through the copy
 * constructor, so cloning returns this derived type with fresh lists and dictionaries.
 */
using System.Collections.Generic;
using System.Drawing;

using GartaVan;
namespace WindOINV3.CDC
{
	/// <summary>
	/// Entity class for holding view browser CDC data
	/// </summary>
	public class ViewBrowserCDC : PartLabelCDC
	{
		#region
		private string m_sPartName;
		private string m_sSelRepName;
		/// <summary>
		/// Holds style numbers; the copy constructor duplicates it into a new list, so edits to the
		/// clone's list do not touch the source.
		/// </summary>
		private List<int> m_wAppearnceStyleList;
		private List<int> m_wPictureAppearnceStyleList;
		private int m_wCurrentAppearanceStyleVB;
		private Color m_clrBackGroundColor;
		private Dictionary<int, PartObjectOnOffImageData> m_AppearenceStyleToImageData;
		private Dictionary<int, PartObjectOnOffImageData> m_PictureAppearnceStyleToPictureData;
		#endregion

		/// <summary>
		/// Gets sets PartName
		/// </summary>
		public string PartName
		{
			get { return m_sPartName; }
			set { m_sPartName = value; }
		}
		/// <summary>
		/// Gets sets SelectedRepresentationName
		/// </summary>
		public string SelectedRepresentationName
		{
			get { return m_sSelRepName; }
			set { m_sSelRepName = value; }
		}
		/// <summary>
		/// Gets sets AppearnceStyleList
		/// </summary>
		public List<int> AppearnceStyleList
		{
			get { return m_wAppearnceStyleList; }
			set { m_wAppearnceStyleList = value; }
		}
		/// <summary>
		/// Gets sets CurrentAppearanceStyleVB
		/// </summary>
		public int CurrentAppearanceStyleVB
		{
			get { return m_wCurrentAppearanceStyleVB; }
			set { m_wCurrentAppearanceStyleVB = value; }
		}
		/// <summary>
		/// Gets sets BackGroundColor
		/// </summary>
		public Color BackGroundColor
		{
			get { return m_clrBackGroundColor; }
			set { m_clrBackGroundColor = value; }
		}
		/// <summary>
		/// Gets sets AppearenceStyleToImageData
		/// </summary>
		public Dictionary<int, PartObjectOnOffImageData> AppearenceStyleToImageData
		{
			set { m_AppearenceStyleToImageData = value; }
			get { return m_AppearenceStyleToImageData; }
		}

		public List<int> PictureAppearnceStyleList
		{
			set { m_wPictureAppearnceStyleList = value; }
			get { return m_wPictureAppearnceStyleList; }
		}
		public Dictionary<int, PartObjectOnOffImageData> PictureAppearnceStyleToPictureData
		{
			set { m_PictureAppearnceStyleToPictureData = value; }
			get { return m_PictureAppearnceStyleToPictureData; }
		}

		/// <summary>
		/// Defualt Constructor
		/// </summary>
		public ViewBrowserCDC()
		{
			//Set Default value
			m_sPartName = string.Empty;
			m_sSelRepName = string.Empty;
			m_wAppearnceStyleList = new List<int>();
			m_wCurrentAppearanceStyleVB = 0;
			// Black is the starting background in both the default and the label-conversion
			// constructors.
			m_clrBackGroundColor = Color.Black;
		        m_AppearenceStyleToImageData = new Dictionary<int, PartObjectOnOffImageData>();
			m_PictureAppearnceStyleToPictureData = new Dictionary<int, PartObjectOnOffImageData>();
			m_wPictureAppearnceStyleList=new List<int>();
		}

		/// <summary>
		/// To Create a copy of the view browser
		/// </summary>
		/// <param name="viewBrowserCDC"></param>
		public ViewBrowserCDC(ViewBrowserCDC viewBrowserCDC)
			: base(viewBrowserCDC)
		{
			//Copy Values
			m_sPartName = viewBrowserCDC.PartName;
			m_sSelRepName = viewBrowserCDC.SelectedRepresentationName;
			// When the source list is null, this field stays null too, because no default is
			// assigned on that branch; the same holds for the other three guarded copies below.
			if (viewBrowserCDC.AppearnceStyleList != null)
				m_wAppearnceStyleList = new List<int>(viewBrowserCDC.AppearnceStyleList);
			m_wCurrentAppearanceStyleVB = viewBrowserCDC.CurrentAppearanceStyleVB;
			m_clrBackGroundColor = viewBrowserCDC.BackGroundColor;
			// The dictionary itself is new, but each PartObjectOnOffImageData value is a struct
			// copied field by field. The clone and the source therefore share the same ImageList
			// and List<string> instances, so changing images through one shows in the other.
			if (viewBrowserCDC.AppearenceStyleToImageData != null)
				m_AppearenceStyleToImageData = new Dictionary<int, PartObjectOnOffImageData>(viewBrowserCDC.AppearenceStyleToImageData);
			if (viewBrowserCDC.PictureAppearnceStyleToPictureData != null)
				m_PictureAppearnceStyleToPictureData = new Dictionary<int, PartObjectOnOffImageData>(viewBrowserCDC.PictureAppearnceStyleToPictureData);
			if (viewBrowserCDC.PictureAppearnceStyleList != null)
				PictureAppearnceStyleList = new List<int>(viewBrowserCDC.PictureAppearnceStyleList);
		}

		/// <summary>
		/// To Create a view browser from a part label
		/// </summary>
		/// <param name="partImageCDC"></param>
		public ViewBrowserCDC(PartLabelCDC partImageCDC)
			: base(partImageCDC)
		{
			//Copy Values
			m_sPartName = string.Empty;
			m_sSelRepName = string.Empty;
			m_wAppearnceStyleList = new List<int>();
			m_wCurrentAppearanceStyleVB = 0;
			m_clrBackGroundColor = Color.Black;
		        m_AppearenceStyleToImageData = new Dictionary<int, PartObjectOnOffImageData>();
			m_PictureAppearnceStyleToPictureData = new Dictionary<int, PartObjectOnOffImageData>();
			// Apart from what the base constructor takes from the label, the switch count is the
			// only value copied in this body; every view-browser field starts at its default.
			NumberOfSwitches = partImageCDC.NumberOfSwitches;
			m_wPictureAppearnceStyleList=new List<int>();
		}

		/// <summary>
		/// Generic Clone Implementation
		/// </summary>
		/// <returns></returns>
		public override object Clone()
		{
			return new ViewBrowserCDC(this);
		}
	}
}
