/*
 * Lists a company's VAT codes in a grid and lets the user edit one code at a time. On load, the
 * account, product/service and standard-code pickers are bound, then every code is read into a
 * DataTable that backs the grid. GetDetailData copies a chosen row into CurrentItem and the detail
 * controls, and turns on IsEditMode. The save button then writes the controls back into
 * CurrentItem, updates that row by IDENTITY_Id, clears the shared cached list and reloads the
 * table. _dtVatCodes is the shared state here: GetDetailData looks rows up in it, so the table
 * must be loaded before a code is picked.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;

namespace Landaro.Shared_forms
{
    /// <summary>
    /// The VAT codes (Momskoder): the list of the company's codes, and one code's details, which
    /// are edited and saved on the second tab.
    /// </summary>
    public partial class VatCodesForm
    {
        /// <summary>
        /// The code being edited. GetDetailData replaces it with a new object built from a grid
        /// row, and SaveCurrentItem writes the controls into it before sending it to the database.
        /// </summary>
        private Landaro.Utilities.EF.tax_code CurrentItem = new Landaro.Utilities.EF.tax_code();
        /// <summary>
        /// Guards the save button: it becomes true only after GetDetailData has filled the
        /// controls, so a click before any code is chosen writes nothing.
        /// </summary>
        private bool IsEditMode = false;
        private List<EnumValueClass> ListVatInReport = SystemEnums.EnumToList(typeof(TypeEnumVatInReport));
        /// <summary>
        /// Holds the rows from get_all_tax_code; it is both the grid's data source and the table
        /// GetDetailData searches. LoadVatCodes swaps in a new table on each call.
        /// </summary>
        private DataTable _dtVatCodes = new DataTable();

        public VatCodesForm()
        {
            InitializeComponent();
        }

        private void VatCodesForm_Load(object sender, EventArgs e)
        {
            // One account table feeds all four account pickers. The number and name pickers both
            // use KontoNr as their value, so setting either one to an account number selects the
            // same account.
            DataTable dtAccounts = DBFinansKontiFunc.GetAllFianskonti();
            CbVat_AccountNo.DataSource = dtAccounts;
            CbVat_AccountNo.ValueMember = "KontoNr";
            CbVat_AccountNo.DisplayMember = "KontoNr";
            CbVat_AccountName.DataSource = dtAccounts;
            CbVat_AccountName.ValueMember = "KontoNr";
            CbVat_AccountName.DisplayMember = "Beskrivelse";
            CbVat_OffsetAccountNo.DataSource = dtAccounts;
            CbVat_OffsetAccountNo.ValueMember = "KontoNr";
            CbVat_OffsetAccountNo.DisplayMember = "KontoNr";
            CbVat_OffsetAccountName.DataSource = dtAccounts;
            CbVat_OffsetAccountName.ValueMember = "KontoNr";
            CbVat_OffsetAccountName.DisplayMember = "Beskrivelse";
            // Product/service is a fixed two-entry list, and its Ids 0 and 1 are the values stored
            // in vat_product_service.
            CbVatProductService.DataSource = new List<EnumValueClass> { new EnumValueClass { Id = 0, Description = "Varer" }, new EnumValueClass { Id = 1, Description = "Ydelser" } };
            CbVatProductService.ValueMember = "Id";
            CbVatProductService.DisplayMember = "Description";
            CbStandardDkAccount.DataSource = InMemoryLists.Standard_DK_VATcodes();
            CbStandardDkAccount.ValueMember = "VATCode";
            CbStandardDkAccount.DisplayMember = "VATCode";
            LoadVatCodes();
        }

        /// <summary>
        /// Reads the company's VAT codes into the list.
        /// </summary>
        public DataTable LoadVatCodes()
        {
            // The connection is held only while the table is read; the grid is bound afterwards
            // from the in-memory DataTable.
            using (db_conn _conn = new db_conn(this.Name))
            {
                _dtVatCodes = db_tax_code_func.get_all_tax_code(_conn.da);
            }
            GridVatCodes.DataSource = _dtVatCodes;
            return _dtVatCodes;
        }

        /// <summary>
        /// Shows the code with this IDENTITY_Id on the detail tab, ready to edit.
        /// </summary>
        private void GetDetailData(int ThisTaxCodesID)
        {
            // Searches the loaded table row by row for a matching IDENTITY_Id; Convert.ToInt32
            // would throw on a row whose IDENTITY_Id is DBNull. If no row matches, the method
            // returns before touching CurrentItem, the controls or IsEditMode.
            DataRow row = _dtVatCodes.AsEnumerable().FirstOrDefault(r => Convert.ToInt32(r["IDENTITY_Id"]) == ThisTaxCodesID);
            if (row == null) return;
            // IsEditMode stays false while the controls are being filled and is set to true only
            // once all of them hold the new code.
            IsEditMode = false;
            // Null or non-numeric cells become 0 through ToInt and ToDecimal, and DBNull strings
            // become empty through Convert.ToString, so a row with missing columns still loads.
            CurrentItem = new Landaro.Utilities.EF.tax_code
            {
                IDENTITY_Id = ThisTaxCodesID,
                id = ToInt(row["id"]),
                vat_short_code = Convert.ToString(row["vat_short_code"]),
                vat_code_txt = Convert.ToString(row["vat_code_txt"]),
                vat_type = ToInt(row["vat_type"]),
                vat_geographic = ToInt(row["vat_geographic"]),
                vat_product_service = ToInt(row["vat_product_service"]),
                vat_rate = ToDecimal(row["vat_rate"]),
                vat_free_rate = ToDecimal(row["vat_free_rate"]),
                vat_account = Convert.ToString(row["vat_account"]),
                vat_import_offset_account = Convert.ToString(row["vat_import_offset_account"]),
                vat_in_report = ToInt(row["vat_in_report"]),
                vat_import_offset_in_report = ToInt(row["vat_import_offset_in_report"]),
                vat_rubric_in_report = ToInt(row["vat_rubric_in_report"]),
                Standard_DK_VATcodes = Convert.ToString(row["Standard_DK_VATcodes"])
            };
            TbxVatShortCode.Text = CurrentItem.vat_short_code;
            TbxVatText.Text = CurrentItem.vat_code_txt;
            CbVatType.Value = CurrentItem.vat_type;
            CbVatGeographic.Value = CurrentItem.vat_geographic;
            CbVatProductService.Value = CurrentItem.vat_product_service;
            TbxVatRate.Value = CurrentItem.vat_rate;
            tb_vat_free_rate.Value = CurrentItem.vat_free_rate;
            CbVat_AccountNo.Value = CurrentItem.vat_account;
            // The number and name pickers are given the same account number so that both show the
            // same account.
            CbVat_AccountName.Value = CurrentItem.vat_account;
            CbVat_OffsetAccountNo.Value = CurrentItem.vat_import_offset_account;
            CbVat_OffsetAccountName.Value = CurrentItem.vat_import_offset_account;
            CbInReport.Value = CurrentItem.vat_in_report;
            CbOffsetInReport.Value = CurrentItem.vat_import_offset_in_report;
            CbRubricInReport.Value = CurrentItem.vat_rubric_in_report;
            CbStandardDkAccount.Value = CurrentItem.Standard_DK_VATcodes;
            IsEditMode = true;
            SetControlsStatus();
        }

        /// <summary>
        /// Both helpers convert through a string and TryParse, so null or DBNull becomes "" and
        /// then 0. For example, "abc" gives 0 and "7" gives 7. Parsing follows the current culture.
        /// </summary>
        private static int ToInt(object value) { int.TryParse(Convert.ToString(value), out int i); return i; }
        private static decimal ToDecimal(object value) { decimal.TryParse(Convert.ToString(value), out decimal d); return d; }

        /// <summary>
        /// Writes the detail tab back to the current code and saves it.
        /// </summary>
        public bool SaveCurrentItem()
        {
            // Only the fields below are read back from the controls. The account comes from the
            // number picker rather than the name picker, and Standard_DK_VATcodes keeps the value
            // GetDetailData loaded.
            CurrentItem.vat_short_code = TbxVatShortCode.Text;
            CurrentItem.vat_code_txt = TbxVatText.Text;
            CurrentItem.vat_type = ToInt(CbVatType.Value);
            CurrentItem.vat_geographic = ToInt(CbVatGeographic.Value);
            CurrentItem.vat_product_service = ToInt(CbVatProductService.Value);
            CurrentItem.vat_rate = ToDecimal(TbxVatRate.Value);
            CurrentItem.vat_free_rate = ToDecimal(tb_vat_free_rate.Value);
            CurrentItem.vat_account = Convert.ToString(CbVat_AccountNo.Value);
            CurrentItem.vat_import_offset_account = Convert.ToString(CbVat_OffsetAccountNo.Value);
            CurrentItem.vat_in_report = ToInt(CbInReport.Value);
            CurrentItem.vat_import_offset_in_report = ToInt(CbOffsetInReport.Value);
            CurrentItem.vat_rubric_in_report = ToInt(CbRubricInReport.Value);
            // The UPDATE targets a single row by IDENTITY_Id. Null strings are sent as DBNull, and
            // m_date and m_by stamp the change with the local time and the current user.
            int rows;
            using (db_conn _conn = new db_conn(this.Name))
            using (SqlCommand cmd = new SqlCommand("UPDATE tax_code SET vat_short_code=@vat_short_code, vat_code_txt=@vat_code_txt, vat_type=@vat_type, vat_geographic=@vat_geographic, vat_product_service=@vat_product_service, vat_rate=@vat_rate, vat_free_rate=@vat_free_rate, vat_account=@vat_account, vat_import_offset_account=@vat_import_offset_account, vat_in_report=@vat_in_report, vat_import_offset_in_report=@vat_import_offset_in_report, vat_rubric_in_report=@vat_rubric_in_report, Standard_DK_VATcodes=@Standard_DK_VATcodes, m_date=@m_date, m_by=@m_by WHERE IDENTITY_Id=@IDENTITY_Id", _conn.cn))
            {
                cmd.Parameters.AddWithValue("@vat_short_code", (object)CurrentItem.vat_short_code ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@vat_code_txt", (object)CurrentItem.vat_code_txt ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@vat_type", CurrentItem.vat_type);
                cmd.Parameters.AddWithValue("@vat_geographic", CurrentItem.vat_geographic);
                cmd.Parameters.AddWithValue("@vat_product_service", CurrentItem.vat_product_service);
                cmd.Parameters.AddWithValue("@vat_rate", CurrentItem.vat_rate);
                cmd.Parameters.AddWithValue("@vat_free_rate", CurrentItem.vat_free_rate);
                cmd.Parameters.AddWithValue("@vat_account", (object)CurrentItem.vat_account ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@vat_import_offset_account", (object)CurrentItem.vat_import_offset_account ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@vat_in_report", CurrentItem.vat_in_report);
                cmd.Parameters.AddWithValue("@vat_import_offset_in_report", CurrentItem.vat_import_offset_in_report);
                cmd.Parameters.AddWithValue("@vat_rubric_in_report", CurrentItem.vat_rubric_in_report);
                cmd.Parameters.AddWithValue("@Standard_DK_VATcodes", (object)CurrentItem.Standard_DK_VATcodes ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@m_date", DateTime.Now);
                cmd.Parameters.AddWithValue("@m_by", GlobalVar._CurrentUserId);
                cmd.Parameters.AddWithValue("@IDENTITY_Id", CurrentItem.IDENTITY_Id);
                rows = cmd.ExecuteNonQuery();
            }
            // The cached list is read again on its next use.
            GlobalVar.VatCodeList = null;
            // Reloading replaces _dtVatCodes, so later GetDetailData calls read the saved values.
            LoadVatCodes();
            // Returns true only when exactly one row was updated; 0 means no row had that
            // IDENTITY_Id.
            return rows == 1;
        }

        private void buSave_Click(object sender, EventArgs e)
        {
            if (IsEditMode) SaveCurrentItem();
        }
    }
}
