/*
 * Holds a picture shape whose bitmap data lives in a PDBitmapCDC rather than in partDataCDC. The
 * entity-ID constructor ties the CDC's entity ID, type and name to the component, and cloning
 * copies both the CDC and the line pen.
 */
using System;
using System.Drawing;
using WindOINV3.CDC;
using WindOINV3.Common.CommonMemberClasses;

namespace WindOINV3.Data.DataObjects.ShapeComponents
{
	/// <summary>
	/// Description:This class is used to hold picture component info. 
	/// </summary>
	[Serializable]
	public class PictureComponent : ClosedShapeComponent
	{
		#region Constructors
		public PictureComponent() : base()
		{
		}

		private PDBitmapCDC tempPDBitmapCDC;
		public PDBitmapCDC PDBitmapCDC
		{
			get
			{
				return tempPDBitmapCDC;
			}
			set
			{
				tempPDBitmapCDC = value;
			}
		}

		/// <summary>
		/// The component name and the picture name both become "PICTURECOMPONENT" followed by the
		/// entity ID, so ID 3 gives "PICTURECOMPONENT3".
		/// </summary>
		public PictureComponent(int entityID)
		{
			if (PDBitmapCDC == null)
			{
				PDBitmapCDC = new PDBitmapCDC();
			}
			this.ComponentType = "PICTURECOMPONENT";

			this.EntityID = entityID;
			PDBitmapCDC.EntityID = entityID;
			PDBitmapCDC.EntityType = eEntityType.E_PICTURE;
			this.Name = "PICTURECOMPONENT" + entityID.ToString();
			PDBitmapCDC.PictureName = "PICTURECOMPONENT" + entityID.ToString();
		}
		#endregion
		public override object Clone()
		{
			// The pen is cloned so that the copy and the original do not share one Pen object.
			return new PictureComponent(this) { LinePen = this.LinePen.Clone() as Pen };
		}
		public PictureComponent(PictureComponent obj) : base(obj)
		{
			PDBitmapCDC = new PDBitmapCDC(obj.PDBitmapCDC);
		}

	}
}
