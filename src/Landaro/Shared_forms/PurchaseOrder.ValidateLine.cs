/*
 * Validates one purchase order line and then saves the order context. ValidateLine checks a
 * product line's sales and inventory accounts against the in-memory account list, its VAT code,
 * its product, its quantity and its discounted total. It also re-applies the purchase posting rule
 * (KONTBUY) matched by product group and creditor group, writing the rule's accounts back onto the
 * line. Problems are not thrown: each becomes a MsgList appended to the shared ErrorMsgList, and
 * the boolean result is simply whether that list is empty. When no error is pending and the
 * creditor setting asks for it, ValidateWorkOrderLines checks the line's work order and sets the
 * line's project source.
 */
using System;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Transactions;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using static Landaro.Utilities.ProductEnities;
using static Landaro.Utilities.Enities.WorkOrderEnities;

using Landaro41.EssentialsLayer;
using Landaro.Parameters;
using Landaro.Translation;
using Landaro.Utilities.Loader;
using static Landaro.Utilities.ListConverter;

namespace Landaro.Shared_forms
{
    // ReSharper disable once HollowTypeName
    public partial class PurchaseOrder : Form
    {
        /// <summary>
        /// Returns true only when ErrorMsgList is empty after the run. That list is a form field
        /// and is not cleared here, so messages left by earlier calls also make this return false.
        /// _validateVare runs the account, VAT, product and posting-rule checks, _validate
        /// recalculates the line total, OnlySaveIfValid gates the save, and ReturnError is passed
        /// on to the work order check.
        /// </summary>
        private bool ValidateLine(PurchLine_TMP ValLine, List<KONTBUY> PurchasePosting, bool _validate, bool _validateVare, bool OnlySaveIfValid, bool ReturnError)
        {
            // An exception escaping the inner checks is only logged. The method then still returns
            // according to ErrorMsgList, so a failure that added no message yields true.
            try
            {
                // An empty rules list is replaced by all KONTBUY rows for the active company. The
                // reassignment rebinds the parameter only, so the caller's list stays empty and
                // the rows are queried again on the next call.
                if (PurchasePosting.Count == 0)
                    PurchasePosting = PurchaseOrderContext.KONTBUY.Where(w => w.Company == GlobalVar.ActiveId).ToList();

                // With no lines in the header's line collection, every check is skipped and the
                // method goes straight to the save decision.
                if (bsHeaderItem.PurchLine_TMP.Count > 0)
                {
                    if (_validateVare && ValLine != null)
                    {
                        var count = 0;
                        // Account existence is checked only for product lines. It runs on the
                        // values the line holds before the posting rule below may overwrite them,
                        // so a rule-corrected account is only verified on a later validation.
                        if (Convert.ToInt32(ValLine.LinieType) == Convert.ToInt32(PurchaseLineTypes.Vare))
                        {
                            if (!string.IsNullOrEmpty(Convert.ToString(ValLine.VareSalgsFinansNr)))
                            {
                                // A non-numeric account leaves the parsed value at 0, so it passes
                                // only if an account numbered 0 exists in the list.
                                int.TryParse(Convert.ToString(ValLine.VareSalgsFinansNr), out var ProductSalesAccountNo);
                                if (!InMemoryLists.FinancialAccounts().Where(w => w.account_no == ProductSalesAccountNo).Any())
                                {
                                    var msg = new MsgList
                                    {
                                        Type = "ERROR",
                                        NameLabel = "Købsordre",
                                        Name = "Varesalg kontonr.",
                                        ShortText = "Kontonr " + Convert.ToString(ValLine.VareSalgsFinansNr) + " findes ikke",
                                        Text = "Kontonr " + Convert.ToString(ValLine.VareSalgsFinansNr) + " findes ikke",
                                        ExtraText = "VareNr: " + ValLine.VareNr + ", Linjenr: " + ValLine.LinieNr.ToString(),
                                        BreakSwitch = false
                                    };
                                    ErrorMsgList.Add(msg);
                                }
                            }
                            else if (string.IsNullOrEmpty(Convert.ToString(ValLine.VareSalgsFinansNr)))
                            {
                                var msg = new MsgList
                                {
                                    Type = "ERROR",
                                    NameLabel = "Købsordre",
                                    Name = "Varesalg kontonr.",
                                    ShortText =
                                        "Mangler kontonr " + Convert.ToString(ValLine.VareSalgsFinansNr) + " på konteringen",
                                    Text = "Mangler kontonr " + Convert.ToString(ValLine.VareSalgsFinansNr) + " på konteringen",
                                    ExtraText = "VareNr: " + ValLine.VareNr + ", Linjenr: " + ValLine.LinieNr.ToString(),
                                    BreakSwitch = false
                                };
                                ErrorMsgList.Add(msg);
                            }
                            // Same existence and missing-value checks as above, applied to the
                            // inventory account.
                            if (!string.IsNullOrEmpty(Convert.ToString(ValLine.LagerFinansNr)))
                            {
                                int.TryParse(Convert.ToString(ValLine.LagerFinansNr), out var ProductInventoryAccountNo);
                                if (!InMemoryLists.FinancialAccounts().Where(w => w.account_no == ProductInventoryAccountNo).Any())
                                {
                                    var msg = new MsgList
                                    {
                                        Type = "ERROR",
                                        NameLabel = "Købsordre",
                                        Name = "Lager kontonr.",
                                        ShortText = "Kontonr " + Convert.ToString(ValLine.LagerFinansNr) + " findes ikke",
                                        Text = "Kontonr " + Convert.ToString(ValLine.LagerFinansNr) + " findes ikke",
                                        ExtraText = "VareNr: " + ValLine.VareNr + ", Linjenr: " + ValLine.LinieNr.ToString(),
                                        BreakSwitch = false
                                    };
                                    ErrorMsgList.Add(msg);
                                }

                            }
                            else if (string.IsNullOrEmpty(Convert.ToString(ValLine.LagerFinansNr)))
                            {
                                var msg = new MsgList
                                {
                                    Type = "ERROR",
                                    NameLabel = "Købsordre",
                                    Name = "Lager kontonr.",
                                    ShortText =
                                        "Mangler kontonr " + Convert.ToString(ValLine.LagerFinansNr) + " på konteringen",
                                    Text = "Mangler kontonr " + Convert.ToString(ValLine.LagerFinansNr) + " på konteringen",
                                    ExtraText = "VareNr: " + ValLine.VareNr + ", Linjenr: " + ValLine.LinieNr.ToString(),
                                    BreakSwitch = false
                                };
                                ErrorMsgList.Add(msg);
                            }
                        }

                        // VAT codes are required on product and asset lines only; the line's
                        // tax_code must match the id of a loaded VAT code.
                        if (ValLine.LinieType == (int)PurchaseLineTypes.Vare || ValLine.LinieType == (int)PurchaseLineTypes.Aktiv)
                        {
                            if (InMemoryLists.VatCodes().Where(w => w.id == ValLine.tax_code).FirstOrDefault() == null)
                            {
                                var msg = new MsgList
                                {
                                    Type = "ERROR",
                                    NameLabel = "Købsordre",
                                    Name = "Momskode",
                                    ShortText = "Linje er sat til en momskode der ikke findes.",
                                    Text = "Linje er sat til en momskode der ikke findes.",
                                    ExtraText = "VareNr: " + ValLine.VareNr + ", Linjenr: " + ValLine.LinieNr.ToString(),
                                    BreakSwitch = false
                                };
                                ErrorMsgList.Add(msg);
                            }
                        }


                        // _doUpdate records whether anything on the line differs from the product
                        // master or the matched rule. Once it is set, all three accounts are
                        // rewritten from the rule.
                        var _doUpdate = false;
                        var _thisKonBuy = PurchaseLineTypes.Vare;
                        // If LinieType is not numeric, num2 stays 0 and that value is cast to the
                        // line type.
                        Int32.TryParse(Convert.ToString(ValLine.LinieType), out var num2);
                        _thisKonBuy = (PurchaseLineTypes)num2;

                        // Progress is only reported while a wait form is open.
                        if (_runWaitForm != null)
                        {
                            wait_form.set_counter(++count, bsHeaderItem.PurchLine_TMP.Count(),
                                ref _runWaitForm, "Validering - [ Behandler Linje ", "]");
                        }

                        // Errors in the product and rule handling are caught per line. A generic
                        // message is added, the exception is logged, and the method carries on to
                        // the total recalculation.
                        try
                        {
                            if (_thisKonBuy == PurchaseLineTypes.Vare)
                            {
                                // When the product found differs from the line's number only in
                                // letter case, the catalogue spelling replaces the line's, so
                                // 'ab100' becomes 'AB100'. The checks below need an exact match.
                                var Product = ProductTools.GetStaticProduct(ValLine.VareNr);
                                if (Product != null && Product.VareNr != null && Product.VareNr != ValLine.VareNr && Product.VareNr.ToLower() == ValLine.VareNr.ToLower())
                                {
                                    ValLine.VareNr = Product.VareNr;
                                }
                                // Only a product whose number now equals the line's exactly is
                                // validated; anything else falls to the 'not found or not active'
                                // error.
                                if (Product != null && Product.VareNr == ValLine.VareNr)
                                {
                                    // A failed parse leaves its value at 0, which feeds straight
                                    // into the zero-quantity and total checks below.
                                    Int32.TryParse(Convert.ToString(Product.Gruppe), out var ProductGroup02);
                                    decimal.TryParse(Convert.ToString(ValLine.Antal), out var Qt);
                                    decimal.TryParse(Convert.ToString(ValLine.Pris), out var cost);
                                    decimal.TryParse(Convert.ToString(ValLine.RabatPct), out var dis);
                                    decimal.TryParse(Convert.ToString(ValLine.Ialt), out var total);
                                    decimal.TryParse(Convert.ToString(ValLine.Moms), out var vat);
                                    decimal.TryParse(Convert.ToString(ValLine.MomsPct), out var vatPct);

                                    // A non-empty product type that differs from the line's is
                                    // copied onto the line. It also forces the account rewrite
                                    // below, even when the accounts already match the rule.
                                    if (Convert.ToString(ValLine.Varetype) != Convert.ToString(Product.VareType) &&
                                        Convert.ToString(Product.VareType) != "")
                                    {
                                        Int16.TryParse(Convert.ToString(Product.VareType), out var OutputId);
                                        ValLine.Varetype = OutputId;
                                        _doUpdate = true;
                                    }
                                    var ThisKontbuy = new KONTBUY();
                                    // ThisKontbuy starts as an empty rule, not null. If either
                                    // group fails to parse, the lookup is skipped and no rules
                                    // error is raised. The empty rule's blank accounts then become
                                    // ErrorAccount if a rewrite is forced.
                                    var IsValidProdGrp = int.TryParse(Convert.ToString(Product.Gruppe),
                                        out ProductGroup02);

                                    // The active supplier list is rebuilt into _dtKreditor on
                                    // every call. It is used to find the group of the creditor
                                    // number shown in cbFakKundeNr.
                                    _dtKreditor = (from w in InMemoryLists.Suppliers(false) where w.is_active == 1 select w).ToList().ListConverter_ToDataTable("Kreditor");
                                    var IsValidDebGrp = int.TryParse(GetKreditorGruppe(_dtKreditor, cbFakKundeNr.Text).ToString(), out var CreditorGroup02);

                                    // Takes the first rule whose product group and creditor group
                                    // ranges both contain the values, with inclusive bounds.
                                    // Example: product group 20 with creditor group 3 matches a
                                    // rule spanning groups 10 to 29 and creditor groups 1 to 5. If
                                    // no rule matches, FirstOrDefault gives null and the rules
                                    // error is raised.
                                    if (IsValidProdGrp && IsValidDebGrp)
                                        ThisKontbuy = PurchasePosting.Where(w => ProductGroup02 >= w.FraVareGruppe && ProductGroup02 <= w.TilVareGruppe && CreditorGroup02 >= w.FraKreditorGruppe && CreditorGroup02 <= w.TilKreditorGruppe).FirstOrDefault();

                                    if (ThisKontbuy != null)
                                    {
                                        // The line's VareSalgsFinansNr is compared with the rule's
                                        // VareKøbFinansNr. A blank rule account never triggers a
                                        // rewrite on its own.
                                        if (Convert.ToString(ValLine.VareSalgsFinansNr) != Convert.ToString(ThisKontbuy.VareKøbFinansNr) && Convert.ToString(ThisKontbuy.VareKøbFinansNr) != "")
                                        {
                                            _doUpdate = true;
                                        }
                                        if (Convert.ToString(ValLine.VareForbrugFinansNr) != Convert.ToString(ThisKontbuy.LagerRegFinansNr) && Convert.ToString(ThisKontbuy.LagerRegFinansNr) != "")
                                        {
                                            _doUpdate = true;
                                        }
                                        if (Convert.ToString(ValLine.LagerFinansNr) != Convert.ToString(ThisKontbuy.LagerFinansNr) && Convert.ToString(ThisKontbuy.LagerFinansNr) != "")
                                        {
                                            _doUpdate = true;
                                        }
                                        // All three accounts are overwritten together. Any account
                                        // the rule leaves blank becomes ErrorAccount, so a rewrite
                                        // never leaves an account empty.
                                        if (_doUpdate)
                                        {
                                            ValLine.VareSalgsFinansNr = Convert.ToString(ThisKontbuy.VareKøbFinansNr);
                                            ValLine.VareForbrugFinansNr = Convert.ToString(ThisKontbuy.LagerRegFinansNr);
                                            ValLine.LagerFinansNr = Convert.ToString(ThisKontbuy.LagerFinansNr);
                                            if (Convert.ToString(ThisKontbuy.VareKøbFinansNr) == "")
                                                ValLine.VareSalgsFinansNr = ErrorAccount;
                                            if (Convert.ToString(ThisKontbuy.LagerRegFinansNr) == "")
                                                ValLine.VareForbrugFinansNr = ErrorAccount;
                                            if (Convert.ToString(ThisKontbuy.LagerFinansNr) == "")
                                                ValLine.LagerFinansNr = ErrorAccount;
                                        }
                                    }
                                    else
                                    {
                                        // Raised when no rule covers the product and creditor
                                        // group pair; the line's accounts are left as they are.
                                        var msg = new MsgList
                                        {
                                            Type = "ERROR",
                                            NameLabel = "Købsordre",
                                            Name = "Købskonteringsreglerne",
                                            ShortText = "Fejl i Købskonteringsreglerne for varegruppe: " + ProductGroup02 +
                                                        " med kreditorgruppe: " + CreditorGroup02.ToString(),
                                            Text = "Fejl i Købskonteringsreglerne for varegruppe: " + ProductGroup02 +
                                                   " med kreditorgruppe: " + CreditorGroup02.ToString(),
                                            ExtraText = "VareNr: " + ValLine.VareNr + ", Linjenr: " + ValLine.LinieNr.ToString(),
                                            BreakSwitch = false
                                        };
                                        ErrorMsgList.Add(msg);
                                    }

                                    decimal.TryParse(tbMomsPct.Text, out var MomsPct);

                                    // A quantity that is zero, or that could not be parsed, is
                                    // reported.
                                    if (Qt == decimal.Zero)
                                    {
                                        var msg = new MsgList
                                        {
                                            Type = "ERROR",
                                            NameLabel = "Købsordre",
                                            Name = "Antal",
                                            ShortText = "Antal må ikke være 0",
                                            Text = "Antal må ikke være 0",
                                            ExtraText = "VareNr: " + ValLine.VareNr + ", Linjenr: " + ValLine.LinieNr.ToString(),
                                            BreakSwitch = false
                                        };
                                        ErrorMsgList.Add(msg);
                                    }
                                    // The stored total must equal quantity times price less the
                                    // discount percent, rounded to 2 decimals away from zero.
                                    // Example: 3 times 12.50 times (1 - 10/100) = 33.75, so a
                                    // stored 33.74 raises the discount error. When _validate is
                                    // also set, this check runs before the recalculation below
                                    // corrects Ialt, so the error is still reported on this call.
                                    if (Math.Round(Qt * cost * (1 - (dis / 100)), 2,
                                            MidpointRounding.AwayFromZero) != total)
                                    {
                                        var msg = new MsgList
                                        {
                                            Type = "ERROR",
                                            NameLabel = "Købsordre",
                                            Name = "Linjerabat",
                                            ShortText = "Fejl i rabatten",
                                            Text = "Fejl i rabatten",
                                            ExtraText = "VareNr: " + ValLine.VareNr + ", Linjenr: " + ValLine.LinieNr.ToString(),
                                            BreakSwitch = false
                                        };
                                        ErrorMsgList.Add(msg);
                                    }
                                }
                                else
                                {
                                    var msg = new MsgList
                                    {
                                        Type = "ERROR",
                                        NameLabel = "Købsordre",
                                        Name = "Vare",
                                        ShortText = "Vare [" + ValLine.VareNr +
                                                    "] findes ikke eller er ikke sat til aktiv",
                                        Text = "Vare [" + ValLine.VareNr + "] findes ikke eller er ikke sat til aktiv",
                                        ExtraText = "VareNr: " + ValLine.VareNr + ", Linjenr: " + ValLine.LinieNr.ToString(),
                                        BreakSwitch = false
                                    };
                                    ErrorMsgList.Add(msg);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // The message carries no exception details; those go only to the log
                            // call below.
                            var msg = new MsgList
                            {
                                Type = "ERROR",
                                NameLabel = "Købsordre",
                                Name = "Linje",
                                ShortText = "Der skete en fejl i validering af linjerne, Kontakt din Landaro Business+ forhandler!",
                                Text = "Der skete en fejl i validering af linjerne, Kontakt din Landaro Business+ forhandler!",
                                ExtraText = "VareNr: " + ValLine.VareNr + ", Linjenr: " + ValLine.LinieNr.ToString(),
                                BreakSwitch = false
                            };
                            ErrorMsgList.Add(msg);

                            // The log entry name is the current time as a string, with slashes and
                            // spaces turned into underscores and colons removed.
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "PurchaseOrder.cs Validate_InvoiceLines (#str_linietype)", ex, "_thisLineType: " + _thisKonBuy + Environment.NewLine + "Line.VareNr: " + ValLine.VareNr);
                        }
                    }

                    // The recalculation uses the same formula as the discount check, written as
                    // (100 - discount) / 100. A stored total that differs is replaced without a
                    // message. Example: quantity 2 at 9.99 with no discount sets Ialt to 19.98.
                    if (_validate)
                    {
                        decimal.TryParse(Convert.ToString(ValLine.Antal), out var qty);
                        decimal.TryParse(Convert.ToString(ValLine.Pris), out var cost);
                        decimal.TryParse(Convert.ToString(ValLine.RabatPct), out var dis);
                        decimal.TryParse(Convert.ToString(ValLine.Ialt), out var total);
                        decimal.TryParse(Convert.ToString(ValLine.Moms), out var vat);
                        decimal.TryParse(Convert.ToString(ValLine.MomsPct), out var vatPct);

                        var totalregn = Math.Round(qty * cost * ((100 - dis) / 100), 2, MidpointRounding.AwayFromZero);

                        if (totalregn != total)
                        {
                            if (ValLine != null)
                            {
                                if (ValLine.Ialt != totalregn)
                                {
                                    ValLine.Ialt = totalregn;
                                }
                            }
                            else
                            {
                                var msg = new MsgList
                                {
                                    Type = "ERROR",
                                    NameLabel = "Købsordre",
                                    Name = "Linje i alt",
                                    ShortText = "(antal * pris) afviger fra linjens i alt." + Environment.NewLine + "Udregnet i alt = " + totalregn.ToString() + Environment.NewLine + "Linje i alt = " + total.ToString(),
                                    Text = "(antal * pris) afviger fra linjens i alt." + Environment.NewLine + "Udregnet i alt = " + totalregn.ToString() + Environment.NewLine + "Linje i alt = " + total.ToString(),
                                    ExtraText = "VareNr: " + ValLine.VareNr + ", Linjenr: " + ValLine.LinieNr.ToString(),
                                    BreakSwitch = false
                                };
                                ErrorMsgList.Add(msg);
                            }
                        }

                        // Work order checks run only when no error message is pending and the
                        // creditor setting external_no_field is on. WorkOrdreData is called
                        // immediately before ValidateWorkOrderLines, which reads _WorkOrders_TMP.
                        if (ErrorMsgList.Count == 0 && creditor_settings.external_no_field)
                        {
                            WorkOrdreData();
                            ValidateWorkOrderLines(ValLine, ReturnError);
                        }

                    }
                }
                // Saves when the caller does not require validity, or when it does and no error
                // message is pending. The single & evaluates both operands but gives the same
                // result as &&.
                if ((ErrorMsgList.Count == 0 & OnlySaveIfValid) || !OnlySaveIfValid)
                {
                    SavePurchaseOrderContext(true);
                }
            }
            catch (Exception ex)
            {
                // Uses the same log name format as the per-line handler, with no extra context.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "PurchaseOrder.cs ValidateLine (#FULL)", ex, "");
            }

            // An error message in the list, from this call or an earlier one, makes the result
            // false.
            if (ErrorMsgList.Count == 0)

                return true;

            return false;

        }

        private void ValidateWorkOrderLines(PurchLine_TMP Line, bool ReturnError)
        {
            // A null id gives an empty string, so a null and a zero id both clear the link and
            // reset the project type to 0.
            if (Line.Proj_hvd_id == 0 || string.IsNullOrEmpty(Convert.ToString(Line.Proj_hvd_id)))
            {
                Line.arbj_proj_type = 0;
                Line.Proj_hvd_id = null;
                return;
            }
            int _project_hvd_id = 0;
            int _thisLineType = 0;
            int linieNr = 0;
            Int32.TryParse(Convert.ToString(Line.LinieNr), out linieNr);
            Int32.TryParse(Convert.ToString(Line.Proj_hvd_id), out _project_hvd_id);
            // Negative ids, and ids that fail to parse, are ignored and leave the line unchanged.
            if (_project_hvd_id > 0)
            {
                Int32.TryParse(Convert.ToString(Line.LinieType), out _thisLineType);
                var _intliner = (PurchaseLineTypes)_thisLineType;
                // Only product, comment and asset lines are checked against work orders; other
                // line types keep their current values.
                if (_intliner == PurchaseLineTypes.Vare || _intliner == PurchaseLineTypes.Kommentar || _intliner == PurchaseLineTypes.Aktiv)
                {
                    // The context is created on each call and disposed by the using block. It is
                    // only queried when the work order is not among the loaded ones and
                    // ReturnError is set.
                    using (LandaroStdDirectoriesEntities Context = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                    {
                        // A work order in _WorkOrders_TMP with voucher type 0 and the given number
                        // counts as open. Otherwise the OPGHVD table decides whether it is
                        // reported as archived or missing.
                        if (!_WorkOrders_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.BilagsType == 0 && w.BilagsNr == _project_hvd_id).Any())
                        {
                            // With ReturnError false, an unknown work order adds no message and
                            // leaves arbj_proj_type as it was.
                            if (ReturnError)
                            {
                                var opghvd = Context.OPGHVD.Where(w => w.Company == GlobalVar.ActiveId && w.BilagsType == 0 && w.BilagsNr == _project_hvd_id).FirstOrDefault();
                                // The work order is present in the database but not among the
                                // loaded ones, so it is reported as archived. The line still gets
                                // the OrderLine source.
                                if (opghvd != null)
                                {
                                    var _errMsgTxt = "Arbejdsordre " + _project_hvd_id.ToString() + " er arkiveret." + Environment.NewLine
                                                                     + "For at bogføre købsordren skal arbejdsordre " + _project_hvd_id.ToString() + " genåbnes eller arbejdsordre på linje skal ændres til en arbejdsordre der er åben";
                                    var msg =
                                        new MsgList
                                        {
                                            Type = "ERROR",
                                            NameLabel = "Købsordre",
                                            Name = "Arbejdsordre",
                                            ShortText = "Arbejdsordre " + _project_hvd_id.ToString() + " er arkiveret",
                                            Text = _errMsgTxt,
                                            ExtraText = "VareNr: " + Line.VareNr + ", Linjenr: " + (Line.LinieNr + 1).ToString(),
                                            BreakSwitch = false
                                        };
                                    ErrorMsgList.Add(msg);
                                    Line.arbj_proj_type = (byte)LinePurchaseProjSource.OrderLine;
                                    return;
                                }
                                else
                                {
                                    // The work order is not in the database either, so the line is
                                    // marked NoProjLine but keeps its Proj_hvd_id.
                                    var msg =
                                      new MsgList
                                      {
                                          Type = "ERROR",
                                          NameLabel = "Købsordre",
                                          Name = "Arbejdsordre",
                                          ShortText =
                                              "Købsfaktura kunne ikke bogføres! Det angivet arbejdsordre (" + Line.Proj_hvd_id.ToString() +
                                              ") i linje nr. " + (Line.LinieNr + 1).ToString() + " finde ikke.",
                                          Text =
                                              "Købsfaktura kunne ikke bogføres! Det angivet arbejdsordre (" + Line.Proj_hvd_id.ToString() +
                                              ") i linje nr. " + (Line.LinieNr + 1).ToString() + " finde ikke.",
                                          ExtraText = "VareNr: " + Line.VareNr + ", Linjenr: " + (Line.LinieNr + 1).ToString(),
                                          BreakSwitch = false
                                      };
                                    ErrorMsgList.Add(msg);
                                    Line.arbj_proj_type = (byte)LinePurchaseProjSource.NoProjLine;
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // The work order is open, so the line is marked as taking its project
                            // from the order line.
                            Line.arbj_proj_type = (byte)LinePurchaseProjSource.OrderLine;
                        }
                    }
                }
            }
        }
    }
}
