/*
 * Holds a part-library representation: its OI type, representation and library numbers, size,
 * label, reference count and entity type. It also keeps separate OFF and ON lists of entity types
 * and drawing objects. The default constructor gives every list a new empty instance. The copy
 * constructor builds new lists and fills the layer lists with the result of each drawing object's
 * own Clone, and Clone returns such a copy.
 */
using System;
using System.Collections.Generic;

namespace WindOINV3.CDC
{
    public class PartLibraryCDC : System.ICloneable
	{
		/// <summary>
		/// The initializer yields the enum's zero value, which both constructors then overwrite.
		/// </summary>
		private eOIType m_eOIType = new eOIType();
		private int m_dwRepresentationID = 0;
		private byte m_byOffLibraryNo = 0;
		private byte m_byOnLibraryNo = 0;
		private short m_nWidth = 0;
		private short m_nHeight = 0;
		private string m_sLibraryLabel;
		/// <summary>
		/// Only stored and copied here; nothing in this class changes it.
		/// </summary>
		private int m_iRepresentationRefCount = 0;
		private eEntityType m_eEntityType;
		List<eEntityType> m_OffEntityTypeArray;
		List<eEntityType> m_OnEntityTypeArray;
		List<DrawObjectCDC> m_OffLayerDataArray;
		List<DrawObjectCDC> m_OnLayerDataArray;

		#region GET_SET_PROPERTY

		public eOIType OIType
		{
			get { return m_eOIType; }
			set { m_eOIType = value; }
		}
		public int RepresentationID
		{
			get { return m_dwRepresentationID; }
			set { m_dwRepresentationID = value; }
		}
		public byte OffLibraryNo
		{
			get { return m_byOffLibraryNo; }
			set { m_byOffLibraryNo = value; }
		}
		public byte OnLibraryNo
		{
			get { return m_byOnLibraryNo; }
			set { m_byOnLibraryNo = value; }
		}
		public short Width
		{
			get { return m_nWidth; }
			set { m_nWidth = value; }
		}
		public short Height
		{
			get { return m_nHeight; }
			set { m_nHeight = value; }
		}
		public string LibraryLabel
		{
			get { return m_sLibraryLabel; }
			set { m_sLibraryLabel = value; }
		}
		public int RepresentationRefCount
		{
			get { return m_iRepresentationRefCount; }
			set { m_iRepresentationRefCount = value; }
		}
		public eEntityType EntityType
		{
			get { return m_eEntityType; }
			set { m_eEntityType = value; }
		}
		public List<eEntityType> OffEntityTypeArray
		{
			get { return m_OffEntityTypeArray; }
			set { m_OffEntityTypeArray = value; }
		}
		public List<eEntityType> OnEntityTypeArray
		{
			get { return m_OnEntityTypeArray; }
			set { m_OnEntityTypeArray = value; }
		}
		public List<DrawObjectCDC> OffLayerDataArray
		{
			get { return m_OffLayerDataArray; }
			set { m_OffLayerDataArray = value; }
		}
		public List<DrawObjectCDC> OnLayerDataArray
		{
			get { return m_OnLayerDataArray; }
			set { m_OnLayerDataArray = value; }
		}

		#endregion GET_SET_PROPERTY
		public PartLibraryCDC()
		{
			m_dwRepresentationID = 0;
			m_byOffLibraryNo = 0;
			m_byOnLibraryNo = 0;
			m_nWidth = 0;
			m_nHeight = 0;
			m_eOIType = eOIType.E_ANONYMOUS;
			m_sLibraryLabel = string.Empty;
			m_iRepresentationRefCount = 0;
			m_OffEntityTypeArray = new List<eEntityType>();
			m_OnEntityTypeArray = new List<eEntityType>();
			m_OffLayerDataArray = new List<DrawObjectCDC>();
			m_OnLayerDataArray = new List<DrawObjectCDC>();
			m_eEntityType = eEntityType.E_INVALID_ENTITY;
		}
		/// <summary>
		/// The entity type lists are copied into new lists only when the source has them; a null
		/// source list leaves the matching field null, since these fields have no initializer. The
		/// layer lists are always created, so a null source layer list becomes an empty one.
		/// </summary>
		public PartLibraryCDC(PartLibraryCDC partLibraryCDC)
		{

			this.m_dwRepresentationID = partLibraryCDC.RepresentationID;
			this.m_byOffLibraryNo = partLibraryCDC.OffLibraryNo;
			this.m_byOnLibraryNo = partLibraryCDC.OnLibraryNo;
			this.m_nWidth = partLibraryCDC.Width;
			this.m_nHeight = partLibraryCDC.Height;
			this.m_eOIType = partLibraryCDC.OIType;
			this.m_sLibraryLabel = partLibraryCDC.LibraryLabel;
			this.m_iRepresentationRefCount = partLibraryCDC.RepresentationRefCount;
            if(partLibraryCDC.OffEntityTypeArray!= null)
            {
				m_OffEntityTypeArray = new List<eEntityType>(partLibraryCDC.OffEntityTypeArray);
			}
            if (partLibraryCDC.OnEntityTypeArray != null)
            {
                m_OnEntityTypeArray = new List<eEntityType>(partLibraryCDC.OnEntityTypeArray);
            }
            m_OffLayerDataArray = new List<DrawObjectCDC>();
			if(partLibraryCDC.m_OffLayerDataArray != null)
            {
				// Each element is cloned, so the new list holds Clone results rather than the
				// source's objects; a null element would throw a NullReferenceException.
				foreach (var DrawObj in partLibraryCDC.m_OffLayerDataArray)
				{
					m_OffLayerDataArray.Add((DrawObjectCDC)DrawObj.Clone());
				}
			}
			m_OnLayerDataArray = new List<DrawObjectCDC>();
			if (partLibraryCDC.m_OnLayerDataArray != null)
			{
				foreach (var DrawObj in partLibraryCDC.m_OnLayerDataArray)
				{
					m_OnLayerDataArray.Add((DrawObjectCDC)DrawObj.Clone());
				}
			}
			m_eEntityType = partLibraryCDC.EntityType;
		}
		public virtual Object Clone()
		{
			return new PartLibraryCDC(this);
		}
	}

}
