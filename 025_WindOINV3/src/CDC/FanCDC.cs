using System;
using System.Drawing;

namespace WindOINV3.CDC
{
    /// <summary>
    /// Fan class, which stores Fan component Details
    /// </summary> 
    public class FanCDC : EllipseCDC, ICloneable
    {
        #region private variables

        /// <summary>
        /// store the value of control 1 point (start point)
        /// </summary>
        private Point m_ptControl1;

        /// <summary>
        /// store the value of control 2 point (end point)
        /// </summary>
        private Point m_ptControl2;

        #endregion private variables

        #region Properties
        
        /// <summary>
        /// Gets or sets Control 1 Point
        /// </summary>
        public Point Control1Point
        {
            get { return m_ptControl1; }
            set { m_ptControl1 = value; }
        }

        /// <summary>
        /// Gets or sets Control 2 Point
        /// </summary>
        public Point Control2Point
        {
            get { return m_ptControl2; }
            set { m_ptControl2 = value; }
        }

        #endregion

        #region constructor
        /// <summary>
        /// Initialise the Fan class values with defualt values
        /// </summary>
        public FanCDC()
            : base()
        {
            // Both control points start at the origin (0, 0).
            m_ptControl1 = new Point(0, 0);
            m_ptControl2 = new Point(0, 0);
        }

        /// <summary>
        /// Copy Constructor - accepts FanCDC structure as parameter and
        /// copies the parameter Fan values to the instance Fan values
        /// </summary>
        /// <param name="fanCDC">Fan Structure</param>
        public FanCDC(FanCDC fanCDC)
            : base(fanCDC)
        {
            // fanCDC must not be null. It is read without a check, so null throws
            // NullReferenceException here. Point is a struct, so the copy gets its own
            // coordinates.
            this.m_ptControl1 = fanCDC.Control1Point;
            this.m_ptControl2 = fanCDC.Control2Point;
        }

        /// <summary>
        /// Copies the current Fan object values and returns the copied object to the called function
        /// </summary>
        /// <returns>copied Fan object</returns>
        public override object Clone()
        {
            // Moving a control point on the clone does not move it on this object.
            return new FanCDC(this);
        }
        #endregion constructor
    }
}
