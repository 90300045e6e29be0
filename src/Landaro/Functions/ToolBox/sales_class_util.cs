/*
 * Builds one new invoice header record from a debitor's master data together with the caller's
 * origin kind, project number, end discount and order status. Settings for the current session
 * come from GlobalVar: company, standard currency, standard VAT account, user id. The VAT
 * percentage is found through list_converter's tax code list. The header starts empty: number
 * zero, unlocked, dated today, and every total at zero. It is returned as a list holding that
 * single record.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Landaro.Utilities;

using static Landaro.Utilities.Enities.sales_head_class;
using Landaro.Utilities.Enities.debitor_debitor_type_class;
using static Landaro.Utilities.Enities.debitor_class;
using Landaro.Utilities.Enities.product_class;
using Landaro.Utilities.Enities.product_supplier_class;
using Landaro.Utilities.Enities.costprice_class;
using Landaro.Utilities.Enities.service_contract_times_class;
using static Landaro.Utilities.Enities.sales_line_class;

namespace Landaro.Functions.ToolBox
{
    public class sales_class_util
    {
        /// <summary>
        /// Returns a new list holding exactly one header. Nothing is saved here. The number is left
        /// at zero, and all money fields start at zero, so the caller must add lines and work out
        /// totals afterwards. _slutRabatProcent is copied as given to BundRabatPct, with no range
        /// check.
        /// </summary>
        public List<sales_head_data> create_invoice_head_from_debitor(Landaro.Utilities.Enities.debitor_class.debitor _this_debitor_data, FakturaCreatedFrom _createdFrom, int _projNr, decimal _slutRabatProcent, OrdreStatus _ordrestatus)
        {
            List<Landaro.Utilities.Enities.sales_head_class.sales_head_data> _faktura_list = new List<sales_head_data>();
            sales_head_data _Data_faktura_head = new sales_head_data();

            int _bilagstype;
            // Starts at zero on every call, so a real voucher number has to be given later,
            // outside this method.
            int _bilagsnr = 0;
            _bilagstype = 4; // faktura

            // Every header is stamped with the active company from GlobalVar, so the right company
            // must be active before this is called.
            _Data_faktura_head.Company = GlobalVar.ActiveId;
            _Data_faktura_head.BilagsType = _bilagstype; // Faktura
            _Data_faktura_head.BilagsNr = _bilagsnr;
            _Data_faktura_head.Locked = false;
            _Data_faktura_head.LockedBy = "";
            // The voucher, due and delivery dates all take today's date with no time part. Due
            // date equals voucher date, so payment terms are not applied here.
            _Data_faktura_head.BilagsDato = DateTime.Now.Date;
            _Data_faktura_head.ForfaldsDato = DateTime.Now.Date;
            _Data_faktura_head.LeveringsDato = DateTime.Now.Date;
            _Data_faktura_head.FakKundeNr = _this_debitor_data.DebitorNr;
            _Data_faktura_head.FakKundeNavn = _this_debitor_data.Navn;
            _Data_faktura_head.FakKundeAtt = _this_debitor_data.Kontakt;
            _Data_faktura_head.FakKundeAdr1 = _this_debitor_data.Adresse1;
            _Data_faktura_head.FakKundeAdr2 = _this_debitor_data.Adresse2;
            _Data_faktura_head.FakKundePostNr = _this_debitor_data.PostNr;
            _Data_faktura_head.FakKundeBy = _this_debitor_data.Bynavn;

            // The group is read through its string form. A value with no group, or one that fails
            // to parse (for example 70000, which is outside the short range), leaves 0.
            short tmp_gruppe = 0;
            if (_this_debitor_data.Gruppe.HasValue)
                short.TryParse(_this_debitor_data.Gruppe.ToString(), out tmp_gruppe);

            _Data_faktura_head.FakKundeGruppe = tmp_gruppe;
            _Data_faktura_head.FakKundeFinansKonto = "";
            _Data_faktura_head.FakKundeDim = "";
            _Data_faktura_head.LevKundeNr = "";
            _Data_faktura_head.LevKundeNavn = "";
            _Data_faktura_head.LevKundeAtt = "";
            _Data_faktura_head.LevKundeAdr1 = "";
            _Data_faktura_head.LevKundeAdr2 = "";
            _Data_faktura_head.LevKundePostNr = "";
            _Data_faktura_head.LevKundeBy = "";
            _Data_faktura_head.LevKundeGruppe = 0;
            _Data_faktura_head.Levering = "";
            _Data_faktura_head.OrdreNr = 0;
            _Data_faktura_head.DebPrisKode = _this_debitor_data.SalgPrisKode;
            // An empty currency on the debitor falls back to the active standard currency.
            _Data_faktura_head.Valuta = _this_debitor_data.Valuta != "" ? _this_debitor_data.Valuta : GlobalVar.ActiveStdValuta;

            _Data_faktura_head.StdMomsKtoNr = GlobalVar.ActiveStdMomsKode;
            _Data_faktura_head.MomsKode = _this_debitor_data.Momskode;



            // MomsPct is only assigned inside the nested checks below. With no vat_code, a code of
            // 0 or less, or a code missing from the list, this method leaves it unassigned.
            // tax_code itself is only set when vat_code has a value.
            int tmp_tax_code = 0;
            decimal tmp_tax_code_vat_rate = 0.00M;

            if (_this_debitor_data.vat_code.HasValue)
            {
                int.TryParse(_this_debitor_data.vat_code.ToString(), out tmp_tax_code);
                _Data_faktura_head.tax_code = tmp_tax_code;
                if (tmp_tax_code > 0)
                { //  find the vat percentage in the vat table array

                    Landaro.Utilities.Enities.tax_code_class.tax_code_data _tax_code_data = new Landaro.Utilities.Enities.tax_code_class.tax_code_data();
                    // Looks the code up in the in-memory tax code list held by list_converter; the
                    // check on the next step handles a code that is not found.
                    _tax_code_data = list_converter.get_tax_code_from_list_by_id(tmp_tax_code);  // find the tax code object
                    if (_tax_code_data != null)
                    {

                        if (_tax_code_data.vat_rate.HasValue)
                            decimal.TryParse(_tax_code_data.vat_rate.ToString(), out tmp_tax_code_vat_rate);
                        else
                            tmp_tax_code_vat_rate = 0.00M;

                        string tmp_vat_import_offset_account = "";

                        // A null offset account is treated the same as an empty one, so only a
                        // non-empty account counts as a change of direction.
                        if (_tax_code_data.vat_import_offset_account != null)
                            tmp_vat_import_offset_account = _tax_code_data.vat_import_offset_account;

                        // if we have a change of direction account, the VAT percentage should be Zero
                        if (tmp_vat_import_offset_account != "")
                            _Data_faktura_head.MomsPct = 0.00M;
                        else
                            _Data_faktura_head.MomsPct = tmp_tax_code_vat_rate;
                    }
                }
            }




            // Both the plain totals and the RV totals start at zero, and so does excise tax. The
            // header has no lines yet.
            _Data_faktura_head.Subtotal = 0.00M;
            _Data_faktura_head.BundRabatPct = _slutRabatProcent;
            _Data_faktura_head.Fragt = 0.00M;
            _Data_faktura_head.Momspligtigt = 0.00M;
            _Data_faktura_head.Moms = 0.00M;
            _Data_faktura_head.Ialt = 0.00M;
            _Data_faktura_head.Alfa1 = "";
            _Data_faktura_head.SubtotalRV = 0.00M;
            _Data_faktura_head.MomspligtigtRV = 0.00M;
            _Data_faktura_head.MomsRV = 0.00M;
            _Data_faktura_head.IaltRV = 0.00M;
            // Created and modified times, and both user stamps, are set to the same moment and
            // user, because this record is new.
            _Data_faktura_head.m_date = System.DateTime.Now;
            _Data_faktura_head.c_date = System.DateTime.Now;
            _Data_faktura_head.m_by = GlobalVar._CurrentUserId;
            _Data_faktura_head.c_by = GlobalVar._CurrentUserId;



            // Each origin writes a label to Alfa1 and a fixed CreatedFrom code. The label gets the
            // project number added only when that number is not zero. If the origin matches no
            // case, Alfa1 stays empty and CreatedFrom is not set.
            switch (_createdFrom)
            {
                case FakturaCreatedFrom.abonnement:
                    // Example: abonnement with _projNr 12 gives "Abonnement 12" and code 2. With
                    // _projNr 0 it gives just "Abonnement".
                    _Data_faktura_head.Alfa1 = _projNr != 0 ? ("Abonnement " + _projNr.ToString()) : ("Abonnement");
                    _Data_faktura_head.CreatedFrom = 2;
                    break;
                case FakturaCreatedFrom.Arbejdsordre:
                    _Data_faktura_head.Alfa1 = _projNr != 0 ? ("Arbejdsordre " + _projNr.ToString()) : ("Arbejdsordre");
                    _Data_faktura_head.CreatedFrom = 1;
                    break;
                case FakturaCreatedFrom.Service:
                    _Data_faktura_head.Alfa1 = _projNr != 0 ? ("Service " + _projNr.ToString()) : ("Service");
                    _Data_faktura_head.CreatedFrom = 5;
                    break;
                case FakturaCreatedFrom.Pos:
                    _Data_faktura_head.Alfa1 = _projNr != 0 ? ("Pos " + _projNr.ToString()) : ("Pos");
                    _Data_faktura_head.CreatedFrom = 3;
                    break;
                case FakturaCreatedFrom.Projekt:
                    _Data_faktura_head.Alfa1 = _projNr != 0 ? ("Projekt " + _projNr.ToString()) : ("Projekt");
                    _Data_faktura_head.CreatedFrom = 4;
                    break;
                case FakturaCreatedFrom.Requisitionsnota:
                    // Unlike the other cases, the label text here is not the enum member name:
                    // Requisitionsnota is written as "R-Nota".
                    _Data_faktura_head.Alfa1 = _projNr != 0 ? ("R-Nota " + _projNr.ToString()) : ("R-Nota");
                    _Data_faktura_head.CreatedFrom = 6;
                    break;
            }



            _Data_faktura_head.Alfa2 = "";
            _Data_faktura_head.Alfa3 = "";
            _Data_faktura_head.VægtIalt = 0.00M;
            _Data_faktura_head.TransaktionsArt = "F";
            _Data_faktura_head.TransportMåde = "";
            _Data_faktura_head.ProjNr = _projNr;
            _Data_faktura_head.KontantRabat = 0.00M;
            _Data_faktura_head.EkspNr = "";
            _Data_faktura_head.Kasse = "";
            _Data_faktura_head.PBSNr = "";
            _Data_faktura_head.EDato = DateTime.Now;
            // The PDF address and the four per-document email settings are copied from the
            // debitor, so sending choices go along with the invoice.
            _Data_faktura_head.PDFEmail = _this_debitor_data.PDFMail;

            _Data_faktura_head.email_s_offer = _this_debitor_data.email_s_offer;
            _Data_faktura_head.email_s_order = _this_debitor_data.email_s_order;
            _Data_faktura_head.email_s_delivery_note = _this_debitor_data.email_s_delivery_note;
            _Data_faktura_head.email_s_book = _this_debitor_data.email_s_book;



            _Data_faktura_head.Betalingskontrol = "";
            _Data_faktura_head.FIK_ID = "";
            _Data_faktura_head.EANNr = _this_debitor_data.EANNr;
            _Data_faktura_head.EANKontakt = _this_debitor_data.EANKontakt;
            _Data_faktura_head.KundeReference = _this_debitor_data.KundeReference;
            _Data_faktura_head.OrdreReference = _this_debitor_data.OrdreReference;
            _Data_faktura_head.FinansKontoNo = _this_debitor_data.FinansKontoNo;

            // The status is stored twice, as its description text and as its integer value, so
            // both forms stay tied to the one enum argument.
            _Data_faktura_head.OrdreStatus = SystemEnums.GetDescription(_ordrestatus);
            _Data_faktura_head.OrdreStatus_id = (int)_ordrestatus;


            _Data_faktura_head.invoice_type = 0;
            _Data_faktura_head.popuptext_invoice = "";

            _Data_faktura_head.excise_tax_hvd = 0.00M;
            _Data_faktura_head.excise_tax_hvd_RV = 0.00M;


            _Data_faktura_head.is_not_detail_invoice = false;
            _Data_faktura_head.not_detail_line_text = "";
            _Data_faktura_head.not_detail_line_amount = 0.00M;

            _Data_faktura_head.FakUdlaest = false;

            // Each flag is read through its string form. A nullable bool with no value keeps the
            // local default.
            bool tmp_pdf2 = false;
            if (_this_debitor_data.PDF.HasValue)
                bool.TryParse(_this_debitor_data.PDF.ToString(), out tmp_pdf2);
            _Data_faktura_head.PDFviaEmail = tmp_pdf2;

            bool tmp_OIO_invoice = false;
            if (_this_debitor_data.OIO_invoice.HasValue)
                bool.TryParse(_this_debitor_data.OIO_invoice.ToString(), out tmp_OIO_invoice);
            _Data_faktura_head.OIO_invoice = tmp_OIO_invoice;

            // Unlike the PDF and OIO flags, printing defaults to true. A debitor with no print
            // setting still gets a printed invoice.
            bool tmp_print_invoice = true;
            if (_this_debitor_data.print_invoice.HasValue)
                bool.TryParse(_this_debitor_data.print_invoice.ToString(), out tmp_print_invoice);
            _Data_faktura_head.print_invoice = tmp_print_invoice;






            // The single header is wrapped in a list for the caller.
            _faktura_list.Add(_Data_faktura_head);

            return _faktura_list;
        }























    }

}
