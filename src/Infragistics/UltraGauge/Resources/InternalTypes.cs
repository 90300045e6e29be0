/*
 * Declares an internal delegate type for handlers notified when an item is added to a gauge
 * collection.
 */
namespace Infragistics.UltraGauge.Resources
{
	internal delegate void GaugeCollectionItemAddedEventHandler( object sender, GaugeCollectionItemAddedEventArgs e);
	
}
