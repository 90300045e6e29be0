using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Landaro.Utilities;

namespace Landaro.Functions
{
    /// <summary>
    /// Asks where a report goes (screen, printer, mail service, Outlook, preview) and how many copies. The
    /// caller reads cbPrintTypeOutput.SelectedIndex, which is the chosen RepOutputType value, and
    /// tbNumberOfCopies.Value after OK. Output types in RemoveFromList are not offered; with
    /// show_also_mail_print false the mail outputs are not offered either.
    /// </summary>
    public class PromptPrint : Form
    {
        public OutputTypeComboBox cbPrintTypeOutput;
        public NumericUpDown tbNumberOfCopies;
        public Label LblPrintTypeOutput;
        public Label LblNumberOfCopies;
        public Button btnOK;
        public Button btnCancel;

        private List<RepOutputType> _removeFromList = new List<RepOutputType>();
        private readonly bool _showAlsoMailPrint;

        public PromptPrint() : this(true)
        {
        }

        public PromptPrint(bool show_also_mail_print)
        {
            _showAlsoMailPrint = show_also_mail_print;
            InitializeComponent();
            FillOutputTypes();
        }

        /// <summary>Output types that are not offered.</summary>
        public List<RepOutputType> RemoveFromList
        {
            get { return _removeFromList; }
            set
            {
                _removeFromList = value ?? new List<RepOutputType>();
                FillOutputTypes();
            }
        }

        private void FillOutputTypes()
        {
            int selected = cbPrintTypeOutput.SelectedIndex;
            List<RepOutputType> offered = new List<RepOutputType>();
            foreach (RepOutputType t in new[] { RepOutputType.Screen, RepOutputType.Printer, RepOutputType.Email, RepOutputType.Outlook, RepOutputType.Preview })
            {
                if (_removeFromList.Contains(t)) continue;
                if (!_showAlsoMailPrint && (t == RepOutputType.Email || t == RepOutputType.Outlook)) continue;
                offered.Add(t);
            }
            cbPrintTypeOutput.SetOutputTypes(offered);
            cbPrintTypeOutput.SelectedIndex = selected;
        }

        private void InitializeComponent()
        {
            LblPrintTypeOutput = new Label();
            LblNumberOfCopies = new Label();
            cbPrintTypeOutput = new OutputTypeComboBox();
            tbNumberOfCopies = new NumericUpDown();
            btnOK = new Button();
            btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)tbNumberOfCopies).BeginInit();
            SuspendLayout();

            LblPrintTypeOutput.Text = "Udskriv til";
            LblPrintTypeOutput.Location = new Point(12, 15);
            LblPrintTypeOutput.Size = new Size(100, 20);

            cbPrintTypeOutput.DropDownStyle = ComboBoxStyle.DropDownList;
            cbPrintTypeOutput.Location = new Point(120, 12);
            cbPrintTypeOutput.Size = new Size(170, 21);

            LblNumberOfCopies.Text = "Antal kopier";
            LblNumberOfCopies.Location = new Point(12, 45);
            LblNumberOfCopies.Size = new Size(100, 20);

            tbNumberOfCopies.Location = new Point(120, 42);
            tbNumberOfCopies.Size = new Size(70, 20);
            tbNumberOfCopies.Minimum = 0;
            tbNumberOfCopies.Maximum = 999;
            tbNumberOfCopies.Value = 1;

            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(134, 80);
            btnOK.Size = new Size(75, 25);

            btnCancel.Text = "Annuller";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(215, 80);
            btnCancel.Size = new Size(75, 25);

            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(304, 117);
            Controls.Add(LblPrintTypeOutput);
            Controls.Add(cbPrintTypeOutput);
            Controls.Add(LblNumberOfCopies);
            Controls.Add(tbNumberOfCopies);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Udskrift";
            ((System.ComponentModel.ISupportInitialize)tbNumberOfCopies).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// A drop-down of output types whose SelectedIndex is the RepOutputType value of the chosen
        /// entry (not its position), so it stays right when some types are not offered. Setting a
        /// value that is not offered selects the first entry. It hides ComboBox.SelectedIndex rather than
        /// overriding it, as the box itself (drawing, arrow keys) reads that one as the list position.
        /// </summary>
        public class OutputTypeComboBox : ComboBox
        {
            private readonly List<RepOutputType> _types = new List<RepOutputType>();

            public void SetOutputTypes(List<RepOutputType> types)
            {
                _types.Clear();
                _types.AddRange(types);
                Items.Clear();
                foreach (RepOutputType t in types)
                    Items.Add(SystemEnums.GetDescription(t));
                if (Items.Count > 0) base.SelectedIndex = 0;
            }

            public new int SelectedIndex
            {
                get
                {
                    int pos = base.SelectedIndex;
                    return pos < 0 || pos >= _types.Count ? -1 : (int)_types[pos];
                }
                set
                {
                    int pos = _types.IndexOf((RepOutputType)value);
                    if (pos < 0 && _types.Count > 0) pos = 0;
                    base.SelectedIndex = pos;
                }
            }

            /// <summary>The RepOutputType value of the chosen entry, as SelectedIndex.</summary>
            public object Value
            {
                get { return SelectedIndex; }
                set { SelectedIndex = Convert.ToInt32(value); }
            }
        }
    }
}
