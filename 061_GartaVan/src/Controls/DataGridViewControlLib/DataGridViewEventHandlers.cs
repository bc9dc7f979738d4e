/*
 * Declares four event handler delegates for expand and collapse events, each taking a sender and
 * its own event-args type.
 */
namespace GartaVan.Controls.DataGridViewControlLib
{
    public delegate void CollapsedEventHandler(object sender, CollapsedEventArgs e);

    public delegate void CollapsingEventHandler(object sender, CollapsingEventArgs e);

    public delegate void ExpandedEventHandler(object sender, ExpandedEventArgs e);

    public delegate void ExpandingEventHandler(object sender, ExpandingEventArgs e);
}
