/*
 * Marks a component's extent by a start Point and an end Point.
 */
using System.Drawing;

namespace WindOINV4.VersionUpBase.Structures
{
    public struct ComponentBoundary
    {
        public Point StartPoint;
        public Point EndPoint;
    }
}
