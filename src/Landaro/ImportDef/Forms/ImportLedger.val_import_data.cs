/*
 * Checks imported ledger rows against in-memory account, customer and supplier lists, and writes
 * each rejected value to _dtNotValFileLines with a message and a timestamp. val_import_data walks
 * a list of column mappings of the kind gen_ColumnSettings_list builds from a settings DataTable.
 * Grid event handlers split amounts into debit and credit cells or colour them, fill VAT short
 * codes, and lay out two account drop-downs. Changes to the file name, the accounts or the
 * offset-account option all re-run ValidateAddedSettings. The file helpers all act on the shared
 * CurrentFile: a lock check, a type label from the extension, image shrinking and reading the raw
 * bytes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Functions;
using Landaro.GemDocuments;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using System.Data.Entity;
using System.IO;

namespace Landaro.ImportDef.Forms
{
    public partial class ImportLedger : Form
    {
        #region Private methods

        /// <summary>
        /// Returns false if any mapped account value in the row is unknown, and logs every failing
        /// value rather than stopping at the first one. The result depends on the order of
        /// SettingCollumn: a DType mapping sets the account type used by the next DKontoNr mapping.
        /// For example, with DType "Debitor" followed by DKontoNr "1001", the code looks up
        /// DebitorNr "1001" in CustomerList.
        /// </summary>
        private bool val_import_data(DataRow _drFrom, List<Landaro.GemDocuments.ColumnSettings> SettingCollumn)
        {
            bool val = true;
            // Carries the account type from a DType column to the DKontoNr column that follows it.
            // It is cleared after each DKontoNr, so every account number needs its own preceding
            // type.
            string _DKontoType = "";
            foreach (Landaro.GemDocuments.ColumnSettings _toColumn in SettingCollumn)
            {
                string ToColumnName = _toColumn.ToFeltNavn;
                bool DataToColoumn = _toColumn.DataToColoumn;

                // Only mappings that have a target field and are flagged to receive data take
                // part. Target names are compared without regard to case.
                if (ToColumnName != "" & DataToColoumn == true)
                {
                    string _DataFromFile = _drFrom[_toColumn.FromFeltNavn].ToString();

                    if (ToColumnName.ToLower() == "DType".ToLower())
                    {
                        _DKontoType = Convert.ToString(_drFrom[_toColumn.FromFeltNavn]);
                    }
                    else if (ToColumnName.ToLower() == "DKontoNr".ToLower())
                    {
                        // A DKontoNr with no DType before it, or an empty type value, is checked
                        // as a general ledger account.
                        if (string.IsNullOrEmpty(_DKontoType)) _DKontoType = "Finans";
                        var value = _drFrom[_toColumn.FromFeltNavn];

                        // Any type value other than finans, debitor or kreditor, in any case,
                        // falls to the default branch and fails the row.
                        switch (_DKontoType.ToLower())
                        {
                            case "finans":
                                int AccountNo;
                                // If the value does not parse, TryParse leaves AccountNo at 0, and
                                // account 0 is what gets looked up.
                                int.TryParse(Convert.ToString(value), out AccountNo);
                                bool a = AccountList.Where(w => w.account_no == AccountNo).Any();
                                if (!a)
                                {
                                    val = false;
                                    // Each reject row holds the raw source value, the message with
                                    // the value in brackets, and the time it was found.
                                    _dtNotValFileLines.Rows.Add(new object[] { _drFrom[_toColumn.FromFeltNavn].ToString(), "(" + AccountNo.ToString() + ") --- Finanskonto på konto finde ikke --- ", DateTime.Now });
                                }
                                break;
                            case "debitor":
                                string CustomerNo = Convert.ToString(value);
                                bool b = CustomerList.Where(w => w.DebitorNr == CustomerNo).Any();
                                if (!b)
                                {
                                    val = false;
                                    _dtNotValFileLines.Rows.Add(new object[] { _drFrom[_toColumn.FromFeltNavn].ToString(), "(" + CustomerNo + ") --- Debitor på konto finde ikke --- ", DateTime.Now });
                                }
                                break;
                            case "kreditor":
                                string SupplierNo = Convert.ToString(value);
                                bool c = SupplierList.Where(w => w.KreditorNr == SupplierNo).Any();
                                if (!c)
                                {
                                    val = false;
                                    _dtNotValFileLines.Rows.Add(new object[] { _drFrom[_toColumn.FromFeltNavn].ToString(), "(" + SupplierNo + ") --- Kreditor på konto finde ikke --- ", DateTime.Now });
                                }
                                break;
                            default:
                                val = false;
                                _dtNotValFileLines.Rows.Add(new object[] { _drFrom[_toColumn.FromFeltNavn].ToString(), "(" + value + ") --- Der er ikke sat nogen Konto type --- ", DateTime.Now });
                                break;
                        }
                        // The type is reset so that a later DKontoNr in the same row cannot reuse
                        // this type.
                        _DKontoType = "";
                    }
                    else if (ToColumnName.ToLower() == "Mkonto".ToLower())
                    {
                        // The offset account is always checked against the general ledger
                        // AccountList, whatever DType says.
                        var value = _drFrom[_toColumn.FromFeltNavn];
                        int account_no;
                        // If the value does not parse, account_no is 0, so 0 is counted in
                        // AccountList.
                        int.TryParse(Convert.ToString(value), out account_no);
                        int a = AccountList.Where(w => w.account_no == account_no).Count();
                        if (a == 0)
                        {
                            val = false;
                            _dtNotValFileLines.Rows.Add(new object[] { _drFrom[_toColumn.FromFeltNavn].ToString(), "(" + value + ") --- Finanskonto på modkonto finde ikke --- ", DateTime.Now });
                        }
                    }
                }
            }
            return val;
        }

        /// <summary>
        /// Maps each settings row to a ColumnSettings object, reading the columns by name. Nullable
        /// flag columns become false when they are null.
        /// </summary>
        private List<Landaro.GemDocuments.ColumnSettings> gen_ColumnSettings_list(DataTable dt)
        {
            List<Landaro.GemDocuments.ColumnSettings> _ColumnSettings = new List<Landaro.GemDocuments.ColumnSettings>();

            try
            {
                // ToList either finishes or throws, so a failure leaves _ColumnSettings as the
                // empty list made above and never a partial one.
                _ColumnSettings = (from row in dt.AsEnumerable()
                                   select new Landaro.GemDocuments.ColumnSettings()
                                   {
                                       FromFeltNavn = row.Field<string>("FromFeltNavn"),
                                       FromFeltType = row.Field<string>("FromFeltType"),
                                       DataFromFile = row.Field<string>("DataFromFile"),
                                       DataToColoumn = row.Field<bool?>("DataToColoumn").GetValueOrDefault(),
                                       ToFeltNavn = row.Field<string>("ToFeltNavn"),
                                       ToFeltType = row.Field<string>("ToFeltType"),
                                       ActionColoumn = row.Field<bool?>("ActionColoumn").GetValueOrDefault()
                                   }).ToList();
            }
            catch (Exception ex)
            {
                // The timestamp argument has slashes and spaces replaced by underscores and colons
                // removed.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ImportLedger.cs gen_product_list (#FULL)", ex, "");
            }

            return _ColumnSettings;
        }

        /// <summary>
        /// Runs for each grid row to derive display values from Belob. Add rows and template rows
        /// are skipped.
        /// </summary>
        private void GridFileList_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            UltraGridRow _cr = e.Row;
            decimal DValue;
            DValue = 0;
            // An empty Belob cell, or one that does not parse, leaves DValue at 0, and 0 is then
            // treated as a debit.
            if (_cr.Cells["Belob"].Value != null) decimal.TryParse(_cr.Cells["Belob"].Value.ToString(), out DValue);


            if (_cr.IsAddRow == false && _cr.IsTemplateAddRow == false && _cr.IsUnmodifiedTemplateAddRow == false)
            {
                // In debit/credit mode the signed amount is split into two positive cells. For
                // example, -250 clears BelobDebit and sets BelobKredit to 250. Each cell is
                // written only if its column exists in the first band.
                if (GlobalVar.UseDebitCredit == true)
                {
                    if (DValue >= 0)
                    {
                        if (GridFileList.DisplayLayout.Bands[0].Columns.Exists("BelobDebit")) set_cell_value(_cr.Cells["BelobDebit"], DValue.ToString(), typeof(decimal));
                        if (GridFileList.DisplayLayout.Bands[0].Columns.Exists("BelobKredit")) set_cell_value(_cr.Cells["BelobKredit"], null, typeof(decimal));
                    }
                    else if (DValue < 0)
                    {
                        if (GridFileList.DisplayLayout.Bands[0].Columns.Exists("BelobDebit")) set_cell_value(_cr.Cells["BelobDebit"], null, typeof(decimal));
                        if (GridFileList.DisplayLayout.Bands[0].Columns.Exists("BelobKredit")) set_cell_value(_cr.Cells["BelobKredit"], (DValue * -1).ToString(), typeof(decimal));
                    }
                }
                else
                {
                    // In single-amount mode the value stays signed, and only its colour shows the
                    // sign: black for zero or more, red for less than zero.
                    if (DValue >= 0)
                    {
                        _cr.Cells["Belob"].Appearance.ForeColor = System.Drawing.Color.Black;
                    }
                    else if (DValue < 0)
                    {
                        _cr.Cells["Belob"].Appearance.ForeColor = System.Drawing.Color.Red;
                    }
                }

                // The VAT short code is filled only when the display column exists and the row's
                // tax_code parses to a number greater than zero. Otherwise the cell keeps whatever
                // it already holds.
                if (GridFileList.DisplayLayout.Bands[0].Columns.Exists("tax_code_str"))
                {
                    int kp_TaxCode;
                    int.TryParse(Convert.ToString(_cr.Cells["tax_code"].Value), out kp_TaxCode);
                    if (kp_TaxCode > 0)
                    {
                        // If no VAT code has this id, FirstOrDefault returns null and the cell
                        // is cleared.
                        var _tax_code = Landaro.Functions.InMemoryLists.VatCodes().Where(w => w.id == kp_TaxCode).FirstOrDefault();
                        string tax_code_str = _tax_code != null ? _tax_code.vat_short_code : null;
                        set_cell_value(_cr.Cells["tax_code_str"], tax_code_str, typeof(string));
                    }

                }
            }
        }

        /// <summary>
        /// Writes a cell only when its current text differs from _value, so a value that is already
        /// there is not assigned again. Conversion or assignment errors are logged and never thrown
        /// to the caller.
        /// </summary>
        private void set_cell_value(UltraGridCell _cell, string _value, Type _value_type)
        {
            try
            {
                string CellValue = "";
                if (_cell.Value != null) CellValue = _cell.Value.ToString();

                // Both sides are compared as strings, so decimals must arrive in the same text
                // form as the cell's ToString output to count as equal.
                if (CellValue != _value)
                {
                    if (_value != null)
                    {
                        // The result of ChangeType is discarded. The call only makes text that
                        // cannot convert throw into the catch before the cell is touched, and the
                        // cell then gets the original string.
                        Convert.ChangeType(_value, _value_type);
                        _cell.Value = _value;
                    }
                    else
                    {
                        // A null value clears the cell through SetValue instead of assigning to
                        // Value.
                        _cell.SetValue(null, false, false);
                    }
                }
            }
            catch (Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ImportLedger.cs set_cell_value (#_cell)", ex, "kolonne: " + _cell.Column.Key + " _value: " + _value + " _value_type: " + _value_type);
            }
        }

        /// <summary>
        /// Sets up the account drop-down: all columns are hidden and given a filter, then KontoNr,
        /// Beskrivelse and KontoType are shown in that order.
        /// </summary>
        private void CbAcounts_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int position = 0;

            // These settings apply to the control that raised the event.
            e.Layout.Override.RowSelectors = DefaultableBoolean.True;
            e.Layout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            e.Layout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            var band = e.Layout.Bands[0];
            // Hiding every column first means a column added to the data source stays hidden
            // unless it is shown again below.
            for (int n = 0; n <= band.Columns.Count - 1; n += 1)
            {
                band.Columns[n].Hidden = true;
                GridFilter.SetFilter(band.Columns[n]);
            }

            // Positions increase by one before each column, so the visible order is KontoNr at 1,
            // Beskrivelse at 2 and KontoType at 3.
            position += 1;
            band.Columns["KontoNr"].Header.Caption = "KontoNr";
            band.Columns["KontoNr"].Width = 80;
            band.Columns["KontoNr"].Header.VisiblePosition = position;
            band.Columns["KontoNr"].Hidden = false;
            band.Columns["KontoNr"].CellAppearance.TextHAlign = HAlign.Left;

            position += 1;
            band.Columns["Beskrivelse"].Header.Caption = "Beskrivelse";
            band.Columns["Beskrivelse"].Width = 200;
            band.Columns["Beskrivelse"].Header.VisiblePosition = position;
            band.Columns["Beskrivelse"].Hidden = false;
            band.Columns["Beskrivelse"].CellAppearance.TextHAlign = HAlign.Left;

            position += 1;
            band.Columns["KontoType"].Header.Caption = "KontoType";
            band.Columns["KontoType"].Width = 80;
            band.Columns["KontoType"].Header.VisiblePosition = position;
            band.Columns["KontoType"].Hidden = false;
            band.Columns["KontoType"].CellAppearance.TextHAlign = HAlign.Left;

            // Only one row can be selected, and clicking any cell selects the whole row.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        /// <summary>
        /// Same layout as CbAcounts_InitializeLayout, applied to the offset-account drop-down. A
        /// change to either one has to be made in both.
        /// </summary>
        private void CbOffsetAcounts_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int position = 0;

            e.Layout.Override.RowSelectors = DefaultableBoolean.True;
            e.Layout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            e.Layout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            var band = e.Layout.Bands[0];
            for (int n = 0; n <= band.Columns.Count - 1; n += 1)
            {
                band.Columns[n].Hidden = true;
                GridFilter.SetFilter(band.Columns[n]);
            }

            position += 1;
            band.Columns["KontoNr"].Header.Caption = "KontoNr";
            band.Columns["KontoNr"].Width = 80;
            band.Columns["KontoNr"].Header.VisiblePosition = position;
            band.Columns["KontoNr"].Hidden = false;
            band.Columns["KontoNr"].CellAppearance.TextHAlign = HAlign.Left;

            position += 1;
            band.Columns["Beskrivelse"].Header.Caption = "Beskrivelse";
            band.Columns["Beskrivelse"].Width = 200;
            band.Columns["Beskrivelse"].Header.VisiblePosition = position;
            band.Columns["Beskrivelse"].Hidden = false;
            band.Columns["Beskrivelse"].CellAppearance.TextHAlign = HAlign.Left;

            position += 1;
            band.Columns["KontoType"].Header.Caption = "KontoType";
            band.Columns["KontoType"].Width = 80;
            band.Columns["KontoType"].Header.VisiblePosition = position;
            band.Columns["KontoType"].Hidden = false;
            band.Columns["KontoType"].CellAppearance.TextHAlign = HAlign.Left;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }



        /// <summary>
        /// This handler and the three after it only re-run ValidateAddedSettings, so the settings
        /// are checked again after any of these inputs change.
        /// </summary>
        private void tbFileName_ValueChanged(object sender, EventArgs e)
        {
            ValidateAddedSettings();
        }

        private void CbAcounts_ValueChanged(object sender, EventArgs e)
        {
            ValidateAddedSettings();
        }

        private void CbOffsetAcounts_ValueChanged(object sender, EventArgs e)
        {
            ValidateAddedSettings();
        }

        private void rbUdenModkonto_CheckedChanged(object sender, EventArgs e)
        {
            ValidateAddedSettings();
        }

        private void BtnSaveSettings_Click(object sender, EventArgs e)
        {
            // BuildCustomSettings runs first so that _LedgerSettings holds the current form values
            // before it is saved.
            BuildCustomSettings(true);
            ImportCustomSettings.save_LedgerSettings(_LedgerSettings);
        }


        #endregion


        #region file upload

        //returns true if file is locked
        protected virtual bool IsFileLocked()
        {
            System.IO.FileStream stream = null;

            try
            {
                // Opening with FileShare.None fails if any other handle is open. Only IOException
                // counts as locked, so other exceptions pass up to the caller.
                stream = CurrentFile.Open(System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None);
            }
            catch (IOException)
            {
                //the file is unavailable because it is:
                //still being written to
                //or being processed by another thread
                //or does not exist (has already been processed)
                return true;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }

            return false;
        }

        /// <summary>
        /// Turns a file extension, including its leading dot, into a document type label, ignoring
        /// case. For example, ".PDF" gives "PDF".
        /// </summary>
        private string get_document_type(string file_extension)
        {
            // Returned for any extension not listed, including ".tiff" and an empty extension.
            string _doctype = "UKENDT";
            switch (file_extension.ToLower())
            {
                case ".doc":
                    _doctype = "WORD";
                    break;
                case ".docx":
                    _doctype = "WORDX";
                    break;
                case ".xls":
                    _doctype = "EXCEL";
                    break;
                case ".xlsx":
                    _doctype = "EXCELX";
                    break;
                case ".xlsm":
                    _doctype = "EXCEL_xlsm";
                    break;
                case ".pdf":
                    _doctype = "PDF";
                    break;
                case ".ppt":
                    _doctype = "POWERPOINT";
                    break;
                case ".pptx":
                    _doctype = "POWERPOINTX";
                    break;
                case ".eml":
                    _doctype = "MAIL";
                    break;
                case ".msg":
                    _doctype = "OUTLOOK";
                    break;
                case ".txt":
                    _doctype = "TEXTFILE";
                    break;
                case ".html":
                    _doctype = "HTML";
                    break;
                case ".htm":
                    _doctype = "HTM";
                    break;
                case ".xml":
                    _doctype = "XML";
                    break;
                case ".bmp":
                    _doctype = "BMP";
                    break;
                case ".jpg":
                    _doctype = "JPG";
                    break;
                case ".jpeg":
                    _doctype = "JPEG";
                    break;
                case ".gif":
                    _doctype = "GIF";
                    break;
                case ".png":
                    _doctype = "PNG";
                    break;
            }
            return _doctype;
        }

        /// <summary>
        /// Encodes CurrentFile with the codec for its extension at quality 100. While the encoded
        /// size is over maxSizeInMB bytes, it shrinks the bitmap and encodes it again. The caller
        /// owns the returned stream, and its Position is left at the end of the written data.
        /// </summary>
        public MemoryStream ScaleImage()
        {
            int maxSizeInMB = 2097152;
            MemoryStream ms = new MemoryStream();
            using (var fileStream = new FileStream(CurrentFile.FullName, FileMode.Open))
            {
                var image = (Bitmap)System.Drawing.Image.FromStream(fileStream);
                SaveTemporary(image, ms, 100);

                while (ms.Length > maxSizeInMB)
                {
                    // Pixel count grows with the square of the side length, so each side is scaled
                    // by the square root of target size over current size. For example, an
                    // 8388608-byte result gives sqrt(0.25) = 0.5, which halves the width and
                    // height.
                    var ratio = Math.Sqrt((double)maxSizeInMB / (double)ms.Length);
                    // The stream is emptied so that the next encoding replaces the previous one
                    // instead of being appended to it.
                    ms.SetLength(0);
                    var scaled = ScaleImage(image, ratio);
                    // Each intermediate bitmap is disposed as soon as its scaled copy replaces it,
                    // so only one decoded image is held at a time.
                    image.Dispose();
                    image = scaled;
                    SaveTemporary(image, ms, 100);
                }
                image.Dispose();
                return ms;
            }
        }

        /// <summary>
        /// Returns a new bitmap, owned by the caller, with both sides multiplied by scale. The
        /// source image is left as it is.
        /// </summary>
        public Bitmap ScaleImage(Bitmap image, double scale)
        {
            // The casts truncate toward zero. For example, 1001 × 0.5 gives a width of 500.
            int newWidth = (int)(image.Width * scale);
            int newHeight = (int)(image.Height * scale);

            // The result is 24-bit RGB, so any transparency in the source is lost. The source DPI
            // is copied so the printed size is kept.
            Bitmap result = new Bitmap(newWidth, newHeight, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            result.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            using (var graphics = System.Drawing.Graphics.FromImage(result))
            {
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                graphics.DrawImage(image, 0, 0, result.Width, result.Height);
            }

            return result;
        }

        /// <summary>
        /// Encodes bmp into ms with the codec chosen for CurrentFile and a single quality
        /// parameter, writing at the stream's current position.
        /// </summary>
        private void SaveTemporary(Bitmap bmp, MemoryStream ms, int quality)
        {
            var encoderQuality = System.Drawing.Imaging.Encoder.Quality;
            var qualityParam = new System.Drawing.Imaging.EncoderParameter(encoderQuality, (long)quality);
            var imageCodec = GetImageCodecInfo();
            var eps = new System.Drawing.Imaging.EncoderParameters(1);
            eps.Param[0] = qualityParam;

            bmp.Save(ms, imageCodec, eps);
        }

        /// <summary>
        /// Picks an encoder by a fixed position in the GDI+ encoder array, based on the extension
        /// of CurrentFile. Extensions not listed return null.
        /// </summary>
        private System.Drawing.Imaging.ImageCodecInfo GetImageCodecInfo()
        {
            switch (CurrentFile.Extension.ToLower())
            {
                case ".bmp":
                    return System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders()[0];
                case ".jpg":
                case ".jpeg":
                    return System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders()[1];
                case ".gif":
                    return System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders()[2];
                case ".tiff":
                    return System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders()[3];
                case ".png":
                    return System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders()[4];
                default:
                    return null;
            }

        }

        /// <summary>
        /// Reads the whole of CurrentFile in one ReadBytes call, sized from the file length at the
        /// moment of the call.
        /// </summary>
        public byte[] File_to_byte()
        {

            byte[] fileBytes = null;
            //read the filesize of the current file uploaded
            long numBytes = CurrentFile.Length;

            //Create a file stream to the current file for reading to byte array
            FileStream fStream = new FileStream(CurrentFile.FullName, FileMode.Open, FileAccess.Read);


            //create a reader to the filestream
            BinaryReader BReader = new BinaryReader(fStream);
            //read the entire file and ad to array with byte
            fileBytes = BReader.ReadBytes((int)numBytes);

            //Clean up readers and stream
            fStream.Dispose();


            // The reader is disposed after its stream. Disposing it also closes the stream it
            // wraps.
            BReader.Dispose();
            return fileBytes;
        }

        #endregion
    }
}
