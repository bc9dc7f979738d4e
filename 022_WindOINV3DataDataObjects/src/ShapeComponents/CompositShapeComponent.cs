 /*
  * Turns a part object into a container of child components kept in subComponentsList. Copying
  * clones each child, so the copy's children are independent of the original's. ChangeState first
  * updates this part and then hands the same bounds to every child. The location-based constructor
  * calls the virtual InitializeCompositCDC and then SetCommonProperties, which reads
  * partDataCDC.PartName, so the CDC must exist by then.
  */
 using System;
 using System.Collections.Generic;
 using System.Drawing;
 using WindOINV3.CDC;
 using WindOINV3.Common;

 namespace WindOINV3.Data.DataObjects.ShapeComponents
{
    [Serializable]
    public class CompositShapeComponent : PartObjectComponent
    {
        #region Member Variables

      /// <summary>
      /// The constructors assign a new list again, so each instance starts with its own empty list.
      /// </summary>
      public  List<IComponent> subComponentsList = new List<IComponent>();


        #endregion

        #region Constructors
        public CompositShapeComponent() : base()
        {
            subComponentsList = new List<IComponent>();
        }

        /// <summary>
        /// Each child must implement ICloneable, or the cast throws InvalidCastException; a null
        /// list in obj leaves the copy with an empty one.
        /// </summary>
        public CompositShapeComponent(CompositShapeComponent obj) : base(obj)
        {
            subComponentsList = new List<IComponent>();
            if (obj.subComponentsList != null)
            {
                foreach (IComponent subComp in obj.subComponentsList)
                {
                    subComponentsList.Add((IComponent)((ICloneable)subComp).Clone());
                }
            }
        }

       
        /// <summary>
        /// InitializeCompositCDC is virtual and empty here, so a subclass override creates the CDC
        /// that SetCommonProperties then reads.
        /// </summary>
        public CompositShapeComponent(int entityID, int childEntityID, string componentTypeParam, Point startLocation, Point endLocation)
        {
            InitializeCompositCDC(componentTypeParam, entityID, childEntityID, startLocation, endLocation);
            ComponentType = componentTypeParam;
            SetCommonProperties(entityID);
        }


        public CompositShapeComponent(string name, string type, Point[] polyPoints)
            : base(name, type)
        {

        }

        public virtual void InitializeCompositCDC(string componentTypeParam, int entityID, int childEntityID, Point startLocation, Point endLocation)
        {

        }
      
        /// <summary>
        /// Name becomes the CDC's part name with the entity ID appended, such as "Part" and 7
        /// giving "Part7", and is written back as PartName.
        /// </summary>
        protected void SetCommonProperties(int entityID)
        {
            EntityID = entityID;
            Name = partDataCDC.PartName + (entityID);
            partDataCDC.PartName = Name;
            partDataCDC.Image = eImage.E_OFF_IMAGE;
            partDataCDC.FontType = Helper.GetFontTypeWhenInitObject();
        }

        #endregion Constructors

        /// <summary>
        /// The same bounds go to every child, and each child must be a Component, or the cast
        /// throws.
        /// </summary>
        public override void ChangeState(Point topLeft, Point rightBottom)
        {
            base.ChangeState(topLeft, rightBottom);
            if (this != null)
            {
                foreach (IComponent comp in subComponentsList)
                {
                    ((Component)comp).ChangeState(topLeft, rightBottom);
                }
            }

        }

        /// <summary>
        /// Copies the children through the copy constructor, then gives the copy its own Pen;
        /// LinePen must not be null here.
        /// </summary>
        public override Object Clone()
        {
            CompositShapeComponent obj = new CompositShapeComponent(this);
            obj.LinePen = (Pen)LinePen.Clone();
            return obj;
        }
    }
}
