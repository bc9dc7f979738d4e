/*
 * Declares what a drawing component exposes to the drawing lists: its data component, selection
 * and reshape state, handle lists, pens and brushes, hit tests and position fixing. These come on
 * top of IDrawObject's painting and moving.
 */
using System.Collections.Generic;
using System.Drawing;
using WindOINV3.Common;
using WindOINV3.Drawing.DrawObjects;
using System.Drawing.Drawing2D;
namespace WindOINV3.Drawing.Interfaces
{
    public interface IDrawComponent : IDrawObject
    {

        void SetComponent(IComponent component);
        void SetImage(Bitmap FileName);
        void SetSelected(bool selected);
        void SetReshapeMode(bool reshapeMode);
        void SetHitPoint(Point hitPoint);
        IComponent GetComponent();
        void SetViewState(WindOINV3.Common.IComponent component);
        void UpdateData();
        IDrawObject HitConnector(Point p);
        IDrawObject HitReshapeConnector(Point p);

        bool IsSelected { get; }
        Pen DefaultPen { get; set; }
        HatchBrush HatchBrush { get; set; }
        SolidBrush SolidBrush { get; set; }

        /// <summary>
        /// DrawList paints these as handles when the item is selected and not in reshape mode.
        /// </summary>
        List<ConnectionPoint> ConnPoints { get; set; }
        //reshaping action
        bool IsReshapeModeActive { get; set; }
        /// <summary>
        /// Painted instead of ConnPoints when IsReshapeModeActive is true.
        /// </summary>
        List<ConnectionPoint> ReshapeConnPoints { get; set; }

        ConnectionPoint ToPoint { get; set; }
        ConnectionPoint FromPoint { get; set; }
        bool IsDrawGhostShapeEach { get; set; }

        void ValidatePosition(Point p);
        void SnapToGrid();


    }
}
