/*
 * Reconciles purchase lines against imported lines into one merged table, maps a scan status to a
 * status label, and turns a string into a readable stream. create_dt_merged walks
 * dt_purchase_invoice and, for each row, looks for a candidate in a working copy of dt_lines. Each
 * row then lands in dt_merged, either as the paired imported row carrying the purchase row's
 * descriptive fields or, when no candidate exists, as itself with a note. Imported rows never
 * paired are appended afterwards with another note.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Landaro.Utilities;

namespace Landaro.Kob
{
    public partial class PurchaseImportCheck
    {
        /// <summary>
        /// Expects dt_lines, dt_purchase_invoice and dt_merged to be filled or created with
        /// compatible columns, since ImportRow copies rows across by column.
        /// </summary>
        private void create_dt_merged()
        {
            // The working copy lets paired rows be removed without touching dt_lines, so whatever
            // remains after the loop is exactly the unpaired imported lines.
            var tmp_lines = dt_lines.Copy();
            bool match_headers = true;
            foreach (DataRow row in dt_purchase_invoice.Rows)
            {
                // Candidates must share the active company and BilagsNr, and their supplier_no1
                // must equal either this row's supplier_no1 or its VareNr. Single quotes are
                // doubled to keep the filter's string literals intact.
                var foundRows = tmp_lines.Select("Company = " + GlobalVar.ActiveId + " AND BilagsNr = " + row["BilagsNr"] + " AND (supplier_no1 = '" + Convert.ToString(row["supplier_no1"]).Replace("'", "''") + "' OR supplier_no1 = '" + Convert.ToString(row["VareNr"]).Replace("'", "''") + "')");
                if (foundRows.Any())
                {
                    string p_productno = Convert.ToString(row["VareNr"]);
                    // Each field narrows the candidates in turn, and only while more than one
                    // remains. A filter that would leave none is ignored. For example, three
                    // candidates with two sharing VareNr leave two, and Antal may then cut those
                    // to one.
                    if (foundRows.Count() > 1)
                    {
                        var filteredNew = foundRows.AsEnumerable().Where(w => w.Field<string>("VareNr") == p_productno);
                        if (filteredNew.Count() > 0)
                            foundRows = filteredNew.ToArray();
                    }
                    // Only the first remaining candidate is compared and paired.
                    string db_productno = Convert.ToString(foundRows[0]["VareNr"]);

                    bool productno_match = false;
                    if (p_productno == db_productno)
                        productno_match = true;

                    bool quantity_match = false;
                    decimal p_quantity = decimal.Zero;
                    // A value that fails to parse stays zero, so an unreadable Antal compares as
                    // 0.
                    decimal.TryParse(row["Antal"].ToString(), out p_quantity);
                    if (foundRows.Count() > 1)
                    {
                        var filteredNew = foundRows.AsEnumerable().Where(w => w.Field<decimal>("Antal") == p_quantity);
                        if (filteredNew.Count() > 0)
                            foundRows = filteredNew.ToArray();
                    }
                    decimal db_quantity = decimal.Zero;
                    decimal.TryParse(foundRows[0]["Antal"].ToString(), out db_quantity);

                    if (p_quantity == db_quantity)
                        quantity_match = true;

                    bool price_match = false;
                    decimal p_price = decimal.Zero;
                    decimal.TryParse(row["Pris"].ToString(), out p_price);
                    if (foundRows.Count() > 1)
                    {
                        var filteredNew = foundRows.AsEnumerable().Where(w => w.Field<decimal>("Pris") == p_price);
                        if (filteredNew.Count() > 0)
                            foundRows = filteredNew.ToArray();
                    }
                    decimal db_price = decimal.Zero;
                    decimal.TryParse(foundRows[0]["Pris"].ToString(), out db_price);

                    // Prices match after rounding to two decimals away from zero, so 10.005 and
                    // 10.01 both become 10.01 and match. Quantities are compared exactly.
                    if (Math.Round(p_price, 2, MidpointRounding.AwayFromZero) == Math.Round(db_price, 2, MidpointRounding.AwayFromZero))
                        price_match = true;

                    bool discount_match = false;
                    decimal p_discount_pct = decimal.Zero;
                    decimal.TryParse(row["RabatPct"].ToString(), out p_discount_pct);
                    if (foundRows.Count() > 1)
                    {
                        var filteredNew = foundRows.AsEnumerable().Where(w => w.Field<decimal>("RabatPct") == p_discount_pct);
                        if (filteredNew.Count() > 0)
                            foundRows = filteredNew.ToArray();
                    }
                    decimal db_discount_pct = decimal.Zero;
                    decimal.TryParse(foundRows[0]["RabatPct"].ToString(), out db_discount_pct);

                    if (Math.Round(p_discount_pct, 2, MidpointRounding.AwayFromZero) == Math.Round(db_discount_pct, 2, MidpointRounding.AwayFromZero))
                        discount_match = true;

                    // Lists every mismatched column. For example, differing price and discount
                    // yield "Pris, Rabat," before the prefix is added.
                    var notes = "";
                    if (!productno_match)
                        notes += "VareNr, ";
                    if (!quantity_match)
                        notes += "Antal, ";
                    if (!price_match)
                        notes += "Pris, ";
                    if (!discount_match)
                        notes += "Rabat,";
                    if (!string.IsNullOrEmpty(notes))
                    {
                        match_headers = false;
                        notes = "Der er kolonner som ikke er ens: " + notes + ". ";
                    }

                    // The paired imported row keeps its own Antal, Pris and RabatPct. Identity,
                    // description, tax and project fields and the id come from the purchase row.
                    foundRows[0]["Company"] = row["Company"];
                    foundRows[0]["BilagsNr"] = row["BilagsNr"];
                    foundRows[0]["LinieType"] = row["LinieType"];
                    foundRows[0]["VareNr"] = row["VareNr"];
                    foundRows[0]["Betegnelse"] = row["Betegnelse"];
                    foundRows[0]["sales_price"] = row["sales_price"];
                    foundRows[0]["list_price"] = row["list_price"];
                    foundRows[0]["MomsPct"] = row["MomsPct"];
                    foundRows[0]["Moms"] = row["Moms"];
                    foundRows[0]["tax_code"] = row["tax_code"];
                    foundRows[0]["Proj_hvd_id"] = row["Proj_hvd_id"];
                    foundRows[0]["Note"] = notes;
                    foundRows[0]["Id"] = row["id"];

                    // The row is removed after being copied, so it cannot pair with a later
                    // purchase row or be reported again as unpaired.
                    dt_merged.ImportRow(foundRows[0]);
                    tmp_lines.Rows.Remove(foundRows[0]);
                }
                else
                {
                    // This writes the note onto the row in dt_purchase_invoice itself before
                    // copying it.
                    row["Note"] = "Denne linje findes ikke på importeret fakturaen.";
                    dt_merged.ImportRow(row);
                }
            }
            // Only imported rows that no purchase row paired with remain here.
            foreach (DataRow row in tmp_lines.Rows)
            {
                row["Note"] = "Denne linje findes ikke i købsordre.";
                dt_merged.ImportRow(row);
            }
        }
        /// <summary>
        /// A status not listed here leaves the label's text and colour unchanged.
        /// </summary>
        private void status_translate(string status)
        {
            switch (status)
            {
                case "successful":
                    LblScanStatus.Text = "Status:" + System.Environment.NewLine + "Vellykket";
                    LblScanStatus.ForeColor = Color.FromArgb(6, 115, 2);
                    break;
                case "hdr_processing":
                    LblScanStatus.Text = "Status:" + System.Environment.NewLine + "Scannes for 100% korrekt";
                    LblScanStatus.ForeColor = Color.FromArgb(0, 132, 200);
                    break;
                case "processing_failed":
                    LblScanStatus.Text = "Status:" + System.Environment.NewLine + "Fejl i scannet bilag";
                    LblScanStatus.ForeColor = Color.FromArgb(164, 13, 18);
                    break;
            }
        }

        /// <summary>
        /// The writer is not disposed, so the stream stays open for the caller, who owns it. The
        /// position is reset so reading starts at the first byte, which StreamWriter's default
        /// UTF-8 encoding wrote.
        /// </summary>
        public static MemoryStream GenerateStreamFromString(string s)
        {
            var stream = new MemoryStream();
            var writer = new StreamWriter(stream);
            writer.Write(s);
            writer.Flush();
            stream.Position = 0;
            return stream;
        }
    }
}
