using System.Collections.Generic;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Enums;
using WindOINV4.VersionUpBase.PartObjects;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.Shapes
{
    /// <summary>
    /// Base of every screen entity the version up reads and writes back: drawings and part
    /// objects alike. It keeps the bounds that the layer conversion compares; the record layout
    /// itself belongs to the derived classes.
    /// </summary>
    public class ShapeDataSerializerBase : IScreenEntitySerializerBase
    {
        protected ComponentBoundary componentBoundary;
        protected List<ComponentBoundary> subComponentBoundaryList = new List<ComponentBoundary>();

        public ComponentBoundary ComponentBoundary
        {
            get { return componentBoundary; }
        }

        public List<ComponentBoundary> SubComponentBoundaryList
        {
            get { return subComponentBoundaryList; }
        }

        public virtual void WriteData(BinaryWriterEx bw)
        {
        }

        public virtual void ReadData(BinaryReaderEx br)
        {
        }

        public virtual uint GetSize()
        {
            return 0;
        }

        public virtual string GetEntityType()
        {
            return string.Empty;
        }

        public virtual void UpdateComponentBoundary()
        {
        }

        public virtual void UpdateLayerOrder(LayerOrderFrontBackBase layer)
        {
        }

        public virtual LayerOrderFrontBackBase GetLayerOrder()
        {
            return LayerOrderFrontBackBase.INVALID;
        }

        public virtual void SetPartsLinkData(ref PartsLinkDataSOBase partsLinkData, uint partsDataPtr)
        {
        }

        public virtual void SetCurrentMode(short currentMode)
        {
        }
    }
}
