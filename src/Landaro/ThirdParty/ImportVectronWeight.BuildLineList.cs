/*
 * Turns parsed cash register export files into general journal lines for the selected journal and
 * shows them in a grid. ReadWeightFile splits a file into per-register records, each holding
 * header entries and transaction entries. BuildLineList walks the records in AllCashRegisterData
 * and matches each register by name to the account settings loaded by BuildCustomSettings. It then
 * calls BuildLine for revenue, cash, card, mobile payment and gift card amounts and binds the
 * collected Insert_Items to GridFileList. The button handlers swap the grid's layout handlers,
 * build the file data and the lines in order, and enable adding to the journal only after lines
 * exist.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Text.Json.Nodes;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Parameters;
using Landaro.Functions;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinToolbars;
using Landaro.DAL;
using Landaro.DAL.LedgerJournal_ClassLibrary;
using LicensLib;
using Landaro.ImportDef;

using ConvertDataType = Landaro.Utilities.ConvertDataType;
namespace Landaro.ThirdParty
{
    public partial class ImportVectronWeight : Form
    {
        #region Metoder
        /// <summary>
        /// Builds journal lines from every record in AllCashRegisterData. When ShowLogFile is true
        /// and _dtNotValFileLines has rows, it also writes those rows to a log file and offers to
        /// open it. When there are no records, nothing is built and the grid's data source is left
        /// as it was.
        /// </summary>
        private void BuildLineList(bool ShowLogFile)
        {
            string status = "";
            _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
            _runWaitForm.Show();

            try
            {
            using (db_conn cn = new db_conn())
            {
                // A new list is made on every call, so lines from an earlier run are not carried
                // into this binding.
                Insert_Items = new List<LedgerJournal_Line>();

                if (AllCashRegisterData.Any())
                {
                    status = "Opretter vare [START]";
                    List<string> lines = new List<string>();

                    // The selected journal's value is cast straight to int, so a journal must be
                    // chosen first. When the lookup returns 0, LineNo stays 0 instead of being
                    // advanced.
                    LineNo = Landaro.DAL.db_ledger_journal_func.get_ledger_journal_Last_line_number((int)CbGeneralJournal.Value, cn.da);
                    // Line numbers continue after the last line number returned for the journal.
                    if (LineNo != 0) LineNo++;

                    // The starting entry number is read from the annex_no_current cell of the
                    // journal combo's active row.
                    EntryNo = ConvertDataType.SafeConvertInt(CbGeneralJournal.ActiveRow.Cells["annex_no_current"].Value);

                    // The entry number is advanced at the top of every register pass, so the
                    // first register gets the current annex number plus one.
                    foreach (CashRegisterData _data in AllCashRegisterData)
                    {
                        // The increment happens before the settings check below, so a register
                        // that is skipped still uses up a number. For example, with a current
                        // value of 40 and three registers where the second has no settings,
                        // entries 41 and 43 get lines.
                        EntryNo = ++EntryNo;

                        // The Type 11 header entry supplies the register name, used both to find
                        // the settings and to label every line. The Type 2 entry is converted to
                        // the posting date.
                        string cash_register = _data.KasseInfo.FirstOrDefault(w => w.Type == 11)?.Value01;
                        DateTime date = ConvertDataType.SafeConvertDateTime(_data.KasseInfo.FirstOrDefault(w => w.Type == 2)?.Value01);

                        ImportDef.Forms.VectronWeightSettings _VectronWeightSettings = VectronWeightImport.VectronWeightList
                            .FirstOrDefault(w => w.VectronWeightName == cash_register);

                        // A register whose name matches no settings entry produces no lines at
                        // all.
                        if (_VectronWeightSettings == null) continue;

                        // Omsætning
                        string revenue = _data.Transaktioner
                            .FirstOrDefault(w => w.LineType == 6 && w.FieldId == 1112)?
                            .Value;

                        // The amount is the text after the first '/', and revenue is posted with
                        // its sign flipped. For example, a value like 'x/500' gives a line of -500
                        // on RevenueAccount. A zero amount creates no line.
                        if (revenue != null)
                        {
                            var parts = revenue.Split('/');
                            decimal amount = ConvertDataType.SafeConvertDecimal(parts[1]);

                            if (amount != 0.00m) BuildLine(cash_register, _VectronWeightSettings.RevenueAccount, "Varesalg", date, EntryNo, amount * -1);
                        }

                        // Kasse
                        string cash = _data.Transaktioner
                            .FirstOrDefault(w => w.LineType == 6 && w.FieldId == 301)?.Value;
                        
                        // Cash is posted with the sign as read, opposite to the revenue line.
                        if (cash != null)
                        {
                            var parts = cash.Split('/');
                            decimal amount = ConvertDataType.SafeConvertDecimal(parts[1]);
                            if (amount != 0.00m) BuildLine(cash_register, _VectronWeightSettings.CashAccount, "Kontant", date, EntryNo, amount);
                        }

                        // Kreditkort samlebeløb
                        string creditcard_collective = _data.Transaktioner
                            .FirstOrDefault(w => w.LineType == 6 && w.FieldId == 302)?.Value;
                        // Holds the collective card total minus each card group's amount; whatever
                        // is left is posted as a remainder after the card groups.
                        decimal creditcard_amount = 0.00m;

                        if (creditcard_collective != null)
                        {
                            List<TransaktionEntry> _creditcard_collective = _data.Transaktioner
                                .Where(w => w.LineType == 52)
                                .ToList();

                            var parts = creditcard_collective.Split('/');
                            creditcard_amount = ConvertDataType.SafeConvertDecimal(parts[1]);

                            // When there are no LineType 52 entries to split the total, the whole
                            // collective amount goes to CreditCardAccount. The running amount is
                            // then zeroed so no remainder line follows.
                            if (!_creditcard_collective.Any())
                            {
                                if (creditcard_amount != 0.00m) BuildLine(cash_register, _VectronWeightSettings.CreditCardAccount, "Kreditkort", date, EntryNo, creditcard_amount);
                                creditcard_amount = 0.00m;
                            }
                        }

                        // Dankort        
                        List<TransaktionEntry> dankort = _data.Transaktioner
                            .Where(w => w.LineType == 52 && w.GroupNo == 3)
                            .ToList();

                        // Each card group follows the same pattern: the first entry supplies the
                        // line text and the second supplies the amount, so the group is expected
                        // to have at least two entries. Every group's amount is subtracted from
                        // creditcard_amount, even when it is zero.
                        if (dankort.Any())
                        {
                            // A value containing TX:'Card A' yields the text "Card A"; without the
                            // tag, the default text is kept.
                            Match match = Regex.Match(dankort[0]?.Value, @"TX:'([^']+)'");
                            string text = "Dankort"; 
                            if (match.Success)
                                text = match.Groups[1].Value;

                            var parts = dankort[1]?.Value.Split('/');
                            decimal amount = ConvertDataType.SafeConvertDecimal(parts[1]);
                            creditcard_amount -= amount;

                            if (amount != 0.00m) BuildLine(cash_register, _VectronWeightSettings.DankortAccount, text, date, EntryNo, amount);
                        }

                        // Visa
                        List<TransaktionEntry> Visa = _data.Transaktioner
                            .Where(w => w.LineType == 52 && w.GroupNo == 4)
                            .ToList();

                        if (Visa.Any())
                        {
                            Match match = Regex.Match(Visa[0]?.Value, @"TX:'([^']+)'");
                            string text = "Visa"; 
                            if (match.Success)
                                text = match.Groups[1].Value;

                            var parts = Visa[1]?.Value.Split('/');
                            decimal amount = ConvertDataType.SafeConvertDecimal(parts[1]);
                            creditcard_amount -= amount;

                            if (amount != 0.00m) BuildLine(cash_register, _VectronWeightSettings.VisaAccount, text, date, EntryNo, amount);
                        }

                        // MasterCard
                        List<TransaktionEntry> MasterCard = _data.Transaktioner
                            .Where(w => w.LineType == 52 && w.GroupNo == 5)
                            .ToList();

                        if (MasterCard.Any())
                        {
                            Match match = Regex.Match(MasterCard[0]?.Value, @"TX:'([^']+)'");
                            string text = "MasterCard"; 
                            if (match.Success)
                                text = match.Groups[1].Value;

                            var parts = MasterCard[1]?.Value.Split('/');
                            decimal amount = ConvertDataType.SafeConvertDecimal(parts[1]);
                            creditcard_amount -= amount;

                            if (amount != 0.00m) BuildLine(cash_register, _VectronWeightSettings.MasterCardAccount, text, date, EntryNo, amount);
                        }

                        // VisaDK 
                        List<TransaktionEntry> VisaDK = _data.Transaktioner
                            .Where(w => w.LineType == 52 && w.GroupNo == 6)
                            .ToList();

                        // VisaDK entries are posted to the same VisaAccount as group 4.
                        if (VisaDK.Any())
                        {
                            Match match = Regex.Match(VisaDK[0]?.Value, @"TX:'([^']+)'");
                            string text = "VisaDKDk";
                            if (match.Success)
                                text = match.Groups[1].Value;

                            var parts = VisaDK[1]?.Value.Split('/');
                            decimal amount = ConvertDataType.SafeConvertDecimal(parts[1]);
                            creditcard_amount -= amount;

                            if (amount != 0.00m) BuildLine(cash_register, _VectronWeightSettings.VisaAccount, text, date, EntryNo, amount);
                        }

                        // MobilePay 10
                        List<TransaktionEntry> MobilePay = _data.Transaktioner
                            .Where(w => w.LineType == 52 && w.GroupNo == 10)
                            .ToList();

                        // Group 10 entries are posted to MasterCardAccount, with "MasterCardDK" as
                        // the text when no TX tag is present.
                        if (MobilePay.Any())
                        {
                            Match match = Regex.Match(MobilePay[0]?.Value, @"TX:'([^']+)'");
                            string text = "MasterCardDK"; 
                            if (match.Success)
                                text = match.Groups[1].Value;

                            var parts = MobilePay[1]?.Value.Split('/');
                            decimal amount = ConvertDataType.SafeConvertDecimal(parts[1]);
                            creditcard_amount -= amount;

                            if (amount != 0.00m) BuildLine(cash_register, _VectronWeightSettings.MasterCardAccount, text, date, EntryNo, amount);
                        }

                        // Hvis der er stadigvæk et beløb på kreditkort konto 
                        if (creditcard_amount != 0.00m)
                        {
                            // Example: a collective 1000 with Dankort 600 and Visa 300 leaves 100,
                            // posted here. With no collective entry but a Visa entry of 300, the
                            // amount starts at 0 and a remainder of -300 is posted.
                            BuildLine(cash_register, _VectronWeightSettings.CreditCardAccount, "Kreditkort rest", date, EntryNo, creditcard_amount);
                        }

                        //MobilePay
                        string mobilepay = _data.Transaktioner
                            .FirstOrDefault(w => w.LineType == 6 && w.FieldId == 303)?.Value;
                        
                        // This MobilePay amount comes from the FieldId 303 total, separate from
                        // the group 10 card entries above.
                        if (mobilepay != null)
                        {
                            var parts = mobilepay.Split('/');
                            decimal amount = ConvertDataType.SafeConvertDecimal(parts[1]);
                            if (amount != 0.00m) BuildLine(cash_register, _VectronWeightSettings.MobilPayAccount, "MobilPay", date, EntryNo, amount);
                        }

                        // GavekortSale
                        List<TransaktionEntry> GiftCardSale = _data.Transaktioner
                            .Where(w => w.LineType == 22 && w.GroupNo == _VectronWeightSettings.GiftCardSaleGroup)
                            .ToList();

                        // The gift card group numbers come from the register's settings rather
                        // than fixed values. A sale of 200 posts -200 to GiftCardSaleAccount and
                        // +200 to RevenueAccount, so the pair sums to zero.
                        if (GiftCardSale.Any())
                        {
                            Match match = Regex.Match(GiftCardSale[0].Value, @"TX:'([^']+)'");
                            string text = "Gavekort salg"; 
                            if (match.Success)
                                text = match.Groups[1].Value;

                            var parts = GiftCardSale[1].Value.Split('/');
                            decimal amount = ConvertDataType.SafeConvertDecimal(parts[1]);
                            if (amount != 0.00m)
                            {
                                BuildLine(cash_register, _VectronWeightSettings.GiftCardSaleAccount, text, date, EntryNo, amount * -1);
                                BuildLine(cash_register, _VectronWeightSettings.RevenueAccount, text, date, EntryNo, amount);
                            }
                        }

                        // GavekortRedeem
                        List<TransaktionEntry> GiftCardRedeem = _data.Transaktioner
                            .Where(w => w.LineType == 22 && w.GroupNo == _VectronWeightSettings.GiftCardRedeemGroup)
                            .ToList();

                        // Redemptions use the same two-line pattern as sales: the amount is
                        // negated on GiftCardRedeemAccount and posted as read on RevenueAccount.
                        if (GiftCardRedeem.Any())
                        {

                            Match match = Regex.Match(GiftCardRedeem[0].Value, @"TX:'([^']+)'");
                            string text = "Gavekort indløst"; 
                            if (match.Success)
                                text = match.Groups[1].Value;

                            var parts = GiftCardRedeem[1].Value.Split('/');
                            decimal amount = ConvertDataType.SafeConvertDecimal(parts[1]);

                            if (amount != 0.00m)
                            {
                                BuildLine(cash_register, _VectronWeightSettings.GiftCardRedeemAccount, text, date, EntryNo, amount * -1);
                                BuildLine(cash_register, _VectronWeightSettings.RevenueAccount, text, date, EntryNo, amount);
                            }
                        }
                    }

                    // The grid is bound only after every register has been processed.
                    GridFileList.DataSource = Insert_Items;

                    if (ShowLogFile)
                    {
                        if (_dtNotValFileLines.Rows.Count > 0)
                        {
                            string lines_not_imported = "";

                            foreach (DataRow _row in _dtNotValFileLines.Rows)
                            {
                                foreach (DataColumn _column in _dtNotValFileLines.Columns)
                                {
                                    // Each rejected row becomes one log line, with every column
                                    // value followed by a space.
                                    lines_not_imported += _row[_column.ColumnName].ToString() + " ";
                                }
                                lines_not_imported += Environment.NewLine;
                            }

                            if (lines.Count != 0)
                            {
                                foreach (var _line in lines)
                                {
                                    lines_not_imported += _line + Environment.NewLine;
                                }
                            }

                            string module = "Kassekladde_Import";
                            // The current time text becomes the file name, with slashes and spaces
                            // turned into underscores and colons removed.
                            string file_name = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                            // The empty using block disposes the returned writer straight away, so
                            // the file is closed before Notepad may open it.
                            using (StreamWriter error_file = Landaro.Utilities.Log_files.create_log_file(module, file_name, lines_not_imported))
                            { }

                            // Only a Yes answer opens the log file in Notepad.
                            if (Landaro.Utilities.LandaroMessageBox.Show("Ikke alle linjer blev importeret. Klik OK for at se log fil.", "Fejl i import", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                            {
                                string path = MenuToolLib.GlobalCacheMenu.Instance._appPath + @"log\" + module + @"\" + file_name + ".txt";
                                System.Diagnostics.Process.Start("notepad.exe", path);
                            }

                            // The table is cleared only in this branch, so a call with ShowLogFile
                            // false keeps its rows for a later run.
                            _dtNotValFileLines.Clear();
                        }
                    }

                    status = "Opretter vare [SLUT][OK]";
                }
            }
            }
            finally
            {
            // The wait form is closed whether or not building the lines succeeds.
            _runWaitForm.CloseWaitForm();
            _runWaitForm.Dispose();
            }
        }

        /// <summary>
        /// Parses one export file into register records. A line whose first field is 0 starts a new
        /// record, and lines starting with 6, 16, 22 or 52 become transactions of the current
        /// record. Any other line is ignored.
        /// </summary>
        List<CashRegisterData> ReadWeightFile(string path, string FileName)
        {
            List<CashRegisterData> list = new List<CashRegisterData>();
            CashRegisterData _li = new CashRegisterData();

            // The file's own encoding is detected first, so its text is read with that encoding
            // rather than a default one.
            Encoding detected = file_tools.DetectEncoding(path);
            string[] lines = File.ReadAllLines(path, detected);

            foreach (var line in lines)
            {
                if (string.IsNullOrWhiteSpace(line))
                    continue; // hopper over tomme linjer

                // The first field is the text before the first ';' and then before the first ','.
                // For example, "52,3,1,..." gives "52".
                string FieldId = line.Split(';')[0].Split(',')[0].Trim();

                if (FieldId == "0")
                {
                    // Transactions that appear before the first header line go into the initial
                    // record, which is never added to the list, so they are dropped.
                    _li = new CashRegisterData();
                    list.Add(_li);

                    string[] kasseinfo_parts = line.Split(';');

                    // Each ';' part of the header is split on commas into Type and up to three
                    // values. A non-numeric Type becomes 0, and missing values become empty
                    // strings.
                    foreach (var part in kasseinfo_parts)
                    {
                        if (string.IsNullOrWhiteSpace(part))
                            continue;

                        string[] fields = part.Split(',');

                        _li.KasseInfo.Add(new KasseInfoEntry
                        {
                            Type = int.TryParse(fields.Length > 0 ? fields[0].Trim() : "0", out int t) ? t : 0,
                            Value01 = fields.Length > 1 ? fields[1].Trim() : "",
                            Value02 = fields.Length > 2 ? fields[2].Trim() : "",
                            Value03 = fields.Length > 3 ? fields[3].Trim() : ""
                        });
                    }
                }
                else if (FieldId == "6" || FieldId == "16" || FieldId == "22" || FieldId == "52")
                {
                    // A transaction line is split on commas only, and just the fourth field is
                    // kept as Value. Non-numeric type, group or field texts become 0.
                    string[] parts = line.Split(',');
                    string cash_register = _li.KasseInfo.FirstOrDefault(w => w.Type == 11).Value01;

                    _li.Transaktioner.Add(new TransaktionEntry
                    {
                        FileName = FileName,
                        CashRegister = cash_register,
                        LineType = int.TryParse(parts.Length > 0 ? parts[0].Trim() : "0", out int f) ? f : 0,
                        GroupNo = int.TryParse(parts.Length > 1 ? parts[1].Trim() : "0", out int g) ? g : 0,
                        FieldId = int.TryParse(parts.Length > 2 ? parts[2].Trim() : "0", out int i) ? i : 0,
                        Value = parts.Length > 3 ? parts[3].Trim() : ""
                    });

                }
            }

            return list;
        }

        /// <summary>
        /// Loads the import settings for the active company, creating and saving an empty
        /// definition with ImportType 14 if none exists. It then parses that definition's
        /// CustomSettings into VectronWeightImport.
        /// </summary>
        private void BuildCustomSettings()
        {
            int import_def_id = 0;
            string import_definition = "";

            using (Landaro.Utilities.EF.LandaroStdDirectoriesEntities landaroStdDirectories = new Landaro.Utilities.EF.LandaroStdDirectoriesEntities(Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                Landaro.Utilities.EF.ImportDef importDef = landaroStdDirectories.ImportDef.FirstOrDefault(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId && w.ImportType == 14);

                if (importDef == null)
                {
                    importDef = new Landaro.Utilities.EF.ImportDef()
                    {
                        Company = Landaro.Utilities.GlobalVar.ActiveId,
                        Name = "Vectron Weight Import Settings",
                        Text = "Settings for Vectron Weight Import",
                        ImportType = 14,
                        ImportFileType = 0,
                        ImportDefFile = null,
                        ImportSettingFile = null,
                        DefaultVareNr = null,
                        ImportFixedBankFileType = null,
                        CustomSettings = "",
                    };

                    landaroStdDirectories.ImportDef.Add(importDef);
                    // Saving assigns the new row's Id, which is read below and passed to the
                    // settings parser.
                    landaroStdDirectories.SaveChanges();
                }
                if (importDef != null)
                {
                    import_def_id = importDef.Id;
                    import_definition = importDef.CustomSettings;
                }
            }

            VectronWeightImport = ImportDef.Forms.ImportCustomSettings.get_VectronWeightSettings(import_def_id, import_definition);
        }

        /// <summary>
        /// Returns a new journal line for the selected journal, dated today. It has empty account
        /// and text fields, a finance post type, a rate of 100 and the default no-VAT code; callers
        /// fill in the rest.
        /// </summary>
        private LedgerJournal_Line set_insert_default()
        {
            LedgerJournal_Line _item = new LedgerJournal_Line();
            _item.Company = Landaro.Utilities.GlobalVar.ActiveId;
            _item.KladdeId = kk_settings.Id;
            _item.Dato = DateTime.Now.Date;
            _item.DType = "Finans";
            _item.DKontoNr = "";
            _item.Tekst = "";
            _item.MType = "Finans";
            _item.Mkonto = "";
            _item.Dim = "";
            _item.Valuta = Landaro.Utilities.GlobalVar.ActiveStdValuta;
            _item.Kurs = 100;
            _item.post_type = "finance";
            _item.line_note = "";
            _item.tax_code = Landaro.Parameters.finance_settings.default_no_vat;

            return _item;
        }

        /// <summary>
        /// Works out a line's due date from its post type. Invoices and credit notes use the
        /// customer's or supplier's payment terms, counted from the line date. Deposit, payout and
        /// empty types use the line date, and finance lines use today. A null line or any other
        /// type returns default(DateTime).
        /// </summary>
        private DateTime update_due_date(LedgerJournal_Line _item)
        {
            DateTime _due_date = new DateTime();

            if (_item != null)
            {
                if (_item.post_type == "invoice" || _item.post_type == "credit note")
                {
                    string column_name = _item.DType;
                    string account_no = _item.DKontoNr;
                    string payment_id = "";

                    // The payment code is taken from the customer or supplier whose number equals
                    // the line's account number.
                    if (column_name == "Debitor") payment_id = Convert.ToString(CustomerList.Where(w => w.DebitorNr == account_no).FirstOrDefault().Betalingskode);
                    else if (column_name == "Kreditor") payment_id = Convert.ToString(SupplierList.Where(w => w.KreditorNr == account_no).FirstOrDefault().Betalingskode);

                    _due_date = _item.Dato;

                    if (!string.IsNullOrEmpty(payment_id))
                    {
                        int payment_id_ = 0;
                        // A code that is not an integer leaves payment_id_ at 0, so the search
                        // looks for terms with id 0. If none match, the line date is kept.
                        int.TryParse(payment_id, out payment_id_);
                        Landaro.Utilities.EF.BETALBET _betalbet = PaymentTermsList.Where(w => w.id == payment_id_).FirstOrDefault();
                        if (_betalbet != null) _due_date = Landaro.Functions.GlobalFunctionsFunc.GetdueDate(_betalbet.id, _item.Dato);
                    }
                }
                else if (_item.post_type == "deposit" || _item.post_type == "payout" || _item.post_type == "")
                {
                    _due_date = _item.Dato;
                }
                else if (_item.post_type == "finance") _due_date = DateTime.Now.Date;
            }

            return _due_date;
        }

        /// <summary>
        /// Finds the tax code of a finance account in dt_Accounts. Quotes in the account number are
        /// doubled for the Select filter. Any other type, or any error in the lookup, returns the
        /// default no-VAT code, because the empty catch swallows the error.
        /// </summary>
        private int get_line_TAX_code(string _type, string _no)
        {
            int tax_code = Landaro.Parameters.finance_settings.default_no_vat;

            try
            {
                DataRow[] TAXCodes = null;
                if (_type == "Finans") TAXCodes = dt_Accounts.Select("KontoNr='" + _no?.Replace("'", "''") + "'");

                // If several rows match, the last one wins. A tax_code that does not parse as an
                // integer sets the result to 0.
                foreach (DataRow TAXRows in TAXCodes)
                {
                    object _TAX_Code = Landaro.Parameters.finance_settings.default_no_vat; // return none
                    if (_type == "Finans") _TAX_Code = TAXRows["tax_code"];
                    int.TryParse(Convert.ToString(_TAX_Code), out tax_code);
                }
            }
            catch { }

            return tax_code;
        }

        /// <summary>
        /// Writes a value to a grid cell only when it differs from the cell's current text. Any
        /// failure is logged by e-mail instead of being raised.
        /// </summary>
        private void set_cell_value(UltraGridCell _cell, string _value, Type _value_type)
        {
            try
            {
                string grid_value = "";

                if (_cell.Value != null)
                    grid_value = _cell.Value.ToString();

                if (grid_value != _value)
                {
                    if (_value != null)
                    {
                        // The converted result is discarded; the call only checks the value. If it
                        // cannot be converted, the exception skips the assignment and goes to the
                        // log.
                        Convert.ChangeType(_value, _value_type);
                        _cell.Value = _value;
                    }
                    else
                    {
                        // A null value clears the cell through SetValue rather than by assigning
                        // Value.
                        _cell.SetValue(null, false, false);
                    }
                }
            }
            catch (Exception ex)
            {
                string module = "TryCatch";
                string file_name = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");
                string error_place = "ImportLedger.cs set_cell_value (#_cell)";
                Exception _e = ex;
                // The log text records the column key, the value and the target type, so the
                // failing cell can be found.
                string lin_text = "kolonne: " + _cell.Column.Key + " _value: " + _value + " _value_type: " + _value_type?.ToString();

                Landaro.Utilities.Log_files.Error_log_email(module, file_name, error_place, _e, lin_text);
            }
        }
        #endregion

        #region Events

        private void BtnLocateFolder_Click(object sender, EventArgs e)
        {
            string selectedPath = DialogHelper.SelectFolder("Vælg en mappe");

            if (!string.IsNullOrEmpty(selectedPath))
            {
                // The textbox is set through Invoke when called off the UI thread.
                if (this.InvokeRequired)
                    this.Invoke(new Action(() => TbxImportFolder.Text = selectedPath));
                else
                    TbxImportFolder.Text = selectedPath;
                // The list of files is reloaded from the chosen folder right away.
                LoadCsvFilesToListView(selectedPath);
            }
        }


        private void BtnShowFiles_Click(object sender, EventArgs e)
        {
            // Handlers are removed before one is added, so repeated clicks never subscribe twice.
            // Removing a handler that is not subscribed does nothing.
            GridFileList.InitializeLayout -= new InitializeLayoutEventHandler(this.GridFileList_InitializeLayout_Ledger);
            GridFileList.InitializeLayout -= new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridFileList_InitializeLayout_File);
            GridFileList.InitializeRow -= new InitializeRowEventHandler(this.GridFileList_InitializeRow);

            GridFileList.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridFileList_InitializeLayout_File);

            // The file data is built before binding, so the file layout handler formats the new
            // data source.
            BuildFileData();
            GridFileList.DataSource = AllLineData;
        }

        private void BtnUpdateFiles_Click(object sender, EventArgs e)
        {
            // Reloads the file list only when the folder in the textbox exists.
            if (System.IO.Directory.Exists(TbxImportFolder.Text)) LoadCsvFilesToListView(TbxImportFolder.Text);
        }

        private void BtnSaveSettings_Click(object sender, EventArgs e)
        {
            // Saves the current settings object, including changes made on the form.
            ImportDef.Forms.ImportCustomSettings.save_VectronWeightSettings(VectronWeightImport);
        }

        private void BtnShowGeneralJournal_Click(object sender, EventArgs e)
        {
            // The grid is unbound before the handlers are swapped, so the next binding is laid out
            // by the ledger handler.
            GridFileList.DataSource = null;
            GridFileList.InitializeLayout -= new InitializeLayoutEventHandler(this.GridFileList_InitializeLayout_Ledger);
            GridFileList.InitializeLayout -= new InitializeLayoutEventHandler(this.GridFileList_InitializeLayout_File);
            GridFileList.InitializeRow -= new InitializeRowEventHandler(this.GridFileList_InitializeRow);

            GridFileList.InitializeLayout += new InitializeLayoutEventHandler(this.GridFileList_InitializeLayout_Ledger);
            GridFileList.InitializeRow += new InitializeRowEventHandler(this.GridFileList_InitializeRow);

            // Finance settings for the active company are set before any lines are built, since
            // the line defaults and tax lookups read finance_settings.
            finance_settings.set_settings(Landaro.Utilities.GlobalVar.ActiveId, 0);

            BuildFileData();
            // File data must exist before the lines are built. Passing true shows the log of
            // rejected lines when there are any.
            BuildLineList(true);

            // Adding to the journal is enabled only after lines have been built.
            BtnAddGeneralJournal.Enabled = true;
        }

        #endregion
    }
}
