/*
 * Builds the EU MOMS record data from the grid rows and writes it as separate export and import
 * files, and also handles the form's OK, output-folder, Excel-export and grid-layout events.
 * create_eu_dk_file splits the rows by their intern_ref text. It turns each row into a type 02
 * record with a running number, a date and whole-number amounts. Each side ends with a type 10
 * record holding that side's record count and amount total, and one type 00 header carrying the
 * company CVR is shared by both sides. The record lists are form fields rebuilt on every call and
 * then passed, one side at a time, to create_eu_moms_file_class.
 */
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Vare
{
  public partial class IntrastatOld : Form
  {
    /// <summary>
    /// Returns true only when the records were built and every side that had rows was written. An
    /// exception while building shows its text and returns false without writing anything. Rows
    /// whose intern_ref is neither "export" nor "import" (an exact, case-sensitive match) are
    /// dropped.
    /// </summary>
    bool create_eu_dk_file(List<intra_statistics_class.eu_moms_record_02_grid> eu_moms_record_02_list_grid_file)
    {
      // cnt_export serves as the running 02 sequence number for both sides, one after the other.
      // The max counts and the totals feed the matching type 10 trailer.
      int cnt_export = 0, max_cnt_export = 0, max_cnt_import = 0;
      int tot_value_export = 0, tot_value_import = 0;

      bool bool_return = false;

      //Class 00
      create_class_record_00_eu_moms class_00 = new create_class_record_00_eu_moms();

      //Class 02
      create_class_record_02_eu_moms class_02 = new create_class_record_02_eu_moms();

      //Class 10
      create_class_record_10_eu_moms class_10 = new create_class_record_10_eu_moms();

      // These five lists are form fields. They are replaced here so records from an earlier run
      // never carry over into this one.
      create_Class_Record_00_Eu_Moms_list = new List<create_class_record_00_eu_moms>();
      create_Class_Record_02_Eu_Moms_list_export = new List<create_class_record_02_eu_moms>();
      create_Class_Record_02_Eu_Moms_list_import = new List<create_class_record_02_eu_moms>();
      create_Class_Record_10_Eu_Moms_list_export = new List<create_class_record_10_eu_moms>();
      create_Class_Record_10_Eu_Moms_list_import = new List<create_class_record_10_eu_moms>();

      string periode_year = "", periode_month = "";
      _periode = "";
      try
      {
        // The period is the last two digits of the year plus a zero-padded month, e.g. a year
        // ending in 07 with month 4 gives "0704". Substring(2, 2) needs at least a four-digit
        // year; a shorter year string throws and ends in the catch below.
        periode_year = cb_from_date.DateTime.Year.ToString().Substring(2, 2);
        periode_month = cb_from_date.DateTime.Month.ToString().PadLeft(2, '0');
        _periode = periode_year + periode_month;

        List<intra_statistics_class.eu_moms_record_02_grid> g_export = new List<intra_statistics_class.eu_moms_record_02_grid>();
        List<intra_statistics_class.eu_moms_record_02_grid> g_import = new List<intra_statistics_class.eu_moms_record_02_grid>();

        // Sorting by country code fixes the order of the 02 records on each side, and with it
        // their sequence numbers.
        g_export = eu_moms_record_02_list_grid_file.Where(x => x.intern_ref == "export").OrderBy(x => x.country_code).ToList();
        g_import = eu_moms_record_02_list_grid_file.Where(x => x.intern_ref == "import").OrderBy(x => x.country_code).ToList();

        //Class 00
        class_00 = new create_class_record_00_eu_moms();
        class_00.Felt1 = "0";
        // The CVR number is cut to its first eight characters; a shorter value is used unchanged.
        // A null _company_cvr_no throws here and is caught below.
        class_00.Felt2 = (_company_cvr_no.Length > 8 ? _company_cvr_no.Substring(0, 8) : _company_cvr_no);
        class_00.Felt3 = "LISTE";
        create_Class_Record_00_Eu_Moms_list.Add(class_00);

        int amount_item = 0, amount_triangle = 0, amount_service = 0;
        int amount_item_import = 0, amount_triangle_import = 0, amount_service_import = 0;

        foreach (intra_statistics_class.eu_moms_record_02_grid e in g_export)
        {
          class_02 = new create_class_record_02_eu_moms();

          DateTime this_y_m_d = DateTime.Today;
          DateTime.TryParse(e.period_last_date.ToString(), out this_y_m_d);

          // Amounts are rounded to whole units with halves going away from zero, so 1234.50
          // becomes 1235 and -2.50 becomes -3. The cast to int throws OverflowException for a
          // value outside the int range, which the catch turns into a false result.
          decimal amount_item_dec = Math.Round(e.amount_item, MidpointRounding.AwayFromZero),
                  amount_triangle_dec = Math.Round(e.amount_triangle, MidpointRounding.AwayFromZero),
                  amount_service_dec = Math.Round(e.amount_service, MidpointRounding.AwayFromZero);

          amount_item = 0;
          // The zero test only skips the cast for an exact zero. An amount such as 0.40 still ends
          // as 0 through the rounding.
          if (e.amount_item != 0.00M)
            amount_item = (int)amount_item_dec;

          amount_triangle = 0;
          if (e.amount_triangle != 0.00M)
            amount_triangle = (int)amount_triangle_dec;

          amount_service = 0;
          if (e.amount_service != 0.00M)
            amount_service = (int)amount_service_dec;

          // Export sequence numbers start at 1 for the first row after sorting.
          cnt_export++;
          class_02.Felt1 = "2";
          class_02.Felt2 = cnt_export.ToString();
          // Felt3 is year-month-day with month and day padded to two digits, e.g. month 3 and day
          // 5 give "-03-05" after the year.
          class_02.Felt3 = (this_y_m_d.Year.ToString() + "-" +
                            (this_y_m_d.Month <= 9 ? "0" + this_y_m_d.Month.ToString() : this_y_m_d.Month.ToString()).ToString() + "-" +
                            (this_y_m_d.Day <= 9 ? "0" + this_y_m_d.Day.ToString() : this_y_m_d.Day.ToString()).ToString());
          class_02.Felt4 = e.selling_cvr;
          class_02.Felt5 = e.country_code;
          class_02.Felt6 = e.buyer_cvr;
          class_02.Felt7 = amount_item.ToString();
          class_02.Felt8 = amount_triangle.ToString();
          class_02.Felt9 = amount_service.ToString();
          create_Class_Record_02_Eu_Moms_list_export.Add(class_02);

          // The trailer total sums the rounded integers, not the original decimals, so it always
          // equals the sum of Felt7 to Felt9. For example, two item amounts of 10.40 give 10 + 10
          // = 20, not a rounded 20.80 of 21.
          tot_value_export += amount_item + amount_triangle + amount_service;
        }

        // Resetting the counter makes import numbering restart at 1, whatever the number of export
        // records.
        cnt_export = 0;
        foreach (intra_statistics_class.eu_moms_record_02_grid i in g_import)
        {
          class_02 = new create_class_record_02_eu_moms();

          DateTime this_y_m_d = DateTime.Today;
          DateTime.TryParse(i.period_last_date.ToString(), out this_y_m_d);

          amount_item_import = 0;
          amount_triangle_import = 0;
          amount_service_import = 0;

          // Import rows go through the same rounding, zero test and field layout as the export
          // loop. They feed only the import list and the import total.
          decimal amount_item_dec = Math.Round(i.amount_item, MidpointRounding.AwayFromZero),
                  amount_triangle_dec = Math.Round(i.amount_triangle, MidpointRounding.AwayFromZero),
                  amount_service_dec = Math.Round(i.amount_service, MidpointRounding.AwayFromZero);

          amount_item_import = 0;
          if (i.amount_item != 0.00M)
            amount_item_import = (int)amount_item_dec;

          amount_triangle_import = 0;
          if (i.amount_triangle != 0.00M)
            amount_triangle_import = (int)amount_triangle_dec;

          amount_service_import = 0;
          if (i.amount_service != 0.00M)
            amount_service_import = (int)amount_service_dec;

          cnt_export++;
          class_02.Felt1 = "2";
          class_02.Felt2 = cnt_export.ToString();
          class_02.Felt3 = (this_y_m_d.Year.ToString() + "-" +
                            (this_y_m_d.Month <= 9 ? "0" + this_y_m_d.Month.ToString() : this_y_m_d.Month.ToString()).ToString() + "-" +
                            (this_y_m_d.Day <= 9 ? "0" + this_y_m_d.Day.ToString() : this_y_m_d.Day.ToString()).ToString());
          class_02.Felt4 = i.selling_cvr;
          class_02.Felt5 = i.country_code;
          class_02.Felt6 = i.buyer_cvr;
          class_02.Felt7 = amount_item_import.ToString();
          class_02.Felt8 = amount_triangle_import.ToString();
          class_02.Felt9 = amount_service_import.ToString();
          create_Class_Record_02_Eu_Moms_list_import.Add(class_02);

          tot_value_import += amount_item_import + amount_triangle_import + amount_service_import;
        }

        // Counts come from the built 02 lists, so an empty side still gets a trailer, with count 0
        // and total 0.
        max_cnt_export = create_Class_Record_02_Eu_Moms_list_export.Count();
        max_cnt_import = create_Class_Record_02_Eu_Moms_list_import.Count();

        //Class 10 (Export)
        class_10 = new create_class_record_10_eu_moms();
        class_10.Felt1 = "10";
        class_10.Felt2 = max_cnt_export.ToString();
        class_10.Felt3 = tot_value_export.ToString();
        // Each side gets exactly one trailer in its own list, while the single 00 header list is
        // shared by both sides.
        create_Class_Record_10_Eu_Moms_list_export.Add(class_10);

        // Class 10 (Import)
        class_10 = new create_class_record_10_eu_moms();
        class_10.Felt1 = "10";
        class_10.Felt2 = max_cnt_import.ToString();
        class_10.Felt3 = tot_value_import.ToString();
        create_Class_Record_10_Eu_Moms_list_import.Add(class_10);

        bool_return = true;
      }
      catch (Exception e)
      {
        // The full exception text, including its stack trace, is shown. The lists may be partly
        // filled at this point, but nothing is written because the flag is false.
        MessageBox.Show("Error: " + e.ToString());
        bool_return = false;
      }

      // A side with no 02 records gets no file. A failed write on either side leaves the flag
      // false.
      if (bool_return)
      {
        // If both lists are empty, no writer is called, the flag stays true and the success
        // message still appears.
        if (create_Class_Record_02_Eu_Moms_list_export.Count() > 0)
        {
          if (!create_eu_moms_file_class("export", create_Class_Record_00_Eu_Moms_list, create_Class_Record_02_Eu_Moms_list_export, create_Class_Record_10_Eu_Moms_list_export))
            bool_return = false;
        }

        if (create_Class_Record_02_Eu_Moms_list_import.Count() > 0)
        {
          if (!create_eu_moms_file_class("import", create_Class_Record_00_Eu_Moms_list, create_Class_Record_02_Eu_Moms_list_import, create_Class_Record_10_Eu_Moms_list_import))
            bool_return = false;
        }

        if (bool_return)
        {
          // The folder named is whatever tbOutPutDir_eu_moms holds at this moment.
          MessageBoxLandaroUtil.Show("Information", "Filen(er) til EU MOMS er dannet!" +
                                                 "\n\nFiler findes i mappen " + tbOutPutDir_eu_moms.Text + "",
                                                 MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
          bool_return = true;
        }
        else
        {
          bool_return = false;
        }
      }

      return bool_return;
    }

    /// <summary>
    /// Does nothing when no row has InvoiceSelected set. When the error label l_lines_with_error_1
    /// is visible, the user must confirm before the file is built, and only the selected rows are
    /// passed on.
    /// </summary>
    private void bu_ok_Click(object sender, EventArgs e)
    {
      List<intra_statistics_class.intra_statistics> intra_statistics_list_selected = new List<intra_statistics_class.intra_statistics>();
      intra_statistics_list_selected = intra_statistics_list.Where(w => w.InvoiceSelected == true).ToList<intra_statistics_class.intra_statistics>();

      if (intra_statistics_list_selected.Count() > 0)
      {
        if (l_lines_with_error_1.Visible)
        {
          if (MessageBoxLandaroUtil.Show("Information!", "Intrastat linjer kan være fejl/mangelfulde?" +
                                                  "\n\nVil du fortsætte?",
                                                  MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
          {
            // The form is disabled while the file is built, so no second click or edit can start
            // another run during generation.
            this.Enabled = false;
            create_intra_dk_file(intra_statistics_list_selected);
            this.Enabled = true;
          }
        }
        else
        {
          this.Enabled = false;
          create_intra_dk_file(intra_statistics_list);
          this.Enabled = true;
        }
      }

    }
    private void buOutPutDir_Click(object sender, EventArgs e)
    {
      System.Windows.Forms.FolderBrowserDialog FolderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
      FolderBrowserDialog1.Description = "Angiv sti og navn på export fil";
      // The dialog opens at the current output path. Cancelling leaves the text box unchanged.
      FolderBrowserDialog1.SelectedPath = tbOutPutDir.Text;

      if (FolderBrowserDialog1.ShowDialog() == DialogResult.OK)
      {
        // A backslash is appended so the stored path ends in a separator.
        tbOutPutDir.Text = FolderBrowserDialog1.SelectedPath + "\\";
      }


    }
    /// <summary>
    /// Exports the grid of the current tab. Tab 0 always exports grid_data, tab 1 exports
    /// grid_eu_moms only in eu_moms_tax mode, and tab 2 exports grid_item_lines only in intrastat
    /// mode. Any other combination exports nothing and just closes the wait form.
    /// </summary>
    private void bu_export_excel_Click(object sender, EventArgs e)
    {
      _runWaitForm = new Utilities.Loader.WaitFormSmall();
      _runWaitForm.Show();

      _runWaitForm.SetLoaderText("Eksporter til Excel", 5);

      if (tab_intra_statistics.SelectedTab.Index == 0)
      {
        string _str_excel_filename = "";
        // Grid_export.excel reports success and returns the chosen file name through the ref
        // argument. On false, the loader shows the cancelled text instead and no file is opened.
        if (Utilities.Grid_export.excel(grid_data, ref _str_excel_filename))
        {
          _runWaitForm.SetLoaderText("Eksporter til Excel.. Udført");

          // Process.Start with a file path opens the file in the program associated with its type.
          if (MessageBoxLandaro.Show("Åbne fil i Excel", "Ønsker du at åbne filen i Excel?", MessageBoxButtons.YesNo) == DialogResult.Yes)
            System.Diagnostics.Process.Start(_str_excel_filename);
        }
        else
          _runWaitForm.SetLoaderText("Eksport [ 'Anulleret' ]", 1000);
      }
      else if (tab_intra_statistics.SelectedTab.Index == 1)
      {
        if (_run_function == run_intrastat_or_eu_tax.eu_moms_tax)
        {
          string _str_excel_filename = "";
          if (Utilities.Grid_export.excel(grid_eu_moms, ref _str_excel_filename))
          {
            _runWaitForm.SetLoaderText("Eksporter til Excel.. Udført");

            if (MessageBoxLandaro.Show("Åbne fil i Excel", "Ønsker du at åbne filen i Excel?", MessageBoxButtons.YesNo) == DialogResult.Yes)
              System.Diagnostics.Process.Start(_str_excel_filename);
          }
          else
            _runWaitForm.SetLoaderText("Eksport [ 'Anulleret' ]", 1000);
        }
      }
      else if (tab_intra_statistics.SelectedTab.Index == 2)
      {
        if (_run_function == run_intrastat_or_eu_tax.intrastat)
        {
          string _str_excel_filename = "";
          if (Utilities.Grid_export.excel(grid_item_lines, ref _str_excel_filename))
          {
            _runWaitForm.SetLoaderText("Eksporter til Excel.. Udført");

            if (MessageBoxLandaro.Show("Åbne fil i Excel", "Ønsker du at åbne filen i Excel?", MessageBoxButtons.YesNo) == DialogResult.Yes)
              System.Diagnostics.Process.Start(_str_excel_filename);
          }
          else
            _runWaitForm.SetLoaderText("Eksport [ 'Anulleret' ]", 1000);
        }
      }
      // The wait form is closed and disposed on every path, including when no export ran.
      _runWaitForm.CloseWaitForm(1000);
      _runWaitForm.Dispose();
    }

    /// <summary>
    /// Lays out the two-band EU MOMS grid. The parent band shows account, name, country, type, CVR
    /// and the three amounts. The child band shows annex number, type, country, CVR and the same
    /// amounts.
    /// </summary>
    private void grid_eu_moms_InitializeLayout(object sender, InitializeLayoutEventArgs e)
    {
      var row_band = grid_eu_moms.DisplayLayout.Bands[0];
      var row_band_sup = grid_eu_moms.DisplayLayout.Bands[1];

      // Row filtering is switched off only for the child band; the parent band keeps the filter
      // behaviour set further down.
      row_band_sup.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;

      int col_pos = 0;
      // Every column is first hidden and passed to GridFilter.@default, so only the columns
      // configured below become visible. A new data column stays hidden unless it is added here.
      for (int i = 0; i <= row_band.Columns.Count - 1; i++)
      {
        row_band.Columns[i].Hidden = true;
        GridFilter.@default = row_band.Columns[i];
      }

      for (int i = 0; i <= row_band_sup.Columns.Count - 1; i++)
      {
        row_band_sup.Columns[i].Hidden = true;
        GridFilter.@default = row_band_sup.Columns[i];
      }

      // col_pos is incremented before the first column, so visible positions in the parent band
      // run from 1 (account_no) to 8 (amount_service).
      col_pos++;
      //Konto
      row_band.Columns["account_no"].Header.Caption = "Konto";
      row_band.Columns["account_no"].Width = 100;
      row_band.Columns["account_no"].MinWidth = 75;
      row_band.Columns["account_no"].FilterClearButtonVisible = DefaultableBoolean.False;
      row_band.Columns["account_no"].FilterOperatorLocation = FilterOperatorLocation.Hidden;
      row_band.Columns["account_no"].Header.VisiblePosition = col_pos;
      row_band.Columns["account_no"].Hidden = false;
      row_band.Columns["account_no"].CellAppearance.TextHAlign = HAlign.Left;
      col_pos++;

      //Navn
      row_band.Columns["name"].Header.Caption = "Navn";
      row_band.Columns["name"].Width = 200;
      row_band.Columns["name"].MinWidth = 150;
      row_band.Columns["name"].FilterClearButtonVisible = DefaultableBoolean.False;
      row_band.Columns["name"].FilterOperatorLocation = FilterOperatorLocation.Hidden;
      row_band.Columns["name"].Header.VisiblePosition = col_pos;
      row_band.Columns["name"].Hidden = false;
      row_band.Columns["name"].CellAppearance.TextHAlign = HAlign.Left;
      col_pos++;

      //Land
      row_band.Columns["country_code"].Header.Caption = "Land";
      row_band.Columns["country_code"].Width = 75;
      row_band.Columns["country_code"].MinWidth = 75;
      row_band.Columns["country_code"].FilterClearButtonVisible = DefaultableBoolean.False;
      row_band.Columns["country_code"].FilterOperatorLocation = FilterOperatorLocation.Hidden;
      row_band.Columns["country_code"].Header.VisiblePosition = col_pos;
      row_band.Columns["country_code"].Hidden = false;
      row_band.Columns["country_code"].CellAppearance.TextHAlign = HAlign.Left;
      col_pos++;

      //Type
      row_band.Columns["intern_ref"].Header.Caption = "Type";
      row_band.Columns["intern_ref"].Width = 50;
      row_band.Columns["intern_ref"].MinWidth = 50;
      row_band.Columns["intern_ref"].FilterClearButtonVisible = DefaultableBoolean.False;
      row_band.Columns["intern_ref"].FilterOperatorLocation = FilterOperatorLocation.Hidden;
      row_band.Columns["intern_ref"].Header.VisiblePosition = col_pos;
      row_band.Columns["intern_ref"].Hidden = false;
      row_band.Columns["intern_ref"].CellAppearance.TextHAlign = HAlign.Left;
      col_pos++;

      //CVR
      row_band.Columns["buyer_cvr"].Header.Caption = "CVR";
      // buyer_cvr is shown as formatted text. Unlike the columns above it, it keeps the default
      // filter operator and clear-button settings.
      row_band.Columns["buyer_cvr"].Width = 100;
      row_band.Columns["buyer_cvr"].Header.VisiblePosition = col_pos;
      row_band.Columns["buyer_cvr"].Hidden = false;
      row_band.Columns["buyer_cvr"].CellAppearance.TextHAlign = HAlign.Left;
      row_band.Columns["buyer_cvr"].CellDisplayStyle = CellDisplayStyle.FormattedText;
      col_pos++;

      //Amount Item
      row_band.Columns["amount_item"].Header.Caption = "Varer (" + GlobalVar.ActiveStdValuta + ")";
      // Amount captions end with the active standard currency from GlobalVar.ActiveStdValuta, so
      // they follow that setting when the layout is built.
      row_band.Columns["amount_item"].Width = 100;
      row_band.Columns["amount_item"].Header.VisiblePosition = col_pos;
      row_band.Columns["amount_item"].Hidden = false;
      row_band.Columns["amount_item"].CellAppearance.TextHAlign = HAlign.Right;
      col_pos++;

      //Amount Triangle
      row_band.Columns["amount_triangle"].Header.Caption = "Trekantshandel (" + GlobalVar.ActiveStdValuta + ")";
      row_band.Columns["amount_triangle"].Width = 100;
      row_band.Columns["amount_triangle"].Header.VisiblePosition = col_pos;
      row_band.Columns["amount_triangle"].Hidden = false;
      row_band.Columns["amount_triangle"].CellAppearance.TextHAlign = HAlign.Right;
      col_pos++;

      //Amount Service
      row_band.Columns["amount_service"].Header.Caption = "Ydelser(" + GlobalVar.ActiveStdValuta + ")";
      row_band.Columns["amount_service"].Width = 100;
      row_band.Columns["amount_service"].Header.VisiblePosition = col_pos;
      row_band.Columns["amount_service"].Hidden = false;
      row_band.Columns["amount_service"].CellAppearance.TextHAlign = HAlign.Right;
      // The position counter restarts for the child band, whose columns take positions 1
      // (annex_no) to 7 (amount_service).
      col_pos = 0;

      col_pos++;
      //annex_no
      row_band_sup.Columns["annex_no"].Header.Caption = "Bilagnr.";
      row_band_sup.Columns["annex_no"].Width = 100;
      row_band_sup.Columns["annex_no"].MinWidth = 75;
      row_band_sup.Columns["annex_no"].FilterClearButtonVisible = DefaultableBoolean.False;
      row_band_sup.Columns["annex_no"].FilterOperatorLocation = FilterOperatorLocation.Hidden;
      row_band_sup.Columns["annex_no"].Header.VisiblePosition = col_pos;
      row_band_sup.Columns["annex_no"].Hidden = false;
      row_band_sup.Columns["annex_no"].CellAppearance.TextHAlign = HAlign.Left;
      col_pos++;

      //Type
      row_band_sup.Columns["intern_ref"].Header.Caption = "Type";
      row_band_sup.Columns["intern_ref"].Width = 50;
      row_band_sup.Columns["intern_ref"].MinWidth = 50;
      row_band_sup.Columns["intern_ref"].FilterClearButtonVisible = DefaultableBoolean.False;
      row_band_sup.Columns["intern_ref"].FilterOperatorLocation = FilterOperatorLocation.Hidden;
      row_band_sup.Columns["intern_ref"].Header.VisiblePosition = col_pos;
      row_band_sup.Columns["intern_ref"].Hidden = false;
      row_band_sup.Columns["intern_ref"].CellAppearance.TextHAlign = HAlign.Left;
      col_pos++;

      //Land
      row_band_sup.Columns["country_code"].Header.Caption = "Land";
      row_band_sup.Columns["country_code"].Width = 75;
      row_band_sup.Columns["country_code"].MinWidth = 75;
      row_band_sup.Columns["country_code"].FilterClearButtonVisible = DefaultableBoolean.False;
      row_band_sup.Columns["country_code"].FilterOperatorLocation = FilterOperatorLocation.Hidden;
      row_band_sup.Columns["country_code"].Header.VisiblePosition = col_pos;
      row_band_sup.Columns["country_code"].Hidden = false;
      row_band_sup.Columns["country_code"].CellAppearance.TextHAlign = HAlign.Left;
      col_pos++;

      //CVR
      row_band_sup.Columns["buyer_cvr"].Header.Caption = "CVR";
      row_band_sup.Columns["buyer_cvr"].Width = 100;
      row_band_sup.Columns["buyer_cvr"].Header.VisiblePosition = col_pos;
      row_band_sup.Columns["buyer_cvr"].Hidden = false;
      row_band_sup.Columns["buyer_cvr"].CellAppearance.TextHAlign = HAlign.Left;
      row_band_sup.Columns["buyer_cvr"].CellDisplayStyle = CellDisplayStyle.FormattedText;
      col_pos++;

      //Amount Item
      row_band_sup.Columns["amount_item"].Header.Caption = "Varer (" + GlobalVar.ActiveStdValuta + ")";
      row_band_sup.Columns["amount_item"].Width = 100;
      row_band_sup.Columns["amount_item"].Header.VisiblePosition = col_pos;
      row_band_sup.Columns["amount_item"].Hidden = false;
      row_band_sup.Columns["amount_item"].CellAppearance.TextHAlign = HAlign.Right;
      // Child amount columns get their decimal formatting here, before the override settings. The
      // parent band's amount columns get it only after the layout calls at the end.
      GridValues.amount_decimal_column(row_band_sup.Columns["amount_item"], true);
      col_pos++;

      //Amount Triangle
      row_band_sup.Columns["amount_triangle"].Header.Caption = "Trekantshandel (" + GlobalVar.ActiveStdValuta + ")";
      row_band_sup.Columns["amount_triangle"].Width = 100;
      row_band_sup.Columns["amount_triangle"].Header.VisiblePosition = col_pos;
      row_band_sup.Columns["amount_triangle"].Hidden = false;
      row_band_sup.Columns["amount_triangle"].CellAppearance.TextHAlign = HAlign.Right;
      GridValues.amount_decimal_column(row_band_sup.Columns["amount_triangle"], true);
      col_pos++;

      //Amount Service
      row_band_sup.Columns["amount_service"].Header.Caption = "Ydelser (" + GlobalVar.ActiveStdValuta + ")";
      row_band_sup.Columns["amount_service"].Width = 100;
      row_band_sup.Columns["amount_service"].Header.VisiblePosition = col_pos;
      row_band_sup.Columns["amount_service"].Hidden = false;
      row_band_sup.Columns["amount_service"].CellAppearance.TextHAlign = HAlign.Right;
      GridValues.amount_decimal_column(row_band_sup.Columns["amount_service"], true);

      // The override settings are applied first. The resulting layout is then captured into
      // df_grid_eu_moms_display, so that copy is taken before sel_displaylayout runs with the
      // form's Name.
      Functions.ultragrid.set_grid_override_settings(grid_eu_moms, true, true, true, true, null, CellClickAction.EditAndSelectText);
      df_grid_eu_moms_display = Functions.ultragrid.get_displaylayout(grid_eu_moms);
      Functions.ultragrid.sel_displaylayout(grid_eu_moms, this.Name);

      GridValues.amount_decimal_column(row_band.Columns["amount_item"], true);
      GridValues.amount_decimal_column(row_band.Columns["amount_triangle"], true);
      GridValues.amount_decimal_column(row_band.Columns["amount_service"], true);



    }
  }
}
