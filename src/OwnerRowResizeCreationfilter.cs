/*
 * Tracks the height of each owner row in a timeline view and raises OwnerRowResized when a row is
 * laid out at a different height than the last time it was seen. The first time an owner appears,
 * its height is only recorded. Later creation passes compare against the stored value and replace
 * it.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinSchedule.TimelineView;
using System;
using System.Collections.Generic;

public class OwnerRowResizeCreationFilter : Infragistics.Win.IUIElementCreationFilter
{
    private UltraTimelineView _timelineView;

    public event EventHandler<OwnerRowResizedEventArgs> OwnerRowResized;

    /// <summary>
    /// Entries are keyed by Owner and never removed, so an owner seen once stays in the map.
    /// </summary>
    private Dictionary<Owner, int> _ownerRowHeights = new Dictionary<Owner, int>();

    public OwnerRowResizeCreationFilter(UltraTimelineView timelineView)
    {
        _timelineView = timelineView;
    }

    public void AfterCreateChildElements(UIElement parent)
    {
        // Only the outermost element carrying an Owner context (the owner row) is measured, so the
        // stored value is the height of that row.
        if (parent.GetContext(typeof(Owner)) is Owner owner &&
            !Equals(parent.Parent?.GetContext(typeof(Owner)), owner))
        {
            int currentHeight = parent.Rect.Height;
            if (!_ownerRowHeights.ContainsKey(owner))
            {
                _ownerRowHeights[owner] = currentHeight;
            }
            else if (_ownerRowHeights[owner] != currentHeight)
            {
                int oldHeight = _ownerRowHeights[owner];
                _ownerRowHeights[owner] = currentHeight;

                // Fire event to notify row height has changed
                OwnerRowResized?.Invoke(this, new OwnerRowResizedEventArgs(owner, oldHeight, currentHeight));
            }
        }
    }

    /// <summary>
    /// Returning false leaves child element creation to the control; this filter only observes the
    /// result afterwards.
    /// </summary>
    public bool BeforeCreateChildElements(UIElement parent)
    {
        return false;
    }
}

public class OwnerRowResizedEventArgs : EventArgs
{
    public Owner Owner { get; }
    public int OldHeight { get; }
    public int NewHeight { get; }

    public OwnerRowResizedEventArgs(Owner owner, int oldHeight, int newHeight)
    {
        Owner = owner;
        OldHeight = oldHeight;
        NewHeight = newHeight;
    }
}
