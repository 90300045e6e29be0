/*
 * A modal picker built entirely in code: the constructor lays out a fixed-size option set with OK
 * and Afbryd buttons and hooks Load, and Load fills the options. Because filling waits for Load, a
 * caller can set RemoveImportTypeList after construction and before showing the dialog, then read
 * DialogResult and rdo_data_import.Value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Landaro.Utilities;

namespace Landaro.ImportDef.Forms
{
    /// <summary>
    /// Asks which kind of data to import (or set up): one option for each ImportDefType but
    /// UNDEFINED and those in RemoveImportTypeList; the chosen type's number is rdo_data_import.Value.
    /// </summary>
    public class Prompt_data_import : Form
    {
        public UltraOptionSet rdo_data_import;
        /// <summary>
        /// Read only in the Load handler, so entries added after the dialog is shown have no
        /// effect.
        /// </summary>
        public List<ImportDefType> RemoveImportTypeList = new List<ImportDefType>();
        private UltraButton BtnOk;
        private UltraButton BtnCancel;

        public Prompt_data_import(string title)
        {
            Text = title;
            rdo_data_import = new UltraOptionSet() { Left = 12, Top = 12, Width = 360, Height = 400, FlowDirection = FlowDirection.TopDown };
            BtnOk = new UltraButton() { Left = 216, Top = 420, Width = 75, Text = "OK", DialogResult = DialogResult.OK };
            // Both buttons carry a DialogResult, so a click closes a modal dialog with that result
            // without any click handler.
            BtnCancel = new UltraButton() { Left = 297, Top = 420, Width = 75, Text = "Afbryd", DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { rdo_data_import, BtnOk, BtnCancel });
            AcceptButton = BtnOk;
            CancelButton = BtnCancel;
            ClientSize = new System.Drawing.Size(384, 455);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            Load += Prompt_data_import_Load;
        }

        private void Prompt_data_import_Load(object sender, EventArgs e)
        {
            // Cleared first so showing the same instance again does not repeat the options.
            rdo_data_import.Items.Clear();
            foreach (ImportDefType type in Enum.GetValues(typeof(ImportDefType)).Cast<ImportDefType>().Distinct())
            {
                if (type == ImportDefType.UNDEFINED || RemoveImportTypeList.Contains(type)) continue;
                rdo_data_import.Items.Add((int)type, SystemEnums.GetDescription(type));
            }
        }
    }
}
