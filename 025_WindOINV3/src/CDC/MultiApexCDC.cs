using System;
using System.Collections.Generic;
using System.Drawing;
using WindOINV3.Common;

namespace WindOINV3.CDC
{
    /// <summary>
    /// Contains all aspects Multiple Apex Objects
    /// under PartCDC
    /// </summary>
    public class MultiApexCDC : DrawObjectCDC, ICloneable
    {
        //**************************
        #region Member Variables
        #region 1. List of Points for Multiple Apex

        /// <summary>
        /// List has all the points
        /// for a multiple apex Object.
        /// </summary>
        List<Point> m_ptApexArray;

        /// <summary>
        /// The number of points in this list
        /// </summary>
        private UInt32 m_uiApexCount;

        /// <summary>
        /// new declaration to hold the handle direction
        /// </summary>
        private eActor m_eReshapeActor;
        #endregion 1
        #endregion Member Variables
        //**************************
        #region Handling Properties
        #region 1. ApexArray Handling

        /// <summary>
        /// Used to get or set the List holding the points
        /// of a mutiple apex object.
        /// </summary>
        public List<Point> ApexArray
        {
            get { return m_ptApexArray; }

            set { m_ptApexArray = value; }
        }
        #endregion 1

        #region 2. Apex Count Handling
        /// <summary>
        /// Used to get or set the number of points
        /// present in the ptApexArray member
        /// </summary>
        public UInt32 ApexCount
        {
            get { return m_uiApexCount; }

            set { m_uiApexCount = value; }
        }



        /// <summary>
        /// This property is to get and set the handle direction
        /// </summary>
        public eActor ReshapeActor
        {
            get { return m_eReshapeActor; }
            set { m_eReshapeActor = value; }
        }

        #endregion 2
        #endregion Handling Properties

        //**************************
        #region Constructor


        /// <summary>
        /// Initializes the ApexArray to an empty list and ApexCount with 0.
        /// </summary>
        public MultiApexCDC()
            :
            base()
        {
            // The count starts at 0 to match the new empty point list.
            this.m_uiApexCount = (uint)0;
            this.m_ptApexArray = new List<Point>();
            this.ReshapeActor = eActor.E_ACTOR_NORMAL;

        }

        /// <summary>
        /// Copy constructor to copy the details of MultiApexCDC object into
        /// the object.
        /// </summary>
        /// <param name="multiApexCDC">input ApexCDC object </param>
        public MultiApexCDC(MultiApexCDC multiApexCDC)
            :
            base(multiApexCDC)
        {
            this.m_uiApexCount = multiApexCDC.ApexCount;
            // If the source list is null, this copy gets no list either and its ApexArray stays
            // null.
            if (null != multiApexCDC.ApexArray)
            {
                // Points are value types, so this new list is fully independent of the source.
                this.m_ptApexArray = new List<Point>(multiApexCDC.ApexArray);
            }
            this.ReshapeActor = multiApexCDC.ReshapeActor;
        }
        #endregion Constructor
        //**************************
        #region ICloneable Members
        /// <summary>
        /// Creates a deeper copy of this object and returns back
        /// </summary>
        /// <returns>created clone of the object in original Form</returns>
        public override Object Clone()
        {
            return new MultiApexCDC(this);
        }
        #endregion
    }
}
