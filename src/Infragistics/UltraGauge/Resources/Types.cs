using Infragistics.UltraGauge.Resources;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// Event handler definition for the gauge primitive mouse events
	/// </summary>
	public delegate void GaugePrimitiveMouseEventHandler(object sender, GaugePrimitiveMouseEventArgs e);

	/// <summary>
	/// Event handler definition for the marker events
	/// </summary>
	public delegate void MarkerEventHandler(object sender, MarkerEventArgs e);

	/// <summary>
	/// Event handler definition for the range events
	/// </summary>
	public delegate void RangeEventHandler(object sender, RangeEventArgs e);

	/// <summary>
	/// Event handler definition for the RenderLabel event
	/// </summary>
	public delegate void RenderLabelEventHandler(object sender, RenderLabelEventArgs e);
}
