/*
 * Defines enums for license kinds, module kinds and module payment periods. Each member has an
 * explicit integer value and a Description attribute with Danish display text, which can be read
 * back through reflection.
 */
using System.Windows.Forms;
using System.Security.Cryptography;
using System.ComponentModel;

namespace LicensLib
{   
    /// <summary>
    /// The values are fixed explicitly from 0 to 8, so stored integers keep their meaning even if
    /// the members are reordered.
    /// </summary>
    public enum Licens_type
    {
        [Description("Ingen")]
        empty = 0,

        [Description("Kunde")]
        customer = 1,

        [Description("Forhandler")]
        dealer = 2,

        [Description("Demo")]
        demo = 3,

        [Description("Bliver ikke brugt")]
        disabled = 4,

        [Description("Gratis")]
        Private = 5,

        [Description("Udvikling")]
        development = 6,

        [Description("Partner")]
        Partner = 7,

        [Description("Freeware")]
        Freeware = 8,
    }

    public enum Module_type
    {
        [Description("Standard licens (tilvalgt/fravalgt)")]
        StandardLicense = 0,

        [Description("Licens med Antal")]
        WithQuantity = 1
    }

    public enum Module_PaymentPeriod
    {
        [Description("1 år")]
        Year = 0,

        [Description("Halv år")]
        HalfYear = 1,

        [Description("Kvartal")]
        Quarter = 2,

        [Description("Måned")]
        Month = 3
    }

}
