/*
 * Dialog that shows the creditor number, the document's ID and the format description above a grid
 * bound to the lines table. OK and Cancel, also reached by Enter and Escape, close it with the
 * matching DialogResult.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;

namespace Landaro.ThirdParty.OIO_Purchase
{
    /// <summary>
    /// Shows the lines read from an OIO document before they are imported: the supplier, the
    /// document's number and format above, the lines (editable) below. OK imports them, Cancel not.
    /// </summary>
    public partial class OIO_import_check : Form
    {
        private UltraGrid grid_lines;
        private UltraLabel lbl_document;
        private UltraButton buOk;
        private UltraButton buCancel;
        private Panel pnl_buttons;

        public OIO_import_check(DataTable dt_lines, XDocument xml, string creditor_no, oio_purchase_import_formats import_format)
        {
            InitializeComponent();
            // Takes the first direct child of the root named ID in any namespace. A null document
            // or no such child leaves the number empty.
            string document_id = xml?.Root?.Elements().FirstOrDefault(e => e.Name.LocalName == "ID")?.Value ?? "";
            lbl_document.Text = "Kreditor: " + creditor_no + "   Bilag: " + document_id + "   Format: " + SystemEnums.GetDescription(import_format);
            grid_lines.DataSource = dt_lines;
        }

        private void InitializeComponent()
        {
            this.grid_lines = new UltraGrid();
            this.lbl_document = new UltraLabel();
            this.buOk = new UltraButton();
            this.buCancel = new UltraButton();
            this.pnl_buttons = new Panel();
            this.SuspendLayout();
            this.lbl_document.Dock = DockStyle.Top;
            this.lbl_document.Height = 24;
            this.grid_lines.Dock = DockStyle.Fill;
            this.buOk.Text = "OK";
            this.buOk.DialogResult = DialogResult.OK;
            this.buOk.Dock = DockStyle.Right;
            this.buCancel.Text = "Annuller";
            this.buCancel.DialogResult = DialogResult.Cancel;
            this.buCancel.Dock = DockStyle.Right;
            this.pnl_buttons.Dock = DockStyle.Bottom;
            this.pnl_buttons.Height = 32;
            this.pnl_buttons.Controls.Add(this.buOk);
            this.pnl_buttons.Controls.Add(this.buCancel);
            this.Controls.Add(this.grid_lines);
            this.Controls.Add(this.lbl_document);
            this.Controls.Add(this.pnl_buttons);
            this.AcceptButton = this.buOk;
            this.CancelButton = this.buCancel;
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Name = "OIO_import_check";
            this.ResumeLayout(false);
        }
    }
}
