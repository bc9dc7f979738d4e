/*
 * Declares how a drawn screen is bound to its IScreen data and released.
 */
using WindOINV3.Common;
namespace WindOINV3.Drawing.Interfaces
{
    public interface IDrawScreen
    {
        void SetComponent(IScreen screen);
        IScreen GetComponent();
        void SetViewState(IScreen screen);
        string SelectedShapeButton { get; set; }
        void Dispose();

    }
}
