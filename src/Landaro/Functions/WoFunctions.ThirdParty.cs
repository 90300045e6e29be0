/*
 * Helpers for work orders of the active company (GlobalVar.ActiveId), used by outside callers.
 * They read the two numbers of an order reference, find orders among the open (OPGHVD_TMP) and
 * closed (OPGHVD) tables, and move a closed order back to the open tables by copying matching
 * properties. They also create and save new headers, lines and employee journal lines, and round
 * times and compute prices and profit. Most methods open and dispose their own
 * LandaroStdDirectoriesEntities or db_conn; the two lookups and OpenWoLineCalcProfit instead work
 * in the caller's context. CreateWorkOrderHeaderFromDebitor takes the next number from the number
 * series before it builds or saves anything.
 */
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;

namespace Landaro.Functions
{
    public partial class WoFunctions
    {
        /// <summary>
        /// Reads the two numbers of an order reference such as "A123/45": the start character is
        /// dropped, the rest split on the split character; the first number goes to first, the
        /// second to second. What can't be read stays as it was.
        /// </summary>
        public static void GetWorkOrderValues(ref int first, ref int second, string startChar, string splitChar, string reference)
        {
            // Null, empty or whitespace input returns at once, leaving first and second as the
            // caller set them.
            if (string.IsNullOrWhiteSpace(reference)) return;
            string text = reference.Trim();
            // The start prefix is matched without regard to case, so "a123/45" and "A123/45" both
            // become "123/45" before the split.
            if (!string.IsNullOrEmpty(startChar) && text.StartsWith(startChar, StringComparison.OrdinalIgnoreCase))
                text = text.Substring(startChar.Length);
            // With no split character the whole text counts as the first part. Trace for "A123/45"
            // with "A" and "/": parts are "123" and "45", so first = 123 and second = 45.
            string[] parts = string.IsNullOrEmpty(splitChar) ? new[] { text } : text.Split(new[] { splitChar }, StringSplitOptions.None);
            // Each number is taken only if it parses. "A123" sets first to 123 and leaves second
            // alone; in "1/2/3" the third part is ignored.
            if (parts.Length > 0 && int.TryParse(parts[0].Trim(), out int a)) first = a;
            if (parts.Length > 1 && int.TryParse(parts[1].Trim(), out int b)) second = b;
        }

        /// <summary>
        /// Finds a work order of the active company by its number: among the open orders first, then,
        /// when alsoClosed, among the closed ones. What is not found stays null.
        /// </summary>
        public static void GetWorkorderOnNo(ref OPGHVD_TMP woOpen, ref OPGHVD woClosed, int workOrderNo, LandaroStdDirectoriesEntities entities, bool alsoClosed)
        {
            // woOpen is always assigned and becomes null when no open order has this number.
            woOpen = entities.OPGHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.BilagsNr == workOrderNo).FirstOrDefault();
            // woClosed is only written when no open order is found and alsoClosed is set; in every
            // other case it keeps whatever the caller passed in.
            if (woOpen == null && alsoClosed)
                woClosed = entities.OPGHVD.Where(w => w.Company == GlobalVar.ActiveId && w.BilagsNr == workOrderNo).FirstOrDefault();
        }

