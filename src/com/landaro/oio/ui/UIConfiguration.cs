/*
 * Builds a modal dialog that edits one DataRow in place. For each column that is not in the hidden
 * list, the constructor adds a label and an input control to a two-column table and records which
 * control belongs to which column. Gem runs WriteBack, which converts each control's value back
 * into its column, and the dialog then closes with DialogResult.Yes. Annuller or Esc closes with
 * Cancel and writes nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace com.landaro.oio.ui
{
    /// <summary>
    /// Edits the company's OIOUBL settings row: one field per column (a check box for bit
    /// columns). "Gem" writes the fields back into the row and closes with DialogResult.Yes; the
    /// caller saves the row. Closing otherwise leaves the row unchanged.
    /// </summary>
    public class UIConfiguration : Form
    {
        /// <summary>
        /// These columns get no control, so WriteBack never writes to them and their values stay as
        /// they were.
        /// </summary>
        private static readonly string[] hidden = { "id", "protocol", "Company" };
        private readonly DataRow row;
        /// <summary>
        /// Filled in column order by the constructor; it is WriteBack's only list of the columns to
        /// write.
        /// </summary>
        private readonly Dictionary<DataColumn, Control> fields = new Dictionary<DataColumn, Control>();

        public UIConfiguration(DataRow row)
        {
            this.row = row;
            Text = "OIOUBL Opsætning";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            TableLayoutPanel layout = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(8) };
            foreach (DataColumn column in row.Table.Columns)
            {
                // Case is ignored, so a column named "ID" or "company" is also hidden.
                if (Array.Exists(hidden, h => string.Equals(h, column.ColumnName, StringComparison.OrdinalIgnoreCase)))
                    continue;
                // A DBNull value shows as an unchecked box or, through Convert.ToString, as empty
                // text, so an untouched empty text column is written back as DBNull.
                Control field;
                if (column.DataType == typeof(bool))
                    field = new CheckBox { Checked = row[column] != DBNull.Value && (bool)row[column] };
                else
                    field = new TextBox { Width = 300, Text = Convert.ToString(row[column]), Multiline = column.ColumnName == "AdviseringsTekst", Height = column.ColumnName == "AdviseringsTekst" ? 60 : 20 };
                fields.Add(column, field);
                // The label is added before its field, so with two columns each DataColumn fills
                // exactly one table row.
                layout.Controls.Add(new Label { Text = column.ColumnName, AutoSize = true, Anchor = AnchorStyles.Left });
                layout.Controls.Add(field);
            }

            Button save = new Button { Text = "Gem", DialogResult = DialogResult.Yes };
            Button cancel = new Button { Text = "Annuller", DialogResult = DialogResult.Cancel };
            // The click handler runs before the form closes, so the row is already written when
            // ShowDialog returns Yes.
            save.Click += (s, e) => WriteBack();
            FlowLayoutPanel buttons = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };
            buttons.Controls.Add(cancel);
            // With RightToLeft flow, the first control added (Annuller) sits at the right edge and
            // Gem sits to its left.
            buttons.Controls.Add(save);
            layout.Controls.Add(buttons);
            layout.SetColumnSpan(buttons, 2);
            Controls.Add(layout);
            // Enter presses Gem even in the multi-line field, because that TextBox keeps
            // AcceptsReturn false.
            AcceptButton = save;
            CancelButton = cancel;
        }

        /// <summary>
        /// Copies each field into its column; an empty text gives DBNull.
        /// </summary>
        private void WriteBack()
        {
            foreach (KeyValuePair<DataColumn, Control> field in fields)
            {
                // Only exactly "" becomes DBNull. A text of spaces goes to Convert.ChangeType,
                // which uses the current culture: under Danish settings "1,5" becomes 1.5 in a
                // decimal column. Text that does not parse throws, and the columns written before
                // it keep their new values.
                if (field.Value is CheckBox)
                    row[field.Key] = ((CheckBox)field.Value).Checked;
                else if (field.Value.Text == "")
                    row[field.Key] = DBNull.Value;
                else
                    row[field.Key] = Convert.ChangeType(field.Value.Text, field.Key.DataType);
            }
        }
    }
}
