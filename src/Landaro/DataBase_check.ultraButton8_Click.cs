/*
 * Maintenance-form handlers for tax codes, standard Danish VAT code pickers, finance posting links
 * and a log grid. Each handler opens its own Entity Framework context, built from the connection
 * string that EF_Tools.ChangeConnStr returns. It then either binds the query result to a grid or
 * combo, or changes tracked rows and calls SaveChanges. GlobalVar supplies the shared standard VAT
 * code list, the current user id and the active company id. The data flows one way: standard codes
 * picked in the grid via AfterCellListCloseUp must be filled in on every existing tax code before
 * ultraButton8_Click will add the rest.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;

namespace Landaro
{
    public partial class DataBase_check : Form
    {
        /// <summary>
        /// Adds one inactive tax_code row for each standard VAT code that the chosen company's
        /// existing codes do not yet map to.
        /// </summary>
        private void ultraButton8_Click(object sender, EventArgs e)
        {
            // Reset happens before any checks, so GlobalVar.VatCodeList is empty even when the
            // method returns early.
            Utilities.GlobalVar.VatCodeList = new List<Utilities.EF.tax_code>();
            var Company = 0;
            // A null or non-numeric selection leaves Company at 0, and the query then reads
            // company 0's rows.
            Int32.TryParse(Convert.ToString(CB_VatCodeCompany.Value), out Company);
            using (var v1Context = new Utilities.EF.LandaroStdDirectoriesEntities(Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                var VatCodeList = v1Context.tax_code.Where(w => w.Company == Company).ToList();

                // With no existing codes there is no highest id to count new ids up from, so
                // nothing is added.
                if (VatCodeList.Count == 0)
                {
                    return;
                }
                else
                {
                    // New ids continue from the highest id among this company's codes. For
                    // example, if that is 40 and three codes are missing, they get 41, 42 and 43.
                    var vatid = VatCodeList.OrderByDescending(ob => ob.id).FirstOrDefault().id;

                    // Every existing code must already carry a standard code. A single empty one
                    // stops the run before any insert, because the Exist test below relies on
                    // those mappings.
                    if (VatCodeList.Where(w => w.Standard_DK_VATcodes == "").Any())
                    {
                        MessageBox.Show("De nuværende momskoder skal have en standard momskode før de resterende kan oprettes");
                        return;
                    }
                    foreach (var item in Utilities.GlobalVar.Standard_DK_VATcodes)
                    {
                        try
                        {
                            // Exist is checked against the list loaded before the loop, not
                            // against rows inserted during it.
                            var Exist = VatCodeList.Where(w => w.Standard_DK_VATcodes == item.VATCode).Any();
                            if (!Exist)
                            {
                                Decimal percent = 0;
                                // The rate text loses its percent sign before parsing, so "25%"
                                // becomes 25. Text that does not parse leaves percent at 0.
                                Decimal.TryParse(Convert.ToString(Convert.ToString(item.VATRatePct.Replace("%", ""))), out percent);

                                var VatType = 0;
                                // A zero-rate code keeps vat_type 0 whatever its direction.
                                // Otherwise "Køb" gives 1 and "Salg" gives 2, matched in lower
                                // case, and any other direction stays 0.
                                if (percent != 0.00M)
                                {
                                    switch (item.FlowDirection.ToLower())
                                    {
                                        case "køb":
                                            VatType = 1;
                                            break;
                                        case "salg":
                                            VatType = 2;
                                            break;
                                        default:
                                            break;
                                    }
                                }

                                // The row starts inactive with empty accounts. The company grids
                                // list only active codes, so it stays hidden there until someone
                                // activates it.
                                Utilities.EF.tax_code newItem = new Utilities.EF.tax_code()
                                {
                                    Company = Company,
                                    vat_code_txt = item.Headline,
                                    vat_account = "",
                                    vat_import_offset_account = "",
                                    vat_rate = percent,
                                    vat_free_rate = 0,
                                    vat_type = VatType,
                                    c_date = DateTime.Now,
                                    c_by = Utilities.GlobalVar._CurrentUserId,
                                    m_date = DateTime.Now,
                                    m_by = Utilities.GlobalVar._CurrentUserId,

                                    vat_short_code = item.VATCode,
                                    vat_in_report = 0,
                                    id = ++vatid,
                                    Standard_DK_VATcodes = item.VATCode,
                                    is_active = false,

                                };
                                v1Context.tax_code.Add(newItem);
                                // Saving per row means codes inserted earlier stay stored even if
                                // a later one throws.
                                v1Context.SaveChanges();
                            }
                        }
                        catch (Exception)
                        {

                            // A failing code is skipped without any message and the loop moves to
                            // the next standard code.
                            continue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reloads the sales and purchase grids for the company in CB_VatCodeCompany02. An empty
        /// selection is treated as company 0.
        /// </summary>
        private void CB_VatCodeCompany02_ValueChanged(object sender, EventArgs e)
        {
            int Company = 0;
            if (CB_VatCodeCompany02.Value != null)
                Int32.TryParse(Convert.ToString(CB_VatCodeCompany02.Value), out Company);
            using (var v1Context = new  Utilities.EF.LandaroStdDirectoriesEntities(Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                var xVatCodes = v1Context.tax_code.Where(w => w.Company == Company).ToList();

                // Active codes with vat_type 1 feed the sales grid and those with vat_type 2 feed
                // the purchase grid, each sorted by text. Rows with type 0 appear in neither.
                var Out = xVatCodes.Where(w => w.is_active && w.vat_type == 1).OrderBy(ob => ob.vat_code_txt).ToList();
                var In = xVatCodes.Where(w => w.is_active && w.vat_type == 2).OrderBy(ob => ob.vat_code_txt).ToList();

                // set_settings runs with the company before default_no_vat is read, so the default
                // combo shows the value present after that call.
                Parameters.finance_settings.set_settings(Company, 0);
                cb_finance_default_tax_code.Value = Parameters.finance_settings.default_no_vat;
                // Each grid is unbound first and then bound to the new list.
                GridVatCodesSales.DataSource = null;
                GridVatCodesSales.SetDataBinding(Out, "");

                GridVatCodesPurchase.DataSource = null;
                GridVatCodesPurchase.SetDataBinding(In, "");
            }

            // The three new-code combos are cleared on every company change.
            CbNewVatOut.Value = "";
            CbNewVatIn.Value = "";
            CbNewVatNo.Value = "";
        }

        /// <summary>
        /// Handles a closed dropdown in the tax code grid. Only the Standard_DK_VATcodes column
        /// acts: it stores the chosen text on the tax_code row whose id sits in the row's
        /// IDENTITY_Id cell.
        /// </summary>
        private void AfterCellListCloseUp(Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            switch (e.Cell.Column.Key)
            {
                case "Standard_DK_VATcodes":
                    // An empty choice writes nothing, so this path cannot clear an existing
                    // mapping.
                    if (!String.IsNullOrEmpty(e.Cell.Text))
                    {
                        int VatId = 0;
                        // An unparseable id leaves VatId at 0. The lookup then finds a row only if
                        // one has id 0, and otherwise nothing is saved.
                        Int32.TryParse(Convert.ToString(e.Cell.Row.Cells["IDENTITY_Id"].Value), out VatId);
                        string TextLine;
                        TextLine = Convert.ToString(e.Cell.Text);

                        int Company = 0;
                        Int32.TryParse(Convert.ToString(CB_VatCodeCompany.Value), out Company);
                        using (var v1Context = new Utilities.EF.LandaroStdDirectoriesEntities(Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                        {
                            // The row is found by id alone, without a company filter.
                            var xItem = v1Context.tax_code.Where(w => w.id == VatId).FirstOrDefault();
                            if (xItem != null)
                            {
                                xItem.Standard_DK_VATcodes = TextLine;
                                v1Context.SaveChanges();
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        private void OnCheckedChanged(object sender, EventArgs e)
        {
            CheckedChanged();
        }

        /// <summary>
        /// Builds the sale and purchase standard-code combos from the filter checkboxes.
        /// </summary>
        private void CheckedChanged()
        {
            List<Utilities.BusinessAuthorityStandard_DK.VATcodes> list1 = new List<Utilities.BusinessAuthorityStandard_DK.VATcodes>();
            // The comparison runs only while the box is checked, so it keeps codes whose flag is
            // true. An unchecked box contributes an empty list.
            if (CbxExclusiveTradeDK.Checked)
                list1 = Utilities.GlobalVar.Standard_DK_VATcodes.Where(w => w.ExclusiveTradeDK == CbxExclusiveTradeDK.Checked).ToList();

            List<Utilities.BusinessAuthorityStandard_DK.VATcodes> list2 = new List<Utilities.BusinessAuthorityStandard_DK.VATcodes>();
            if (CbxExclusiveTradeDK_MixedActivities.Checked)
                list2 = Utilities.GlobalVar.Standard_DK_VATcodes.Where(w => w.ExclusiveTradeDK_MixedActivities == CbxExclusiveTradeDK_MixedActivities.Checked).ToList();

            List<Utilities.BusinessAuthorityStandard_DK.VATcodes> list3 = new List<Utilities.BusinessAuthorityStandard_DK.VATcodes>();
            if (CbxAlsoTradeWithForeignCountries.Checked)
                list3 = Utilities.GlobalVar.Standard_DK_VATcodes.Where(w => w.AlsoTradeWithForeignCountries == CbxAlsoTradeWithForeignCountries.Checked).ToList();

            List<Utilities.BusinessAuthorityStandard_DK.VATcodes> list4 = new List<Utilities.BusinessAuthorityStandard_DK.VATcodes>();
            if (CbxAlsoTradeWithForeignCountries_MixedActivities.Checked)
                list4 = Utilities.GlobalVar.Standard_DK_VATcodes.Where(w => w.AlsoTradeWithForeignCountries_MixedActivities == CbxAlsoTradeWithForeignCountries_MixedActivities.Checked).ToList();

            List<Utilities.BusinessAuthorityStandard_DK.VATcodes> list5 = new List<Utilities.BusinessAuthorityStandard_DK.VATcodes>();
            if (CbxSpecialCodes.Checked)
                list5 = Utilities.GlobalVar.Standard_DK_VATcodes.Where(w => w.SpecialCodes == CbxSpecialCodes.Checked).ToList();


            // Checked boxes add up. A code whose flags match two checked boxes is added twice,
            // once from each list.
            List<Utilities.BusinessAuthorityStandard_DK.VATcodes> TotalList = new List<Utilities.BusinessAuthorityStandard_DK.VATcodes>();
            TotalList.AddRange(list1);
            TotalList.AddRange(list2);
            TotalList.AddRange(list3);
            TotalList.AddRange(list4);
            TotalList.AddRange(list5);

            // Every list holds instances from the same GlobalVar list, so a code added twice is
            // the same object and Distinct keeps one. Direction matches exactly, here without
            // lower-casing.
            CbStandardDkVATSale.DataSource = TotalList
                .Where(w => w.FlowDirection == "Salg")
                .Distinct()
                .ToList();
            // The combo both displays and returns VATCode.
            CbStandardDkVATSale.DisplayMember = "VATCode";
            CbStandardDkVATSale.ValueMember = "VATCode";

            CbStandardDkVATPurchase.DataSource = TotalList
                .Where(w => w.FlowDirection == "Køb")
                .Distinct()
                .ToList();
            CbStandardDkVATPurchase.DisplayMember = "VATCode";
            CbStandardDkVATPurchase.ValueMember = "VATCode";
        }

        /// <summary>
        /// Fills in missing unique_guid_line values on finance postings whose journal rows are
        /// linked from documents with FromModule 0 and FromSubModule 9, showing progress in a wait
        /// form.
        /// </summary>
        private void ultraButton41_Click(object sender, EventArgs e)
        {
            Landaro.Utilities.Loader.WaitFormSmall waitform = new Landaro.Utilities.Loader.WaitFormSmall();
            waitform.Show();

            using (var v1Context = new Utilities.EF.LandaroStdDirectoriesEntities(Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                var Docs = v1Context.Documents.Where(w => w.FromModule == 0 && w.FromSubModule == 9).ToList();

                int docscou = 0;
                foreach (var DocItem in Docs)
                {
                    // The counter is incremented before it is shown, so the text reads "Dokument
                    // 1/120" for the first of 120 documents.
                    waitform.SetLoaderText("Dokument " + ++docscou + "/" + Docs.Count());



                    // A fresh finance context per document keeps each document's tracked changes
                    // separate.
                    using (var v2Context = new Utilities.EF.LandaroFinanceEntities(Utilities.EF.EF_Tools.ChangeConnStr("LandaroFinanceEntities")))
                    {

                        // Journal rows are matched by unique_guid_line against the document's
                        // FromLinkId.
                        var Kladdelist = v2Context.KasseKladdeBogf.Where(w => w.unique_guid_line == DocItem.FromLinkId).ToList();
                        foreach (var Item in Kladdelist)
                        {
                            // A posting belongs to the journal row when all six fields agree and
                            // PostType is "K".
                            var dock = v2Context.Finansposter.Where(
                                w =>
                                w.Company == Item.Company &&
                                w.PostType == "K" &&
                                w.PosteringsListeNr == Item.KladdeId &&
                                w.unique_guid == Item.unique_guid &&
                                w.BilagsNr == Item.BilagsNr &&
                                w.TransAkt == Item.TransAkt
                            ).ToList();

                            foreach (var i in dock)
                            {
                                // Only empty values are filled, so existing links are kept and a
                                // rerun changes nothing already set.
                                if (String.IsNullOrEmpty(i.unique_guid_line))
                                {
                                    i.unique_guid_line = Item.unique_guid_line;

                                    var che = v2Context.ChangeTracker.Entries().Where(x => x.State != System.Data.Entity.EntityState.Detached && x.State == System.Data.Entity.EntityState.Modified).ToList();

                                    var che1 = v2Context.ChangeTracker.Entries().Where(x => x.State != System.Data.Entity.EntityState.Detached && x.State == System.Data.Entity.EntityState.Added).ToList();
                                }
                            }

                            // One save per journal row writes all postings updated for it.
                            v2Context.SaveChanges();
                        }

                    }
                }
            }

            // The wait form is closed and disposed only after every document has been processed.
            waitform.SetLoaderText("Running.. Succesfuldt..  [ 'ok' ]");
            waitform.CloseWaitForm();
            waitform.Dispose();

            return;
        }

        /// <summary>
        /// Runs the same posting backfill as ultraButton41_Click but over every KasseKladdeBogf
        /// row, with no document filter, in one shared finance context.
        /// </summary>
        private void ultraButton41_Click_(object sender, EventArgs e)
        {
            Landaro.Utilities.Loader.WaitFormSmall waitform = new Landaro.Utilities.Loader.WaitFormSmall();
            waitform.Show();

            waitform.SetLoaderText("Running.. [ Tilføj Rabatgrupper til vare ].."); 

            using (var v2Context = new Utilities.EF.LandaroFinanceEntities(Utilities.EF.EF_Tools.ChangeConnStr("LandaroFinanceEntities")))
            {

                // The whole journal table is loaded into memory before the loop.
                var Kladdelist = v2Context.KasseKladdeBogf.ToList();
                foreach (var Item in Kladdelist)
                {
                    var dock = v2Context.Finansposter.Where(
                        w =>
                        w.Company == Item.Company &&
                        w.PostType == "K" &&
                        w.PosteringsListeNr == Item.KladdeId &&
                        w.unique_guid == Item.unique_guid &&
                        w.BilagsNr == Item.BilagsNr &&
                        w.TransAkt == Item.TransAkt
                    ).ToList();

                    foreach (var i in dock)
                    {
                        // As in the filtered version, postings that already have a
                        // unique_guid_line are left alone.
                        if (String.IsNullOrEmpty(i.unique_guid_line))
                        {
                            i.unique_guid_line = Item.unique_guid_line;
                            

                            var che = v2Context.ChangeTracker.Entries().Where(x => x.State != System.Data.Entity.EntityState.Detached && x.State == System.Data.Entity.EntityState.Modified).ToList();

                            var che1 = v2Context.ChangeTracker.Entries().Where(x => x.State != System.Data.Entity.EntityState.Detached && x.State == System.Data.Entity.EntityState.Added).ToList();
                        }
                    }

                    // Saving after each journal row means rows already processed stay stored if a
                    // later one fails.
                    v2Context.SaveChanges();
                }

            }

            waitform.SetLoaderText("Running.. Succesfuldt..  [ 'ok' ]");
            waitform.CloseWaitForm();
            waitform.Dispose();
        }

        /// <summary>
        /// Shows the active company's log entries in the grid, newest first.
        /// </summary>
        private void BtnUpdLandaroLog_Click(object sender, EventArgs e)
        {
            using (var v1Context = new Utilities.EF.LandaroStdDirectoriesEntities(Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {

                // Company comes from GlobalVar.ActiveId, not from any combo on this form.
                var Kladdelist = v1Context.LandaroLog.Where(w => w.company == Landaro.Utilities.GlobalVar.ActiveId).OrderByDescending(ob=>ob.date).ToList();

                GridLandaroLog.DataSource = null;
                GridLandaroLog.SetDataBinding(Kladdelist, "");
            }

        }
    }
}
