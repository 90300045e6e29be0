// Stand-in for the Infragistics Windows Forms library: the customizable strings of Infragistics.Win.Misc (the
// validator's message header, ...).
namespace Infragistics.Win.Misc
{
    public static class Resources
    {
        public static Infragistics.Shared.ResourceCustomizer Customizer { get; } = new Infragistics.Shared.ResourceCustomizer();
    }
}
