using System;

namespace Infragistics.Win.UltraWinGauge
{
    /// <summary>
    /// Specifies options that control the serialization of a <see cref="ISupportPresetSerialization"/> instance.
    /// </summary>
    [Flags]
    public enum PresetType
    {
        /// <summary>
        /// All visual elements (default)
        /// </summary>
        Appearance = 0x01,

        /// <summary>
        /// All non-visual elements
        /// </summary>
        Behavior = 0x02,

        /// <summary>
        /// Serialize everything but unbound data.
        /// </summary>
        All = -1,
    }
}
