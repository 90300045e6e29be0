using System;

namespace Infragistics.Win.UltraWinGauge
{
    /// <summary>
    /// Specifies how a setting instance is persisted. Some classes that implement <see cref="ISupportPresetSerialization"/>
    /// have the same property defined multiple times and by specifying this value, this enumeration controls 
    /// how that property is persisted.
    /// </summary>
    public enum PersistenceMode
    {
        /// <summary>
        /// The property value will be persisted as its XML attribute.
        /// </summary>
        Attribute,
        /// <summary>
        /// A new xml element will be generated to persist the property and its associated setting instance.
        /// </summary>
        InnerProperty,
    }
}
