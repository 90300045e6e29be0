using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using Infragistics.UltraGauge.Resources;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// Implemented on a gauge that has an IGauge surface
	/// </summary>
	public interface IGaugeComponent
	{
		/// <summary>
		/// Request that the object re-render its data
		/// </summary>
		void Invalidate();

		/// <summary>
		/// Provides access to the site when available
		/// </summary>
		ISite Site{ get;}
		/// <summary>
		/// The bounds in which the gauge is rendered
		/// </summary>
		Rectangle Bounds{ get;}

		/// <summary>
		/// Version string
		/// </summary>
		string Version{ get;}
		/// <summary>
		/// Specifies the rendering quality of the control
		/// </summary>
		SmoothingMode SmoothingMode{ get;}
		/// <summary>
		/// Specifies the quality rendering of text
		/// </summary>
		TextRenderingHint TextRenderingHint{ get;}
		/// <summary>
		/// The collection of effects applied to the gauge
		/// </summary>
		GaugeEffectCollection Effects{ get;}
		/// <summary>
		/// Returns the gauges
		/// </summary>
		GaugeCollection Gauges{ get;}
		/// <summary>
		/// Returns the annotations
		/// </summary>
		GaugeAnnotationCollection Annotations{ get;}
		/// <summary>
		/// Event handler definition for the RenderLabel event
		/// </summary>
		/// <param name="e">Contains information about the label</param>
		void OnRenderLabel(RenderLabelEventArgs e);

		/// <summary>
		/// Indicates whether the gauge is in design mode - i.e the top level gauge component is sited and is in a 
		/// design mode container.
		/// </summary>
		bool DesignMode{ get;}

		/// <summary>
		/// If the gauge has marker value change editing enabled, a marker value has changed
		/// </summary>
		void OnMarkerValueChanged(MarkerEventArgs e);
	}

	/// <summary>
	/// Interface implemented by an object that requires access to the axis through its scale instance.  Used internally by UltraWinGauge.
	/// </summary>
	public interface IHaveAxis
	{
		/// <summary>
		/// Returns the axis associated with the instance
		/// </summary>
		Axis GetAxis();
	}
}
