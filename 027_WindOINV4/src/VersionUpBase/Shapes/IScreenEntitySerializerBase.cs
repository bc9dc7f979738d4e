/*
 * Defines what a screen entity offers for serialization: its own boundary and the boundaries of
 * its sub-components, binary write and read, a size, a type name, getting and setting its layer
 * order, and setting its current mode. SetPartsLinkData takes the parts link data by ref together
 * with a uint pointer.
 */
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Enums;
using WindOINV4.VersionUpBase.PartObjects;
using WindOINV4.VersionUpBase.Structures;
using System.Collections.Generic;

namespace WindOINV4.VersionUpBase.Shapes
{
    public interface IScreenEntitySerializerBase
    {
        ComponentBoundary ComponentBoundary
        {
            get;
        }
        List<ComponentBoundary> SubComponentBoundaryList
        {
            get;
        }
        void WriteData(BinaryWriterEx bw);

        void ReadData(BinaryReaderEx br);

        uint GetSize();

        string GetEntityType();

        void UpdateComponentBoundary();

        void UpdateLayerOrder(LayerOrderFrontBackBase layer);

        LayerOrderFrontBackBase GetLayerOrder();

        void SetPartsLinkData(ref PartsLinkDataSOBase partsLinkData, uint partsDataPtr);

        void SetCurrentMode(short currentMode);
    }

}
