/*
 * Creates line-chart components whose size and colors come from the flange part of a complex
 * representation. Both position-based constructors go through InitialComponent, which creates a
 * LineChartCDC and stores the flange representation ID as both image IDs. It also sizes the
 * component from the flange bounding box, offset by the start location, and copies the flange and
 * off colors. The drag-and-drop overload then overwrites the image IDs and picture data from the
 * drop, while the entity-ID-only constructor looks up the default representation and records only
 * its flange ID.
 */
using System;
using WindOINV3.Common.CDC;
using WindOINV3.Common.CommonMemberClasses;
using WindOINV3.RepManager.RepresentationClasses;
using System.Drawing;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.CDC;
using WindOINV3.ProjectDB;
using WindOINV3.RepManager;
using static WindOINV3.CDC.PartDataCDC;

namespace WindOINV3.Data.DataObjects.ShapeComponents
{
	/// <summary>
	/// Description: This class is used to hold LineChart Component info
	/// </summary>
	[Serializable]
	public class LineChartComponent : CompositShapeComponent
	{
		/// <summary>
		/// Flange representation ID; within this class, only InitializeCompositCDC and the copy
		/// constructor set it.
		/// </summary>
		int flangeID;
		public int FlangeID
		{
			get
			{
				return flangeID;
			}
			set
			{
				flangeID = value;
			}
		}

		#region "Constructors"
		public LineChartComponent(int entityID, int flangeRepId, Point startLocation, string compType, Representation rep)
		{
			InitialComponent(entityID, flangeRepId, startLocation, compType, rep);
		}

		/// <summary>
		/// Drag-and-drop constructor: after the common setup, the selected representation ID
		/// replaces the flange ID as both image IDs and the drop's picture paths and appearance
		/// style are copied; the CDC is marked initialized last.
		/// </summary>
		public LineChartComponent(int entityID, int flangeRepId, Point startLocation, string compType, Representation rep, DragDropCDC dragDropCDC)
		{
			InitialComponent(entityID, flangeRepId, startLocation, compType, rep, true);

			this.partDataCDC.ImageType = dragDropCDC.ImageType;
			this.partDataCDC.OffPicturePath = dragDropCDC.OffPicturePath;
			this.partDataCDC.OnPicturePath = dragDropCDC.OnPicturePath;
			this.partDataCDC.OffPictureLibPath = dragDropCDC.LibraryPath;
			this.partDataCDC.OnPictureLibPath = dragDropCDC.LibraryPath;
			this.partDataCDC.CurrentAppearanceStyle = dragDropCDC.CurrentAppearanceStyle;
			this.partDataCDC.OFFImageID = (ushort)dragDropCDC.SelRepID;
			this.partDataCDC.ONImageID = (ushort)dragDropCDC.SelRepID;
			this.partDataCDC.IsInitialized = true;
		}

		private void InitialComponent(int entityID, int flangeRepId, Point startLocation, string compType, Representation rep, Boolean isDragDropObject = false)
		{
			this.ComponentType = compType;
			this.partDataCDC = new LineChartCDC();

			this.partDataCDC.ONImageID = (ushort)flangeRepId;

			this.partDataCDC.OFFImageID = (ushort)flangeRepId;

			this.partDataCDC.IsGroupComponent = true;
			SetCommonProperties(entityID);

			int minx = 0, miny = 0, maxx = 0, maxy = 0;
			(rep as ComplexRepresentation).FlangeRepresentation.GetBoundingRect(out minx, out miny, out maxx, out maxy);
			this.StartPoint = new Point(startLocation.X + minx, startLocation.Y + miny);
			this.EndPoint = new Point(startLocation.X + maxx, startLocation.Y + maxy);

			// Bounds are inclusive, hence the +1: a flange box from 0 to 99 gives a width of 100.
			this.Width = this.EndPoint.X - this.StartPoint.X + 1;
			this.Height = this.EndPoint.Y - this.StartPoint.Y + 1;

			partDataCDC.ptStart = new Point(startLocation.X + minx, startLocation.Y + miny);
			partDataCDC.ptEnd = new Point(startLocation.X + maxx, startLocation.Y + maxy);

			// The flange colors feed the off/flange set, and the representation's off colors feed
			// the on/switch set.
			this.partDataCDC.OffOrFlangeForeColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal
				(rep.FlangeColor.m_tplOffColor.m_ForeGround.ToString());
			this.partDataCDC.OffOrFlangeBackColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal
				(rep.FlangeColor.m_tplOffColor.m_BackGround.ToString());
			this.partDataCDC.OffOrFlangePattern = RepresentationManager.Default.GetPatternEnumFromPatternID
				(rep.FlangeColor.m_tplOffColor.m_Pattern);
			this.partDataCDC.OnOrSwitchForeColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal
				(rep.OffColor.m_tplOffColor.m_ForeGround.ToString());
			this.partDataCDC.OnOrSwitchBackColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal
				(rep.OffColor.m_tplOffColor.m_BackGround.ToString());
			this.partDataCDC.OnOrSwitchPattern = RepresentationManager.Default.GetPatternEnumFromPatternID
				(rep.OffColor.m_tplOffColor.m_Pattern);

			// Only drag-and-drop charts get white ticks, tick numbers and labels on the X axis and
			// on every Y scale. They also get a date font type chosen by whether the current OI
			// type has outline fonts enabled.
			if (isDragDropObject)
			{
				var lineChartCDC = (LineChartCDC)this.partDataCDC;
				lineChartCDC.AxisData.XAxisData.XScalePageStr.TickColor = Color.White;
				lineChartCDC.AxisData.XAxisData.XScalePageStr.LabelColor = Color.White;
				lineChartCDC.DateAndTimeDataInfoCDC.DateFontType = (byte)(Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled() ? DisplayOrOutlineTextDate.OUTLINE : DisplayOrOutlineTextDate.DISPLAY);
				foreach (var item in lineChartCDC.AxisData.YAxisData.LstYScaleData)
				{
					item.YScalePageStr.TickColor = Color.White;
					item.YScalePageStr.TickNumberColor = Color.White;
					item.YScalePageStr.LabelColor = Color.White;
				}
			}
		}

		// CompositLineChartComponent
		public LineChartComponent(int EntityId, string componentTypeParam)
		{
			InitializeCompositCDC();
			RepresentationManager.Default.SetDefaultRepresentation(this.partDataCDC as PartLabelCDC);
			this.ComponentType = componentTypeParam;
			this.SetCommonProperties(EntityId);
		}

		/// <summary>
		/// Description: This method is used to Initilize the componet by setting Flange Represntation to it
		/// </summary>
		private void InitializeCompositCDC()
		{
			this.partDataCDC = new LineChartCDC();

			RepresentationManager.Default.SetPartCurrentName(eEntityType.E_LINECHART);
			// Uses the fixed default representation ID 4 under the line-chart part name; only its
			// flange ID is kept, and no bounds or colors are applied here.
			int repId = 4;
			Representation swRep = RepresentationManager.Default.GetDefaultRepresentation(repId);
			this.FlangeID = (swRep as ComplexRepresentation).FlangeRepresentation.Id;

		}
		#endregion

		public override object Clone()
		{
			return new LineChartComponent(this);
		}

		/// <summary>
		/// Copy constructor: the base copies first, then a new LineChartCDC is built from the
		/// source's CDC and the flange ID is copied.
		/// </summary>
		public LineChartComponent(LineChartComponent obj) : base(obj)
		{
			this.partDataCDC = new LineChartCDC(obj.partDataCDC as LineChartCDC);
			FlangeID = obj.FlangeID;
		}
	}
}
