/*
 * Converts a group shape between a GroupComponent and a fixed 16-byte binary header that holds its
 * position, size and child count. SetData fills the header from a component. Write and Read move
 * the header to and from a stream field by field, both in the same order. GetSize reports the byte
 * count of that record, and GetData rebuilds a GroupComponent from it. Child serializers are
 * collected separately in drawObjectDataSOContainer through AddObjectToSOContainer, and the Write
 * and Read shown here cover only the header.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Serialization.Shapes;


namespace WindOINV3.Serialization.PartObjects
{
    public class DrawObjectGroupSO : VectorDataSerializer
    {
        /// <summary>
        /// Header record written for a group: one type byte, three padding bytes, then six 16-bit
        /// fields, 16 bytes in total.
        /// </summary>
        public struct HEADERRANGE_STRUCT
        {
            public byte dataType;
            public byte[] dummy1;
            public short displayPointX;
            public short displayPointY;
            public short width;
            public short height;
            public short dataNumber;
            public short dummy2;

            /// <summary>
            /// The bool argument only selects this constructor. It sets the type byte to 4 and
            /// allocates the three-element dummy1 array, which Read and Write index directly, so
            /// this constructor must run before either of them.
            /// </summary>
            public HEADERRANGE_STRUCT(bool dummy)
            {
                dataType = 4;
                dummy1 = new byte[3];
                displayPointX = 0;
                displayPointY = 0;
                width = 0;
                height = 0;
                dataNumber = 0;
                dummy2 = 0;

            }

            public HEADERRANGE_STRUCT(HEADERRANGE_STRUCT a_HeaderRangeStruct)
            {
                this = (HEADERRANGE_STRUCT)a_HeaderRangeStruct.MemberwiseClone();
            }
        }

        /// <summary>
        /// Single header shared by SetData, GetData, Read, Write and GetSize; both class
        /// constructors initialise it before anything else touches it.
        /// </summary>
        HEADERRANGE_STRUCT m_HeaderRangeStruct;

        // contains VectorDataSerializer objects
        public List<VectorDataSerializer> drawObjectDataSOContainer;

        public DrawObjectGroupSO()
        {
            this.m_HeaderRangeStruct = new HEADERRANGE_STRUCT(true);
            drawObjectDataSOContainer = new List<VectorDataSerializer>();
        }

        /// <summary>
        /// The header and container are created before SetData runs, because SetData writes into
        /// the header fields.
        /// </summary>
        public DrawObjectGroupSO(IComponent component)
            : base(component)
        {
            this.m_HeaderRangeStruct = new HEADERRANGE_STRUCT(true);
            drawObjectDataSOContainer = new List<VectorDataSerializer>();
            this.SetData(component);
        }

        /// <summary>
        /// Emits the header in declaration order. Read consumes the same order, so a field added
        /// here must be added there at the same position.
        /// </summary>
        public override void Write(ref BinaryWriterEx bw)
        {
            //out file
            bw.WriteByte(this.m_HeaderRangeStruct.dataType);
            bw.WriteByte(this.m_HeaderRangeStruct.dummy1[0]);
            bw.WriteByte(this.m_HeaderRangeStruct.dummy1[1]);
            bw.WriteByte(this.m_HeaderRangeStruct.dummy1[2]);
            bw.WriteShort(this.m_HeaderRangeStruct.displayPointX);
            bw.WriteShort(this.m_HeaderRangeStruct.displayPointY);
            bw.WriteShort(this.m_HeaderRangeStruct.width);
            bw.WriteShort(this.m_HeaderRangeStruct.height);
            bw.WriteShort(this.m_HeaderRangeStruct.dataNumber);
            bw.WriteShort(this.m_HeaderRangeStruct.dummy2);
        }

        public override void Read(ref BinaryReaderEx rw)
        {
            //in file
            this.m_HeaderRangeStruct.dataType = rw.ReadByte();
            this.m_HeaderRangeStruct.dummy1[0] = rw.ReadByte();
            this.m_HeaderRangeStruct.dummy1[1] = rw.ReadByte();
            this.m_HeaderRangeStruct.dummy1[2] = rw.ReadByte();
            this.m_HeaderRangeStruct.displayPointX = rw.ReadShort();
            this.m_HeaderRangeStruct.displayPointY = rw.ReadShort();
            this.m_HeaderRangeStruct.width = rw.ReadShort();
            this.m_HeaderRangeStruct.height = rw.ReadShort();
            this.m_HeaderRangeStruct.dataNumber = rw.ReadShort();
            this.m_HeaderRangeStruct.dummy2 = rw.ReadShort();
        }

        public int GetSubKeyButtonCount()
        {
            return this.m_HeaderRangeStruct.dataNumber;
        }

        /// <summary>
        /// Adds up the marshalled size of each header field, one byte for each byte field and two
        /// for each short, giving 1 + 3 + 6 × 2 = 16, which matches the bytes Write emits.
        /// </summary>
        public override uint GetSize()
        {
            uint totalSize = (uint)(Marshal.SizeOf(this.m_HeaderRangeStruct.dataType) + Marshal.SizeOf(this.m_HeaderRangeStruct.dummy1[0]) + Marshal.SizeOf(this.m_HeaderRangeStruct.dummy1[1]) + Marshal.SizeOf(this.m_HeaderRangeStruct.dummy1[2])
                            + Marshal.SizeOf(this.m_HeaderRangeStruct.displayPointX) + Marshal.SizeOf(this.m_HeaderRangeStruct.displayPointY) + Marshal.SizeOf(this.m_HeaderRangeStruct.width) + Marshal.SizeOf(this.m_HeaderRangeStruct.height)
                            + Marshal.SizeOf(this.m_HeaderRangeStruct.dataNumber) + Marshal.SizeOf(this.m_HeaderRangeStruct.dummy2));
            return (uint)totalSize;
        }

        /// <summary>
        /// Builds a new GroupComponent whose position and size come from the header; no child
        /// components are added here.
        /// </summary>
        public override IComponent GetData(ScreenCountManager screenCountManager)
        {
            WindOINV3.Data.DataObjects.ShapeComponents.GroupComponent grpComponent = new Data.DataObjects.ShapeComponents.GroupComponent();
            grpComponent.ComponentType = "GROUP";
            grpComponent.StartPoint = new Point((int)this.m_HeaderRangeStruct.displayPointX, (int)this.m_HeaderRangeStruct.displayPointY);
            // End point is start plus size, so a header of (10, 20) with width 30 and height 40
            // gives an end point of (40, 60).
            grpComponent.EndPoint = new Point(grpComponent.StartPoint.X + this.m_HeaderRangeStruct.width, grpComponent.StartPoint.Y + this.m_HeaderRangeStruct.height);
            grpComponent.Width = this.m_HeaderRangeStruct.width;
            grpComponent.Height = this.m_HeaderRangeStruct.height;

            return grpComponent;
        }

        /// <summary>
        /// The component must be a GroupComponent, or the cast throws InvalidCastException.
        /// Coordinates, sizes and the child count are narrowed to short, so values outside -32768
        /// to 32767 do not come back unchanged.
        /// </summary>
        public override void SetData(IComponent component)
        {
            this.m_HeaderRangeStruct.dataNumber = (short)(((GroupComponent)component).ComponentList.Count);
            this.m_HeaderRangeStruct.displayPointX = (short)component.StartPoint.X;
            this.m_HeaderRangeStruct.displayPointY = (short)component.StartPoint.Y;
            // Width and height are stored as differences of the two points, so an end point left
            // of or above the start point gives a negative size.
            this.m_HeaderRangeStruct.width = (short)(component.EndPoint.X - component.StartPoint.X);
            this.m_HeaderRangeStruct.height = (short)(component.EndPoint.Y - component.StartPoint.Y);
        }

        /// <summary>
        /// Adds the object returned by the argument's Clone to the container, not the argument
        /// itself. Every branch, including default, stores that result as a VectorDataSerializer,
        /// so the listed cases end the same way as default. A null argument matches no type
        /// pattern, falls to default and throws NullReferenceException on Clone.
        /// </summary>
        public virtual void AddObjectToSOContainer(VectorDataSerializer objVectorDataSerializer)
        {
            // Based upon the data type we create an object based upon the derived type
            VectorDataSerializer newChild = null;
            switch (objVectorDataSerializer)
            {
                case DrawFillSerializer _:
                    newChild = (DrawFillSerializer)objVectorDataSerializer.Clone();
                    break;

                case DrawLineSerializer _:
                    newChild = (DrawLineSerializer)objVectorDataSerializer.Clone();
                    break;

                case DrawRectangleSerializer _:
                    newChild = (DrawRectangleSerializer)objVectorDataSerializer.Clone();
                    break;

                case DrawEllipseSerializer _:
                    newChild = (DrawEllipseSerializer)objVectorDataSerializer.Clone();
                    break;

                case DrawArcSerializer _:
                    newChild = (DrawArcSerializer)objVectorDataSerializer.Clone();
                    break;

                case DrawPieSerializer _:
                    newChild = (DrawPieSerializer)objVectorDataSerializer.Clone();
                    break;

                case DrawPolylineSerializer _:
                    newChild = (DrawPolylineSerializer)objVectorDataSerializer.Clone();
                    break;

                // For any other serializer type the clone is taken through the base type.
                default:
                    newChild = (VectorDataSerializer)objVectorDataSerializer.Clone();
                    break;
            }
            this.drawObjectDataSOContainer.Add(newChild);
        }
    }
}
