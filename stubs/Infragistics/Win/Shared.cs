// Stand-in for the Infragistics Windows Forms library: Infragistics.Win.Resources and Infragistics.Win.SupportDialogs.Resources
// (customizable strings of the shared controls and dialogs), and Infragistics.Shared.EventManagerBase.
namespace Infragistics.Win
{
    /// <summary>The customizable strings of the shared controls.</summary>
    public static class Resources
    {
        public static Infragistics.Shared.ResourceCustomizer Customizer { get; } = new Infragistics.Shared.ResourceCustomizer();
    }
}

namespace Infragistics.Win.SupportDialogs
{
    /// <summary>The customizable strings of the support dialogs (filter and formatting dialogs).</summary>
    public static class Resources
    {
        public static Infragistics.Shared.ResourceCustomizer Customizer { get; } = new Infragistics.Shared.ResourceCustomizer();
    }
}

namespace Infragistics.Shared
{
    /// <summary>Base of a control's event manager: AllEventsEnabled switches all of the control's events off and on.</summary>
    public abstract class EventManagerBase
    {
        public virtual bool AllEventsEnabled { get; set; } = true;
    }
}