        /// <summary>
        /// As GetWorkorderOnNo, found by the order's id in the mobile app.
        /// </summary>
        public static void GetWorkorderOnMobilId(ref OPGHVD_TMP woOpen, ref OPGHVD woClosed, string mobilId, LandaroStdDirectoriesEntities entities, bool alsoClosed)
        {
            // Same lookup as GetWorkorderOnNo, keyed on mobil_id instead of BilagsNr; the first
            // match in each table wins.
            woOpen = entities.OPGHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.mobil_id == mobilId).FirstOrDefault();
            if (woOpen == null && alsoClosed)
                woClosed = entities.OPGHVD.Where(w => w.Company == GlobalVar.ActiveId && w.mobil_id == mobilId).FirstOrDefault();
        }

        /// <summary>
        /// Moves a closed work order back among the open ones: the header, and with withLines its
        /// lines, are copied to OPGHVD_TMP/OPGLIN_TMP; with deleteClosed the closed copy is removed.
        /// False when the order is already open or nothing was moved.
        /// </summary>
        public static bool Workorder_MoveToOpen(OPGHVD closedWo, bool withLines, bool deleteClosed)
        {
            // A null order moves nothing and reports false.
            if (closedWo == null) return false;
            using (LandaroStdDirectoriesEntities entities = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                // The order counts as already open when an open header has the same company, type
                // and number; nothing is written in that case.
                if (entities.OPGHVD_TMP.Any(w => w.Company == closedWo.Company && w.BilagsType == closedWo.BilagsType && w.BilagsNr == closedWo.BilagsNr))
                    return false;
                // The id copied from the closed row is reset to 0 so the saved header gets a new
                // key of its own.
                OPGHVD_TMP openWo = CopyValues(closedWo, new OPGHVD_TMP());
                openWo.Id = 0;
                entities.OPGHVD_TMP.Add(openWo);
                // The header is saved on its own first so that openWo.Id holds the key the
                // database gave it, which each copied line then takes as wo_head_id.
                entities.SaveChanges();

                // The closed lines are read even without withLines, because deleteClosed removes
                // this same set.
                List<OPGLIN> closedLines = entities.OPGLIN.Where(w => w.Company == closedWo.Company && w.BilagsType == closedWo.BilagsType && w.BilagsNr == closedWo.BilagsNr).ToList();
                if (withLines)
                {
                    foreach (OPGLIN closedLine in closedLines)
                    {
                        OPGLIN_TMP openLine = CopyValues(closedLine, new OPGLIN_TMP());
                        openLine.Id = 0;
                        openLine.wo_head_id = openWo.Id;
                        entities.OPGLIN_TMP.Add(openLine);
                    }
                }
                // The closed header is fetched again by id inside this context; the object passed
                // in is not attached to it, so it can't be removed directly.
                if (deleteClosed)
                {
                    entities.OPGLIN.RemoveRange(closedLines);
                    OPGHVD closedRow = entities.OPGHVD.FirstOrDefault(w => w.Id == closedWo.Id);
                    if (closedRow != null) entities.OPGHVD.Remove(closedRow);
                }
                // This second save writes the copied lines and the removals together; the new
                // header was already saved before it.
                entities.SaveChanges();
                return true;
            }
        }

        /// <summary>
        /// CreateWorkOrder for the EF rows of the debtor, payments and employees.
        /// </summary>
        public static int CreateWorkOrder(Debitor single_debitor, List<BETALBET> list_payments, List<Medarbejder> list_employees, ref int annex_no, ref string DebitorValuta, ref string CurrencyLabel, ref decimal CurrencyRate, string CameFrom, bool askAddress = true, WorkOrdreCreatedFrom? createdFrom = null)
        {
            // The EF debtor, payments and employees are copied into the WO data classes with
            // CopyValues, and a null debtor stays null. Both lists must be non-null, because
            // Select is called on them.
            return CreateWorkOrder(single_debitor == null ? null : CopyValues(single_debitor, new Landaro.Utilities.Data_class.WO.Debitor()),
                list_payments.Select(p => CopyValues(p, new Landaro.Utilities.Data_class.WO.BETALBET())).ToList(),
                list_employees.Select(m => CopyValues(m, new Landaro.Utilities.Data_class.WO.Medarbejder())).ToList(),
                ref annex_no, ref DebitorValuta, ref CurrencyLabel, ref CurrencyRate, CameFrom, askAddress, createdFrom);
        }

        // Copies the plain column values that both rows hold under the same name.
        private static T CopyValues<T>(object from, T to)
        {
            // Only writable properties whose type is a value type or string are copied, so
            // navigation properties and collections are skipped. A Nullable<T> counts as a value
            // type.
            foreach (var toProp in typeof(T).GetProperties().Where(p => p.CanWrite && (p.PropertyType.IsValueType || p.PropertyType == typeof(string))))
            {
                // The source property is looked up by name on the runtime type of from, and its
                // type must match exactly. An int source does not fill an int? target, and a
                // target property missing on the source keeps its current value.
                var fromProp = from.GetType().GetProperty(toProp.Name);
                if (fromProp != null && fromProp.PropertyType == toProp.PropertyType)
                    toProp.SetValue(to, fromProp.GetValue(from));
            }
            // The same instance that was passed as to is returned, which lets callers write
            // CopyValues(x, new T()) in one expression.
            return to;
        }

        /// <summary>
        /// Tells the responsible employee of a work order, through the users' message popup, that
        /// the order is now theirs.
        /// </summary>
        public static void SendWoResponsibleNotify(OPGHVD_TMP wo)
        {
            // An order with no responsible employee (null or zero or less) sends no message.
            if (wo == null || wo.OpgAnsvarlig.GetValueOrDefault() <= 0) return;
            using (db_conn conn = new db_conn())
            {
                // The recipient is the responsible employee's number passed as text, over a
                // db_conn opened just for this popup.
                db_dialog_popup_func.add_dialog_popup("Arbejdsordre", "Du er ansvarlig for arbejdsordre " + wo.BilagsNr, "", Convert.ToString(wo.OpgAnsvarlig), conn.da, conn.cn);
            }
        }

        /// <summary>
        /// The time cut to whole seconds, so that times read back from the app compare equal.
        /// </summary>
        public static DateTime NormalizeToSecond(DateTime value)
        {
            // Subtracting the remainder of the ticks drops everything below a whole second while
            // keeping the Kind. Example: 10:15:30.789 becomes 10:15:30.000.
            return new DateTime(value.Ticks - value.Ticks % TimeSpan.TicksPerSecond, value.Kind);
        }

        /// <summary>
        /// Sales price of a work order line: the product's price for the customer's price code,
        /// currency and rate. The discount is left as the caller holds it.
        /// </summary>
        public static void calc_salesprice(decimal _antal, string _vareNr, string _kundeNr, decimal _momsProcent, string _valuta, decimal _kurs, string _prisKode, ref decimal _pris, ref decimal _rabatPct)
        {
            using (db_conn conn = new db_conn())
            {
                decimal _prisRV;
                // A null price code is passed on as an empty string. The value that comes back
                // from GetPriceItem becomes the line price.
                _pris = GlobalFunctionsFunc.GetPriceItem(_vareNr, _prisKode ?? "", _kurs, _valuta, _momsProcent, out _prisRV, conn.da);
            }
        }

        /// <summary>
        /// Recalculates the profit of an open work order line and saves it through the given context.
        /// </summary>
        public static bool OpenWoLineCalcProfit(LandaroStdDirectoriesEntities entities, OPGHVD_TMP current_wo_tmp_header, OPGLIN_TMP line_item, bool saveChanges = true)
        {
            using (db_conn conn = new db_conn())
            {
                // LineCalcProfit runs on its own db_conn, while the save goes through the caller's
                // context, so the line must be tracked there for the result to be stored. With
                // saveChanges false the caller can save several lines at once.
                bool rValue = LineCalcProfit(null, current_wo_tmp_header, line_item, conn, false);
                if (saveChanges) entities.SaveChanges();
                return rValue;
            }
        }
    
        /// <summary>
        /// Creates the work order line from a Reeft product record and hands back the product
        /// number and price of the line created.
        /// </summary>
        public static bool create_wo_line_from_reeft(reeft_vare _reeft_data, ref string line_error, ref int _wo_hvd_id, ref List<string> varenr_and_price)
        {
            // The inner overload creates the line and sets _wo_hvd_id to the order it used.
            bool created = create_wo_line_from_reeft(_reeft_data, ref line_error, ref _wo_hvd_id);
            if (created)
            {
                int wo_id = _wo_hvd_id;
                using (LandaroStdDirectoriesEntities entities = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    // The line just created is taken to be the one with the highest Id on that
                    // order.
                    OPGLIN_TMP line = entities.OPGLIN_TMP.Where(w => w.wo_head_id == wo_id).OrderByDescending(o => o.Id).FirstOrDefault();
                    if (line != null)
                    {
                        // Two entries are appended, the product number and then the price as text;
                        // entries already in the list are kept.
                        varenr_and_price.Add(line.VareNr);
                        varenr_and_price.Add(Convert.ToString(line.Pris));
                    }
                }
            }
            return created;
        }
    
        /// <summary>
        /// Hours between start and end: real is the exact time, quantity is rounded up to the
        /// employee time unit of the work order settings (when one is set).
        /// </summary>
        public static void CalcTime(DateTime _start, DateTime _end, ref decimal _quantityReal, ref decimal _quantity)
        {
            // The exact duration in hours, rounded to two decimals. Example: 07:00 to 08:20 gives
            // 1.33.
            _quantityReal = Math.Round((decimal)(_end - _start).TotalHours, 2);
            _quantity = _quantityReal;
            // With a roundup unit of 0.25, 1.33 / 0.25 = 5.32, the ceiling is 6, and the quantity
            // becomes 1.50. A unit of 0 or less leaves quantity equal to the exact hours.
            decimal roundup = Landaro.Parameters.workorder_settings.wo_emp_time_roundup;
            if (roundup > 0)
                _quantity = Math.Ceiling(_quantityReal / roundup) * roundup;
        }

        /// <summary>
        /// Adds a time line to the employee's journal (Work_task_lines_Temp). Quantity 0 takes the
        /// hours from start and end. The line is saved when _save is set.
        /// </summary>
        public static Work_task_lines_Temp CreateWoLineInEmployeeJournal(Medarbejder _employee, int _wo_no, int _wo_id, MedarbejderLineTypes _line_type, MedarbejderInvoceLineTypes _invoice_type, DateTime _start, DateTime _end, decimal _quantity, int _kladde_id, int _time_entry_types_id, string _mobil_id, string _clocking_id, string _session_id, string _product_no, string _description, string _description_more, bool _save)
        {
            // quantityReal always comes from start and end. A non-zero _quantity replaces only the
            // rounded quantity.
            decimal quantityReal = 0, quantity = 0;
            CalcTime(_start, _end, ref quantityReal, ref quantity);
            if (_quantity != 0)
                quantity = _quantity;

            // Every new journal line starts as not registered, not invoiced and not deleted, with
            // a fresh link_id. Both company fields take the active company.
            Work_task_lines_Temp line = new Work_task_lines_Temp
            {
                Company = GlobalVar.ActiveId,
                employee_id = _employee.Id,
                work_order_id = _wo_no,
                hvd_id = _wo_id,
                hvd_company = GlobalVar.ActiveId,
                line_type = (int)_line_type,
                line_invoiceType = (int)_invoice_type,
                product_no = _product_no,
                start_datetime = _start,
                end_datetime = _end,
                description = _description,
                descriptionMore = _description_more,
                quantity = quantity,
                quantityReal = quantityReal,
                registered = false,
                invoiced = false,
                KladdeId = _kladde_id,
                time_entry_types_id = _time_entry_types_id,
                mobil_id = _mobil_id,
                clocking_id = _clocking_id,
                session_id = _session_id,
                deleted = false,
                link_id = Guid.NewGuid()
            };
            // Without _save the line is returned unsaved, and the caller adds it to its own
            // context.
            if (_save)
            {
                using (LandaroStdDirectoriesEntities entities = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    entities.Work_task_lines_Temp.Add(line);
                    entities.SaveChanges();
                }
            }
            return line;
        }

        /// <summary>
        /// Creates and saves a new work order header for the customer, with the customer's prices,
        /// VAT, payment terms and currency. Valuta and Kurs come back as set on the order.
        /// </summary>
        public static OPGHVD_TMP CreateWorkOrderHeaderFromDebitor(Debitor _debitor, DataTable _delivery_address, string _title, ref string Valuta, ref decimal Kurs, bool _lock, annex_added_from _added_from)
        {
            // The number is drawn first because the default title and ChildDisplayNo are built
            // from it.
            int BilagsNr = GlobalFunctions.NummerSerie_Next_No("Opgave", "Salg");
            OPGHVD_TMP new_header = new OPGHVD_TMP();
            new_header.Company = GlobalVar.ActiveId;
            new_header.BilagsType = 0;
            new_header.BilagsNr = BilagsNr;
            new_header.Locked = _lock;
            // LockedBy holds the current user only when the order is created locked.
            new_header.LockedBy = _lock ? GlobalVar._CurrentUser : "";
            new_header.BilagsDato = DateTime.Now.Date;
            new_header.ForfaldsDato = DateTime.Now.Date;
            new_header.LeveringsDato = DateTime.Now.Date;
            new_header.FakKundeNr = _debitor.DebitorNr;
            new_header.SECVR = _debitor.SECVR;
            new_header.FakKundeNavn = _debitor.Navn;
            new_header.FakKundeAtt = _debitor.Kontakt;
            new_header.FakKundeAdr1 = _debitor.Adresse1;
            new_header.FakKundeAdr2 = _debitor.Adresse2;
            new_header.FakKundePostNr = _debitor.PostNr;
            new_header.FakKundeBy = _debitor.Bynavn;
            new_header.FakKundeLand = _debitor.Land;
            new_header.FakKundeGruppe = (short?)_debitor.Gruppe;
            new_header.FakKundeFinansKonto = "";
            new_header.FakKundeDim = "";
            // Only the first row of the delivery table is read, using the columns name, att,
            // addr_1, addr_2, zipcode and city. LevKundeNr stays empty either way.
            bool delivery = _delivery_address != null && _delivery_address.Rows.Count > 0;
            new_header.LevKundeNr = "";
            new_header.LevKundeNavn = delivery ? Convert.ToString(_delivery_address.Rows[0]["name"]) : "";
            new_header.LevKundeAtt = delivery ? Convert.ToString(_delivery_address.Rows[0]["att"]) : "";
            new_header.LevKundeAdr1 = delivery ? Convert.ToString(_delivery_address.Rows[0]["addr_1"]) : "";
            new_header.LevKundeAdr2 = delivery ? Convert.ToString(_delivery_address.Rows[0]["addr_2"]) : "";
            new_header.LevKundePostNr = delivery ? Convert.ToString(_delivery_address.Rows[0]["zipcode"]) : "";
            new_header.LevKundeBy = delivery ? Convert.ToString(_delivery_address.Rows[0]["city"]) : "";
            new_header.LevKundeGruppe = (short?)0;
            new_header.Levering = "";
            new_header.OrdreNr = 0;
            new_header.DebPrisKode = _debitor.SalgPrisKode;
            new_header.StdMomsKtoNr = GlobalVar.ActiveStdMomsKode;
            new_header.MomsKode = _debitor.Momskode;
            new_header.MomsPct = 0.00M;
            new_header.tax_code = Landaro.Parameters.finance_settings.default_tax_code;
            // The debtor's VAT code is looked up in memory for the active company. When none is
            // found, the default tax code from the finance settings stays and MomsPct stays 0.
            Landaro.Utilities.EF.tax_code vat = InMemoryLists.VatCodes().Where(w => w.Company == GlobalVar.ActiveId && w.id == _debitor.vat_code).FirstOrDefault();
            if (vat != null)
            {
                new_header.tax_code = vat.id;
                // The VAT rate is set only for a code with an id above 0 and no import offset
                // account; otherwise the order carries 0 %.
                if (vat.id > 0 && string.IsNullOrEmpty(vat.vat_import_offset_account))
                    new_header.MomsPct = vat.vat_rate ?? 0.00M;
            }
            // A debtor without a payment code gets -1. With no matching terms the text is empty,
            // and the due date is worked out from today for that code, replacing the earlier
            // default.
            short betalingskode = (short)(_debitor.Betalingskode ?? -1);
            BETALBET terms = InMemoryLists.TermsOfPayment().Where(w => w.Nr == betalingskode).FirstOrDefault();
            new_header.BetalBetNr = betalingskode;
            new_header.BetalBetTxt = terms != null ? terms.Tekst : "";
            new_header.ForfaldsDato = GlobalFunctionsFunc.GetdueDate(betalingskode, DateTime.Today);

            // Currency of the customer and its rate; the standard currency at 100 when unknown.
            Valuta = !string.IsNullOrEmpty(_debitor.Valuta) ? _debitor.Valuta : GlobalVar.ActiveStdValuta;
            Kurs = 100.00M;
            using (db_conn conn = new db_conn())
            {
                DataTable ds_valuta_kurs = db_currency_func.get_currency_by_code(Valuta, conn.da);
                // Exactly one currency row is needed to take its rate. Zero or several rows fall
                // back to the standard currency, and the rate stays at 100.
                if (ds_valuta_kurs.Rows.Count == 1)
                    Kurs = (decimal)ds_valuta_kurs.Rows[0]["Kurs"];
                else
                    Valuta = GlobalVar.ActiveStdValuta;
            }
            // The ref parameters have already been updated at this point, so the caller sees the
            // same currency and rate as the header.
            new_header.Valuta = Valuta;
            new_header.Kurs = Kurs;

            new_header.Subtotal = 0.00M;
            // The debtor's fixed discount becomes the order's bottom discount, or 0 when it has
            // none.
            new_header.BundRabatPct = _debitor.FixedDiscountProcent ?? 0.00M;
            new_header.Fragt = 0.00M;
            new_header.Momspligtigt = 0.00M;
            new_header.Moms = 0.00M;
            new_header.Ialt = 0.00M;
            new_header.TransaktionsArt = "F";
            new_header.ProjNr = 0;
            new_header.KontantRabat = 0.00M;
            new_header.VægtIalt = 0.00M;
            new_header.EDato = DateTime.Now;
            new_header.PDFEmail = _debitor.PDFMail;
            new_header.EANNr = _debitor.EANNr;
            new_header.EANKontakt = _debitor.EANKontakt;
            new_header.KundeReference = _debitor.KundeReference;
            new_header.Dim = _debitor.Dim;
            new_header.sales_person = _debitor.sales_person;
            // Without an order reference on the debtor, the current user's name is used.
            new_header.OrdreReference = string.IsNullOrEmpty(_debitor.OrdreReference) ? GlobalVar._CurrentUser : _debitor.OrdreReference;
            new_header.FinansKontoNo = _debitor.FinansKontoNo;
            // The nullable flags are compared with true, so a null flag means false.
            new_header.PDFviaEmail = _debitor.PDF == true;
            new_header.OIO_invoice = _debitor.OIO_invoice == true;
            new_header.print_invoice = _debitor.print_invoice == true;

            DateTime timeStart = DateTime.Today, timeEnd = DateTime.Today;
            // The planned times come from the work order settings. If that call fails, today 07:00
            // to 08:00 is used.
            if (!GlobalFunctionsFunc.create_default_start_and_end_time_workorder(ref timeStart, ref timeEnd))
            {
                timeStart = DateTime.Today.AddHours(7);
                timeEnd = DateTime.Today.AddHours(8);
            }
            // Without a title the default joins the number and the customer name. Example: order
            // 1050 for customer "Hansen" gets "1050 - Hansen".
            new_header.OpgTitle = string.IsNullOrEmpty(_title) ? BilagsNr + " - " + _debitor.Navn : _title;
            new_header.OpgBeskrivelse = "";
            new_header.OpgLoesning = "";
            new_header.OpgInternTxt = "";
            new_header.OpgStatus = (int)OpgaveStatusTypes.Oprettet;
            new_header.OpgCreatedDate = DateTime.Now;
            new_header.OpgPlanStartDate = timeStart;
            new_header.OpgPlanSlutDate = timeEnd;
            new_header.OpgPlanTo = "";
            new_header.OpgCreatedBy = GlobalVar._CurrentUser;
            new_header.CreatedFrom = (int)_added_from;
            new_header.c_date = DateTime.Now;
            new_header.c_by = GlobalVar._CurrentUserId;
            new_header.sync_to_mobil = Landaro.Parameters.workorder_settings.set_mobile_at_create;
            new_header.is_sync_to_mobil = false;
            new_header.UseCalcLineProfit = Landaro.Parameters.workorder_settings.wo_use_calc_line_profit;
            new_header.CalcLineProfitPriceType = Landaro.Parameters.workorder_settings.wo_calc_line_profit_price_type;
            new_header.CalcLineProfitProduct = Landaro.Parameters.workorder_settings.wo_calc_line_profit_product;
            new_header.CalcLineProfitServices = Landaro.Parameters.workorder_settings.wo_calc_line_profit_services;
            new_header.CalcLineProfitCollection = Landaro.Parameters.workorder_settings.wo_calc_line_profit_collection;
            new_header.CalcLineProfitBOM = Landaro.Parameters.workorder_settings.wo_calc_line_profit_BOM;
            new_header.UseCalcLineProfitProduct = Landaro.Parameters.workorder_settings.wo_use_calc_line_profit_product;
            new_header.UseCalcLineProfitServices = Landaro.Parameters.workorder_settings.wo_use_calc_line_profit_services;
            new_header.UseCalcLineProfitCollection = Landaro.Parameters.workorder_settings.wo_use_calc_line_profit_collection;
            new_header.UseCalcLineProfitBOM = Landaro.Parameters.workorder_settings.wo_use_calc_line_profit_BOM;
            // A new order has no parent and an empty hierarchy, so SetChildrenLevels does nothing
            // for it. Its display number is its own number.
            new_header.ParentId = 0;
            new_header.ParentNo = 0;
            new_header.ParentHierarchy = "";
            new_header.ChildrenLevelCount = 0;
            new_header.ChildDisplayNo = BilagsNr.ToString();
            new_header.link_id = Guid.NewGuid();

            using (LandaroStdDirectoriesEntities entities = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                // The header is saved in a context of its own, so the returned object carries its
                // new Id but is no longer tracked.
                entities.OPGHVD_TMP.Add(new_header);
                entities.SaveChanges();
            }
            return new_header;
        }

        /// <summary>
        /// Saves a new line on an open work order (OPGLIN_TMP); with calcProfit its profit is calculated
        /// first. A failure comes back as its text in line_error, the caller named in the log.
        /// </summary>
        public static bool CreateOpenWoLine(OPGHVD_TMP woHead, ref OPGLIN_TMP line, ref string line_error, bool calcProfit, string cameFrom)
        {
            try
            {
                using (LandaroStdDirectoriesEntities entities = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    // The profit is calculated before the add, on a separate db_conn, so the saved
                    // line already holds the result.
                    if (calcProfit)
                        using (db_conn conn = new db_conn())
                            LineCalcProfit(null, woHead, line, conn, false);
                    entities.OPGLIN_TMP.Add(line);
                    entities.SaveChanges();
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including one from SaveChanges, ends in false with its message in
                // line_error, and nothing is thrown to the caller.
                line_error = ex.Message;
                // The log entry is named from the current time with '/', ' ' and ':' replaced, and
                // it records the caller given in cameFrom.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "WoFunctions.ThirdParty.cs CreateOpenWoLine (" + cameFrom + ")", ex, "");
                return false;
            }
        }
    }
}
