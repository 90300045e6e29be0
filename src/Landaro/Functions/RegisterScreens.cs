namespace Landaro.Functions
{
    /// <summary>Payment terms (BETALBET).</summary>
    public class Betalingsbetingelser : RegisterForm
    {
        public Betalingsbetingelser() : base("BETALBET", "id", true, true) { Name = "Betalingsbetingelser"; }
    }

    /// <summary>Postal codes and cities (ZIP), shared by all companies.</summary>
    public class zipcodes : RegisterForm
    {
        public zipcodes() : base("ZIP", "PostNr", false, false) { Name = "zipcodes"; }
    }

    /// <summary>Countries, shared by all companies.</summary>
    public class countries : RegisterForm
    {
        public countries() : base("Countries", "Country_ID", true, false) { Name = "countries"; }
    }

    /// <summary>Fixed texts (TextArchiv) of one module and form.</summary>
    public class TextArchiv : RegisterForm
    {
        public TextArchiv(string modul, string form) : base("TextArchiv", "id", true, true)
        {
            Name = "TextArchiv";
            FixedValues["modul"] = modul;
            FixedValues["Form"] = form;
        }
    }

    /// <summary>Number series (NummerSerie).</summary>
    public class NumSeries : RegisterForm
    {
        public NumSeries() : base("NummerSerie", "Id", true, true) { Name = "NumSeries"; }
    }

    /// <summary>Sales posting accounts by item and customer group (KONTSALE).</summary>
    public class Salgskontering : RegisterForm
    {
        public Salgskontering() : base("KONTSALE", "Id", true, true) { Name = "Salgskontering"; }
    }

    /// <summary>Customer margin groups (DebitorAvanceGroup).</summary>
    public class DebitorAvanceGroup : RegisterForm
    {
        public DebitorAvanceGroup() : base("DebitorAvanceGroup", "id", true, true) { Name = "DebitorAvanceGroup"; }
    }

    /// <summary>Customer discount groups (DebitorDiscountGroup).</summary>
    public class DebitorDiscountGroup : RegisterForm
    {
        public DebitorDiscountGroup() : base("DebitorDiscountGroup", "Id", true, true) { Name = "DebitorDiscountGroup"; }
    }

    /// <summary>Currencies and rates (VALUTA).</summary>
    public class Valutakartotek : RegisterForm
    {
        public Valutakartotek() : base("VALUTA", "Id", true, true) { Name = "Valutakartotek"; }
    }
}

namespace Landaro.Functions
{
    /// <summary>Document templates: the documents (Documents) kept under master data (Stamdata).</summary>
    public class DocumentsTemplates : RegisterForm
    {
        public DocumentsTemplates() : base("Documents", "DocumentId", true, true)
        {
            Name = "DocumentsTemplates";
            Text = "Dokumentskabeloner";
            FixedValues["FromModule"] = (int)Landaro.Utilities.DocumentFromModule.modMasterData;
            toolStrip.Items.Add("Indlæs fil", null, (s, e) =>
            {
                using (System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog())
                {
                    if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK) LoadFile(dlg.FileName);
                }
            });
            gridRegister.InitializeLayout += (s, e) =>
            {
                if (e.Layout.Bands[0].Columns.Exists("DocumentData")) e.Layout.Bands[0].Columns["DocumentData"].Hidden = true;
            };
        }

        /// <summary>
        /// Reads the file into the active template row (a new row when none is active): its bytes
        /// as the document (DocumentData), its name, extension and size.
        /// </summary>
        public void LoadFile(string fileName)
        {
            System.Data.DataRow row = (gridRegister.ActiveRow?.ListObject as System.Data.DataRowView)?.Row;
            if (row == null)
            {
                row = dtRegister.NewRow();
                dtRegister.Rows.Add(row);
            }
            byte[] data = System.IO.File.ReadAllBytes(fileName);
            row["DocumentData"] = data;
            row["FileName"] = System.IO.Path.GetFileName(fileName);
            row["FileExtension"] = System.IO.Path.GetExtension(fileName).Replace(".", "");
            row["FileSize"] = System.Convert.ToString(data.Length);
        }
    }
}
