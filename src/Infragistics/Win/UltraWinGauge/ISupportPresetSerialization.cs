using System.Xml;

namespace Infragistics.Win.UltraWinGauge
{
    /// <summary>
    /// An implementer exposes the XML filter document that is applied when its settings are saved
    /// as a preset or loaded back.
    /// </summary>
    public interface ISupportPresetSerialization
    {
        /// <summary>
        /// Provides access to the filtering document that is applied on serialization and deserialization
        /// of this setting instance.
        /// </summary>
        XmlDocument FilterDocument { get; }
    }
}
