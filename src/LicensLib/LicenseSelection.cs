using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LicensLib
{
    /// <summary>
    /// The packages and modules a licence holds, and the check boxes that show them: one group per
    /// licence area (module set), one check box per module position in it.
    /// </summary>
    public static class LicenseSelection
    {
        /// <summary>
        /// A package of modules sold together.
        /// </summary>
        public class PackageItem
        {
            public int id { get; set; }
            public string Name { get; set; }
            public bool Checked { get; set; }
        }

        /// <summary>
        /// One module of a licence: its module set and position (as in the licence's module bits)
        /// and whether the licence holds it.
        /// </summary>
        public class LicenseItem
        {
            public int id { get; set; }
            public int Moduleset { get; set; }
            public int ModuleId { get; set; }
            public string Name { get; set; }
            public bool Checked { get; set; }
        }

        /// <summary>
        /// The licence areas and their module positions, in the layout of the licence's module bits.
        /// </summary>
        private static readonly string[][] ModuleNames =
        {
            new[] { "Finans", "Dimensioner", "Budget", "Mail service", "EDI", "Bank", "Bilagsscanning", "EU Intrastat" },
            new[] { "Salg", "E-faktura salg", "", "Debitor ordre / tilbud", "Reserveret salg", "Abonnement", "", "Service", "Samlefaktura", "Massefaktura" },
            new[] { "Køb", "E-faktura køb", "Kreditor ordre" },
            new[] { "Lager", "Optælling", "Lager multi", "Prisprofil", "Prisopdatering", "Varianter", "Avancebasering", "Batch / serienr", "Styk- og samlelister" },
            new[] { "Dallelix", "Dankort", "Size", "Ordresalg", "Lagerregistrering" },
            new[] { "Projekt", "Member web", "Member indberetning" },
            new[] { "Produktion", "Produktionsoverblik", "Færdigmelding" },
            new[] { "Arbejdsordre", "Arbejdsordre web", "Ressource", "", "", "Apacta", "Reeft" },
            new[] { "CRM" },
            new[] { "Generelt", "Rapporter", "Afdelinger", "Data imellem firmaer" },
        };

        /// <summary>
        /// A panel that keeps its controls in a client area (as UltraPanel does) holds the boxes there.
        /// </summary>
        private static Control Host(Control panel)
        {
            return panel.Controls.Find("ClientArea", false).FirstOrDefault() ?? panel;
        }

        /// <summary>
        /// Fills the panel with one group per licence area, columns groups to a row; each module is
        /// a check box whose Tag is its LicenseItem and whose CheckedChanged goes to handler.
        /// </summary>
        public static void BuildLicensCheckBoxes(Control panel, int columns, EventHandler handler)
        {
            Control host = Host(panel);
            host.SuspendLayout();
            host.Controls.Clear();
            if (columns < 1) columns = 1;
            const int groupWidth = 160, boxHeight = 20, margin = 6;
            int rowTop = margin;
            for (int row = 0; row * columns < ModuleNames.Length; row++)
            {
                int rowHeight = 0;
                for (int col = 0; col < columns && row * columns + col < ModuleNames.Length; col++)
                {
                    int set = row * columns + col;
                    string[] names = ModuleNames[set];
                    GroupBox group = new GroupBox
                    {
                        Text = names[0],
                        Location = new Point(margin + col * (groupWidth + margin), rowTop),
                        Width = groupWidth,
                    };
                    int top = 18;
                    for (int pos = 0; pos < names.Length; pos++)
                    {
                        if (names[pos] == "") continue;
                        CheckBox box = new CheckBox
                        {
                            Text = names[pos],
                            Tag = new LicenseItem { Moduleset = set, ModuleId = pos, Name = names[pos] },
                            Location = new Point(8, top),
                            Width = groupWidth - 16,
                            Height = boxHeight,
                        };
                        if (handler != null) box.CheckedChanged += handler;
                        group.Controls.Add(box);
                        top += boxHeight;
                    }
                    group.Height = top + margin;
                    rowHeight = Math.Max(rowHeight, group.Height);
                    host.Controls.Add(group);
                }
                rowTop += rowHeight + margin;
            }
            host.ResumeLayout();
        }

        /// <summary>
        /// Checks the box of each module the list holds (Checked) and clears the others; readOnly
        /// keeps the user from changing them.
        /// </summary>
        public static void FillLicenseBoxes(Control panel, List<LicenseItem> list, bool readOnly)
        {
            List<LicenseItem> items = list ?? new List<LicenseItem>();
            foreach (GroupBox group in Host(panel).Controls.OfType<GroupBox>())
            {
                foreach (CheckBox box in group.Controls.OfType<CheckBox>())
                {
                    if (!(box.Tag is LicenseItem module)) continue;
                    box.Checked = items.Any(i => i.Checked && i.Moduleset == module.Moduleset && i.ModuleId == module.ModuleId);
                    module.Checked = box.Checked;
                    box.AutoCheck = !readOnly;
                }
            }
        }
    }
}
