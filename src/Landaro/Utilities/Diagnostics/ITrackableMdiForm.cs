namespace Landaro.Utilities.Diagnostics
{
    /// <summary>
    /// Marks an MDI child form that FormTracker.Register lists for diagnostics; forms without it
    /// are not tracked.
    /// </summary>
    public interface ITrackableMdiForm
    {
    }
}
