/*
 * A Windows Forms maintenance screen for the active company (GlobalVar.ActiveId). On load it fills
 * its combo boxes from enums, company and VAT-code lists, and the form's buttons run one-off SQL
 * queries or updates. Each query method first calls DB_ToolBox.Open_DBConnection to set the shared
 * cn and da fields, swaps in its own command text, fills a grid or labels, and ends in this
 * class's Dispose. CalcTotals recomputes an invoice header's amounts from its lines and writes
 * them back. The three SalgsOrdre_OIO handlers ask for confirmation and then run bulk updates on
 * the Debitor table through a separate connection object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.Database;
using Landaro.Utilities.EF;
using static Landaro.Utilities.Enities.landaro_business_class;
using Infragistics.Win.UltraWinGrid;

namespace Landaro
{
   public partial class DataBase_check : Form
   {
      public DataBase_check()
      {
         // Controls must exist before StyleLayout can walk the Controls collection and style it.
         InitializeComponent();

         StyleLayout.InitializeControlsLayout(Controls);
      }

      /// <summary>
      /// Every query method in this class passes this text to Open_DBConnection and then replaces
      /// CommandText before filling, so this statement itself is not the one that produces results.
      /// </summary>
      private string defaultSQL = @"SELECT * FROM AbbKart";
      DataTable _dtOffsets = new DataTable();
      /// <summary>
      /// These three tables are filled on load and kept as fields so that the "new VAT" combo boxes
      /// bind to the same instances as the sales and purchase lists.
      /// </summary>
      DataTable _dt_vat_code_sale = new DataTable();
      DataTable _dt_vat_code_purch = new DataTable();
      DataTable _dt_vat_code_none = new DataTable();

      DataTable _appusers = new DataTable();
      DataTable _dt_grid_layouts = new DataTable();
      DataTable _dt_roles = new DataTable();

      private List<LandaroAppUsers> _appUsers_list = new List<LandaroAppUsers>();
      private List<GridLayouts> _gridlayouts_list = new List<GridLayouts>();
      private LandaroAppUsers _this_user = new LandaroAppUsers();
      private List<enum_class> _user_role_list = new List<enum_class>();
      int _UserRole = 0;

      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// The order below matters where one step reads another's result. Company and finance
      /// settings must be loaded before the default tax code is selected, and the VAT-code list is
      /// read once into ls and then filtered in memory for each combo box.
      /// </summary>
      private void DataBase_check_Load(object sender, EventArgs e)
      {
         SetDeveloperSettings();
         cbInvetoryDate.Value = DateTime.Now.Date;

         #region Lagerkode
         Lagerkoder lCodes = new Lagerkoder();
         // EnumToDataTable turns the enum type into rows with ID and Description columns.
         // SelectedIndex 0 then picks the first row as the initial value.
         DataTable dtLagerkode = SystemEnums.EnumToDataTable(lCodes.GetType());
         eLagerkode.DataSource = dtLagerkode;
         eLagerkode.DisplayMember = "Description";
         eLagerkode.ValueMember = "ID";
         eLagerkode.SelectedIndex = 0;
         #endregion

         #region BundPris
         VareKostPrisModel BundPris = new VareKostPrisModel();
         DataTable dtBundPris = SystemEnums.EnumToDataTable(BundPris.GetType());
         cbKostPrisModel.DataSource = dtBundPris;
         cbKostPrisModel.DisplayMember = "Description";
         cbKostPrisModel.ValueMember = "ID";
         cbKostPrisModel.SelectedIndex = 0;
         #endregion

         #region Betingelser
         DataTable dBetingListe = new DataTable();
         // The payment-terms table from DBDebitorFunc is bound as returned, with no initial
         // selection set.
         dBetingListe = DBDebitorFunc.GetDebitorIndbetalAll();
         cbIndbetaling.DataSource = dBetingListe;
         cbIndbetaling.DisplayMember = "Navn";
         cbIndbetaling.ValueMember = "Id";
         #endregion

         // An exception anywhere in this block skips the rest of it, including the default tax
         // code. Loading then continues with the VAT lists below.
         try
         {
            DataTable dt_taxCode = new DataTable();
            // Only VAT codes of the active company are kept, sorted by vat_code_txt, and converted
            // to a table named "tax_code".
            dt_taxCode = InMemoryLists.VatCodes().Where(w => w.Company == GlobalVar.ActiveId)
               .OrderBy(ob => ob.vat_code_txt).ToList().ListConverter_ToDataTable("tax_code");

            cb_finance_default_tax_code.DataSource = dt_taxCode;
            cb_finance_default_tax_code.DisplayMember = "vat_short_code";
            cb_finance_default_tax_code.ValueMember = "id";


            // The entity context is disposed at the end of the block, which is why ToList
            // materialises the companies before they are converted and bound.
            using (var db = new LandaroGeneralDataEntities(EF_Tools.ChangeConnStr("LandaroGeneralDataEntities")))
            {
               DataTable dt_comp = new DataTable();
               dt_comp = db.Companies.ToList().ListConverter_ToDataTable("Companies");

               // All four company pickers share the single dt_comp instance and start on the
               // active company.
               CB_VatCodeCompany.DataSource = dt_comp;
               CB_VatCodeCompany.DisplayMember = "Name";
               CB_VatCodeCompany.ValueMember = "Id";
               CB_VatCodeCompany.Value = GlobalVar.ActiveId;


               CB_VatCodeCompany02.DataSource = dt_comp;
               CB_VatCodeCompany02.DisplayMember = "Name";
               CB_VatCodeCompany02.ValueMember = "Id";
               CB_VatCodeCompany02.Value = GlobalVar.ActiveId;

               CbInvenOrderStatusCompany.DataSource = dt_comp;
               CbInvenOrderStatusCompany.DisplayMember = "Name";
               CbInvenOrderStatusCompany.ValueMember = "Id";
               CbInvenOrderStatusCompany.Value = GlobalVar.ActiveId;

               CbCopyCompanyFromCompany.DataSource = dt_comp;
               CbCopyCompanyFromCompany.DisplayMember = "Name";
               CbCopyCompanyFromCompany.ValueMember = "Id";
               CbCopyCompanyFromCompany.Value = GlobalVar.ActiveId;
            }
            // set_settings has to run before default_no_vat is read, because the default tax code
            // value comes from those settings.
            finance_settings.set_settings(GlobalVar.ActiveId, 0);
            cb_finance_default_tax_code.Value = finance_settings.default_no_vat;
         }
         catch (Exception exception)
         {
         }

         #region vatCodeList
         using (var db = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
         {
            // One query loads all of the company's tax codes, both active and inactive. The three
            // filtered tables are built from this list, and the grid at the end shows the full
            // list.
            var ls = db.tax_code.Where(w=>w.Company == GlobalVar.ActiveId).ToList();
            _dt_vat_code_sale = new DataTable();
            // The sales list keeps active codes with vat_type 0 or 1. Type 0 is included in the
            // sales, purchase and "none" lists alike.
            _dt_vat_code_sale = ls.Where(w=>(w.is_active && w.vat_type == 0) || (w.is_active && w.vat_type == 1))
               .OrderBy(ob=>ob.vat_code_txt).ToList().ListConverter_ToDataTable("tax_code");

            cb_vat_to_sales.DataSource = _dt_vat_code_sale;
            cb_vat_to_sales.DisplayMember = "vat_short_code";
            cb_vat_to_sales.ValueMember = "id";


            Momskoder momskoderSales = new Momskoder();
            // The sales "from" list is the Momskoder enum without the row whose ID is 2.
            // CopyToDataTable throws if the filter removes every row.
            DataTable dtMomskoderSales =
               SystemEnums.EnumToDataTable(momskoderSales.GetType()).AsEnumerable().Where(r => r.Field<int>("ID") != 2).CopyToDataTable();
            cb_vat_from_sales.DataSource = dtMomskoderSales;
            cb_vat_from_sales.DisplayMember = "Description";
            cb_vat_from_sales.ValueMember = "ID";           


            _dt_vat_code_purch = new DataTable();
            // The purchase list keeps active codes with vat_type 0 or 2.
            _dt_vat_code_purch = ls.Where(w=>(w.is_active && w.vat_type == 0) || ( w.is_active && w.vat_type == 2))
               .OrderBy(ob=>ob.vat_code_txt).ToList().ListConverter_ToDataTable("tax_code");

            cb_vat_to_purch.DataSource = _dt_vat_code_purch;
            cb_vat_to_purch.DisplayMember = "vat_short_code";
            cb_vat_to_purch.ValueMember = "id";


            Momskoder momskoderPurch = new Momskoder();
            DataTable dtMomskoderPurch =
               SystemEnums.EnumToDataTable(momskoderPurch.GetType()).AsEnumerable().Where(r => r.Field<int>("ID") != 1).CopyToDataTable();
            cb_vat_from_purch.DataSource = dtMomskoderPurch;
            cb_vat_from_purch.DisplayMember = "Description";
            cb_vat_from_purch.ValueMember = "ID";
            

            _dt_vat_code_none = new DataTable();
            // The "none" list keeps only active codes with vat_type 0.
            _dt_vat_code_none = ls.Where(w=>(w.is_active && w.vat_type == 0))
               .OrderBy(ob=>ob.vat_code_txt).ToList().ListConverter_ToDataTable("tax_code");
            
            
            //moms fra/til
            CbNewVatOut.Clear();
            CbNewVatOut.DataSource = _dt_vat_code_sale;
            CbNewVatOut.DisplayMember = "vat_short_code";
            CbNewVatOut.ValueMember = "id";

            CbNewVatIn.Clear();
            CbNewVatIn.DataSource = _dt_vat_code_purch;
            CbNewVatIn.DisplayMember = "vat_short_code";
            CbNewVatIn.ValueMember = "id";

            CbNewVatNo.Clear();
            CbNewVatNo.DataSource = _dt_vat_code_none;
            CbNewVatNo.DisplayMember = "vat_short_code";
            CbNewVatNo.ValueMember = "id";
            
            //sales standard DK
            CbStandardDkVATSale.DataSource = GlobalVar.Standard_DK_VATcodes;
            // Display and value are the same VATCode column, so the selected value is the code
            // text itself.
            CbStandardDkVATSale.DisplayMember = "VATCode";
            CbStandardDkVATSale.ValueMember = "VATCode";
            
            
            // The data source is cleared before SetDataBinding so that the grid rebinds to ls
            // instead of keeping an earlier binding.
            GridVatCodesSales.DataSource = null;
            GridVatCodesSales.SetDataBinding(ls, "");
         }
         #endregion

         //post
         Cb_DebPostStartDate.Value = GlobalVar.FromYear;
         // Both posting date ranges start out as the global year range.
         Cb_DebPostEndDate.Value = GlobalVar.ToYear;
         
         Cb_CrePostStartDate.Value = GlobalVar.FromYear;
         Cb_CrePostEndDate.Value = GlobalVar.ToYear;
                  
         //layouts
         SetDataRestGridLayout();
      }

      /// <summary>
      /// Shows SQL Server process memory figures from sys.dm_os_process_memory in lbl_1 through
      /// lbl_5. The KB columns are divided by 1024 using integer division, so 524800 KB shows as
      /// 512 MB. Only row 0 is read; an empty result would throw when indexing Rows.
      /// </summary>
      private void set_DataBase_check()
      {
         // Open_DBConnection has to come first because it sets cn and da by ref. The statements
         // that follow depend on da's SelectCommand.
         DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "DataBase_check.cs set_DataBase_check");
         try
         {

         DataTable dt = new DataTable("DataBase_check");
         da.SelectCommand.Parameters.Clear();
         da.SelectCommand.CommandType = CommandType.Text;

         string Query = "SELECT (physical_memory_in_use_kb/1024) AS Memory_usedby_Sqlserver_MB, (locked_page_allocations_kb/1024) AS Locked_pages_used_Sqlserver_MB, (total_virtual_address_space_kb/1024) AS Total_VAS_in_MB, process_physical_memory_low, process_virtual_memory_low FROM sys.dm_os_process_memory;";

         da.SelectCommand.CommandText = Query;
         da.Fill(dt);

         lbl_1.Text = dt.Rows[0]["Memory_usedby_Sqlserver_MB"].ToString();
         lbl_2.Text = dt.Rows[0]["Locked_pages_used_Sqlserver_MB"].ToString();
         lbl_3.Text = dt.Rows[0]["Total_VAS_in_MB"].ToString();
         lbl_4.Text = dt.Rows[0]["process_physical_memory_low"].ToString();
         lbl_5.Text = dt.Rows[0]["process_virtual_memory_low"].ToString();
         }
         finally
         {
         DB_ToolBox.Close_DBConnection(cn, da);
         // This calls the class's own parameterless Dispose, defined below, which releases cn and
         // da whether or not the query succeeded.
         Dispose();
         }
      }

      /// <summary>
      ///    Util database / Table sizes.
      /// </summary>
      private void bind_Db_table_sizes()
      {
         DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "DataBase_check.cs bind_Db_table_sizes");
         try
         {

         DataTable dt = new DataTable("db_tbl_sizes");
         da.SelectCommand.Parameters.Clear();
         da.SelectCommand.CommandType = CommandType.Text;

         string Query =
            "SET NOCOUNT ON; DECLARE @TableName VARCHAR(200) DECLARE tableCursor CURSOR FOR SELECT sys.schemas.[name]+'.'+sys.objects.[name] FROM sys.schemas INNER JOIN sys.objects ON sys.schemas.schema_id=sys.objects.schema_id WHERE type='U' AND is_ms_shipped=0 ORDER BY sys.schemas.[name] FOR READ ONLY CREATE TABLE #TempTable ( tableName varchar(200), numberofRows int, reservedSize varchar(50), dataSize varchar(50), indexSize varchar(50), unusedSize varchar(50) ) OPEN tableCursor FETCH NEXT FROM tableCursor INTO @TableName WHILE (@@Fetch_Status >= 0) BEGIN INSERT #TempTable EXEC sp_spaceused @TableName FETCH NEXT FROM tableCursor INTO @TableName END CLOSE tableCursor DEALLOCATE tableCursor SELECT * FROM #TempTable ORDER BY tableName; DROP TABLE #TempTable; ";

         da.SelectCommand.CommandText = Query;

         da.Fill(dt);

         // Wrapping the table in a DataSet lets the grid pick it by DataMember name.
         DataSet ds = new DataSet();
         ds.Tables.Add(dt);
         ds.AcceptChanges();

         grid_table_sizes.DataSource = ds;
         grid_table_sizes.DataMember = "db_tbl_sizes";
         }
         finally
         {
         Dispose();
         }
      }


      #region debitore fejltjek

      /// <summary>
      /// Runs the memory check and then the table-size check. Each one opens and releases its own
      /// connection.
      /// </summary>
      private void btn_update_Click(object sender, EventArgs e)
      {
         set_DataBase_check();

         bind_Db_table_sizes();
      }

      /// <summary>
      /// Lists DebitorNr values that appear more than once for the active company. For example, two
      /// rows with DebitorNr 1001 give a single result row (1001, 2), and no duplicates give an
      /// empty grid.
      /// </summary>
      private void btn_debitor_Click(object sender, EventArgs e)
      {
         DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "DataBase_check.cs btn_debitor_Click");
         try
         {

         DataTable dt = new DataTable("debitor");
         da.SelectCommand.Parameters.Clear();
         da.SelectCommand.CommandType = CommandType.Text;

         string Query =
            "SELECT DebitorNr, COUNT(*) as Deb_count FROM (SELECT DebitorNr FROM Debitor WHERE Company = @Company" +
            " ) Debitor GROUP BY DebitorNr HAVING COUNT(*) > 1";

         da.SelectCommand.CommandText = Query;
         // The company filter is passed as a parameter rather than built into the SQL text.
         da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);

         da.Fill(dt);

         DataSet ds = new DataSet();
         ds.Tables.Add(dt);
         ds.AcceptChanges();

         grid_dubletter.DataSource = ds;
         grid_dubletter.DataMember = "debitor";
         }
         finally
         {
         Dispose();
         }

         // The group caption is set only when no exception leaves the try block.
         gb_dubletter.Text = "Debitor";
      }

      /// <summary>
      /// Same duplicate check as btn_debitor_Click, run against Kreditor and KreditorNr.
      /// </summary>
      private void btn_kreditor_Click(object sender, EventArgs e)
      {
         DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "DataBase_check.cs btn_kreditor_Click");
         try
         {

         DataTable dt = new DataTable("kreditor");
         da.SelectCommand.Parameters.Clear();
         da.SelectCommand.CommandType = CommandType.Text;

         string Query =
            "SELECT KreditorNr, COUNT(*) as Kre_count FROM (SELECT KreditorNr FROM Kreditor WHERE Company = @Company" +
            " ) Kreditor GROUP BY KreditorNr HAVING COUNT(*) > 1";

         da.SelectCommand.CommandText = Query;
         da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);

         da.Fill(dt);

         DataSet ds = new DataSet();
         ds.Tables.Add(dt);
         ds.AcceptChanges();

         grid_dubletter.DataSource = ds;
         grid_dubletter.DataMember = "kreditor";
         }
         finally
         {
         Dispose();
         }

         gb_dubletter.Text = "Kreditor";
      }

      /// <summary>
      /// Same duplicate check against Vare and VareNr. The count column keeps the alias Kre_count.
      /// </summary>
      private void btn_Vare_Click(object sender, EventArgs e)
      {
         DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "DataBase_check.cs btn_Vare_Click");
         try
         {

         DataTable dt = new DataTable("vare");
         da.SelectCommand.Parameters.Clear();
         da.SelectCommand.CommandType = CommandType.Text;

         string Query =
            "SELECT VareNr, COUNT(*) as Kre_count FROM (SELECT VareNr FROM Vare WHERE Company = @Company" +
            " ) Vare GROUP BY VareNr HAVING COUNT(*) > 1";

         da.SelectCommand.CommandText = Query;
         da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);

         da.Fill(dt);

         DataSet ds = new DataSet();
         ds.Tables.Add(dt);
         ds.AcceptChanges();

         grid_dubletter.DataSource = ds;
         grid_dubletter.DataMember = "vare";
         }
         finally
         {
         Dispose();
         }

         gb_dubletter.Text = "Vare";
      }

      #endregion

      #region bilagskontroller

      private void btn_check_salgsfaktura_Click(object sender, EventArgs e)
      {
         int BilagsNr = 0;
         // If the text is not a number, TryParse leaves BilagsNr at 0.
         int.TryParse(tbx_salgsbilags_nr.Text, out BilagsNr);
      }

      private void btn_check_kobsfaktura_Click(object sender, EventArgs e)
      {
      }

      private void btn_check_kassekladder_Click(object sender, EventArgs e)
      {
      }

      private void btn_check_kassekladde_Click(object sender, EventArgs e)
      {
         int KladdeId = 0;
         // If the text is not a number, KladdeId stays 0.
         int.TryParse(tbx_Kassekladde_id.Text, out KladdeId);
      }

      private void btn_check_kassekladde02_Click(object sender, EventArgs e)
      {
      }

      private void btn_check_udligninger_Click(object sender, EventArgs e)
      {
         // The two udligning buttons run the comparison in opposite directions through
         // Check_finansposter.
         Check_finansposter.check_udligninger_mod_krepost_debpost();
      }

      private void btn_check_udligninger_02_Click(object sender, EventArgs e)
      {
         Check_finansposter.check_krepost_debpost_mod_udligninger();
      }

      private void btn_bogfor_alle_kassekladder_Click(object sender, EventArgs e)
      {
      }

      private void btn_bogfor_kassekladder_Click(object sender, EventArgs e)
      {
      }

      #endregion

      #region CalcTotals

      /// <summary>
      ///    Beregn beløb i fakturahoved for salg og finans fakturaer
      /// </summary>
      /// <param name="dt_fakhvd"></param>
      /// <param name="dt_faklin"></param>
      /// <param name="bilagstype"></param>
      /// <param name= "bilagsNr"></param>
      private void CalcTotals(DataTable dt_fakhvd, DataTable dt_faklin, int bilagstype, int bilagsNr)
      {
         // Belob is the sum of all line totals and SamletBelob is the VAT base, meaning lines with
         // Moms <> 0. Worked example, MomsKode 1, MomsPct 25, lines of 1000 with VAT and 200
         // without, BundRabatPct 2: Belob 1200, SamletBelob 1000, VAT 250. The discount is
         // 1200/100*2 = 24, the base drops to 976, VAT becomes 244, and the total is 1176 + 244 =
         // 1420. Without the discount the total would be 1450.
         decimal Belob = 0.00M;
         decimal MomsBelob = 0.00M;
         decimal TotalBelob = 0.00M;
         decimal BundRabatBelob = 0.00M;
         decimal SamletBelob = 0.00M;
         decimal BeloeDKK = 0.00M;


         //Opstart DB
         int MomsKode = (int) dt_fakhvd.Rows[0]["MomsKode"];
         // Both casts unbox directly, so the header's MomsKode and MomsPct columns must hold int
         // and decimal values. A DBNull or any other type throws. The header also needs at least
         // one row.
         decimal MomsPct = (decimal) dt_fakhvd.Rows[0]["MomsPct"];

         //Læs i linie længden
         decimal.TryParse(dt_faklin.Compute("Sum(Ialt)", "").ToString(), out Belob);
         // If no line matches, Compute returns DBNull. Its empty string fails TryParse, so the
         // amount stays 0.
         decimal.TryParse(dt_faklin.Compute("Sum(Ialt)", "Moms <> 0").ToString(), out SamletBelob);


         //Moms (25%) kode (1)
         if (MomsKode == 1) MomsBelob = Math.Round(SamletBelob * MomsPct / 100, 2, MidpointRounding.AwayFromZero);

         //Totalbeløb = Beløb + Moms
         TotalBelob = Belob + MomsBelob;

         //Bundrabat trækkes fra samlet både
         decimal RabatPct = 0.00M; //1,2,3,4,5 %
         // The discount percentage is parsed from text, so a null or non-numeric value counts as 0
         // and skips the discount branch.
         decimal.TryParse(dt_fakhvd.Rows[0]["BundRabatPct"].ToString(), out RabatPct);
         if (RabatPct > 0)
         {
            decimal RabatBelob = 0.00M;
            // The discount is taken from the full line total (Belob) but subtracted in full from
            // the VAT base. Both steps round to 2 decimals, away from zero.
            BundRabatBelob = Math.Round(Belob / 100 * RabatPct, 2, MidpointRounding.AwayFromZero);
            RabatBelob = SamletBelob - BundRabatBelob;
            SamletBelob = RabatBelob;
            // For VAT code 1, VAT is recalculated in this branch from the discounted VAT base,
            // replacing the value set above.
            if (MomsKode == 1) MomsBelob = Math.Round(SamletBelob * MomsPct / 100, 2, MidpointRounding.AwayFromZero);
            BeloeDKK = Belob - BundRabatBelob;
            TotalBelob = BeloeDKK + MomsBelob;
         }
         else
         {
            TotalBelob = Belob + MomsBelob;
         }

         //Data gemmes i DB
         DBSalgsbilagFunc.Update_FakHVD_amounts(Belob, SamletBelob, MomsBelob, TotalBelob, bilagstype, bilagsNr);
      }

      #endregion

      #region Dispose

      /// <summary>
      /// Called from the finally block of each query method. It disposes da only when it is set,
      /// then calls Close on cn.
      /// </summary>
      protected void Dispose()
      {
         if (da != null) da.Dispose();
         cn.Close();
      }

      #endregion

      /// <summary>
      /// After the user presses OK, one batch resets OIO_invoice to 0 on every Debitor row and then
      /// sets it to 1 only where both EANNr and EANKontakt are non-null and non-empty. The batch
      /// has no company filter, so it covers every row in the table.
      /// </summary>
      private void SalgsOrdre_OIO_1(object sender, EventArgs e)
      {
         if (LandaroMessageBox.Show("Vil du opdatere OIO_Invoice til true",
                "OIO_invoice = true",
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question) ==
             DialogResult.OK)
         {
            //connection
            clsConnectSqlServer cn = new clsConnectSqlServer();
            clsSingleQuote apostafe =
               new clsSingleQuote(); // det nødvendigt for at kunne have specile tegn i sql streng

            SqlCommand updOIOTrue = new SqlCommand(@"UPDATE [dbo].[Debitor]
                                                        SET [OIO_invoice] = 0;
                                                         UPDATE [dbo].[Debitor]
                                                        SET [OIO_invoice] = 1 
                                                      WHERE (EANNr <> '')
                                                        AND (EANKontakt <> '')
                                                        AND (EANNr IS NOT NULL)
                                                        AND (EANKontakt IS NOT NULL);",
               cn.sqlCon);

            try
            {
               // The connection has to be opened before the command is executed. The command is
               // then given cn.sqlCon again.
               cn.connect();
               updOIOTrue.Connection = cn.sqlCon;
               // ExecuteScalar runs both UPDATE statements. Because UPDATE returns no result set,
               // the return value is not used.
               updOIOTrue.ExecuteScalar();

               LandaroMessageBox.Show("Debitorer med EAN data er blevet opdateret med OIO_Invoice = true",
                  "OIO_invoice = true",
                  MessageBoxButtons.OK,
                  MessageBoxIcon.Question);
            }
            catch (Exception ex)
            {
               // On failure nothing is shown to the user; the exception is logged with a timestamp
               // in which slashes and spaces become underscores and colons are removed.
               Log_files.Error_log_email("TryCatch",
                  DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                  "DataBase_check.cs ultraButton2_Click (#Click)",
                  ex);
            }
            finally
            {
               // The connection is closed before the command is disposed, on success and failure
               // alike.
               cn.disConnect();
               updOIOTrue.Dispose();
            }
         }
      }

      /// <summary>
      /// Same pattern as SalgsOrdre_OIO_1: PDF is reset to 0 on every Debitor row and then set to 1
      /// where PDFMail is non-null and non-empty.
      /// </summary>
      private void SalgsOrdre_OIO_2(object sender, EventArgs e)
      {
         if (LandaroMessageBox.Show("Vil du opdatere PDF (invoice) til true",
                "PDF = true",
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question) ==
             DialogResult.OK)
         {
            //connection
            clsConnectSqlServer cn = new clsConnectSqlServer();
            clsSingleQuote apostafe =
               new clsSingleQuote(); // det nødvendigt for at kunne have specile tegn i sql streng
            SqlCommand updOIOTrue = new SqlCommand(@"UPDATE [dbo].[Debitor]
                                                        SET [PDF] = 0;
                                                        UPDATE [dbo].[Debitor]
                                                        SET [PDF] = 1
                                                      WHERE (PDFMail <> '')
                                                        AND (PDFMail IS NOT NULL);",
               cn.sqlCon);

            try
            {
               cn.connect();
               updOIOTrue.Connection = cn.sqlCon;
               updOIOTrue.ExecuteScalar();

               LandaroMessageBox.Show("Debitorer med PDFMail data er blevet opdateret med PDF = true", "PDF = true",
                  MessageBoxButtons.OK,
                  MessageBoxIcon.Question);
            }
            catch (Exception ex)
            {
               Log_files.Error_log_email("TryCatch",
                  DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                  "DataBase_check.cs ultraButton3_Click (#Click)",
                  ex);
            }
            finally
            {
               cn.disConnect();
               updOIOTrue.Dispose();
            }
         }
      }

      /// <summary>
      /// This handler has a single statement with no WHERE clause, so print_invoice becomes 1 on
      /// every Debitor row for all companies.
      /// </summary>
      private void SalgsOrdre_OIO_3(object sender, EventArgs e)
      {
         if (LandaroMessageBox.Show("Vil du opdatere print_invoice til true",
                "PDF = true",
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question) ==
             DialogResult.OK)
         {
            //connection
            clsConnectSqlServer cn = new clsConnectSqlServer();
            clsSingleQuote apostafe =
               new clsSingleQuote(); // det nødvendigt for at kunne have specile tegn i sql streng
            SqlCommand updOIOTrue = new SqlCommand(@"UPDATE [dbo].[Debitor]
                                                        SET [print_invoice] = 1 ", cn.sqlCon);

            try
            {
               cn.connect();
               updOIOTrue.Connection = cn.sqlCon;
               updOIOTrue.ExecuteScalar();

               LandaroMessageBox.Show("Debitorer er blevet opdateret med print_invoice = true", "print_invoice = true",
                  MessageBoxButtons.OK,
                  MessageBoxIcon.Question);
            }
            catch (Exception ex)
            {
               // Errors are logged the same way as in the other OIO handlers.
               Log_files.Error_log_email("TryCatch",
                  DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                  "DataBase_check.cs ultraButton4_Click (#Click)",
                  ex);
            }
            finally
            {
               cn.disConnect();
               updOIOTrue.Dispose();
            }
         }
      }
   }
}
