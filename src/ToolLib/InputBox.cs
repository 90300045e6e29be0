using System.Drawing;
using System.Windows.Forms;

namespace TOOLLib
{
    /// <summary>
    /// What the input box returns: the button pressed (OK or Cancel) and the text typed.
    /// </summary>
    public class InputBoxResult
    {
        public DialogResult ReturnCode;
        public string Text;
    }

    /// <summary>
    /// A small dialog asking for one line of text. Enter is OK, Esc is Cancel.
    /// </summary>
    public static class InputBox
    {
        public static InputBoxResult Show(string prompt, string title, string defaultResponse)
        {
            using (Form form = new Form())
            {
                Label label = new Label() { Text = prompt, Left = 10, Top = 10, Width = 360, Height = 110 };
                TextBox textBox = new TextBox() { Text = defaultResponse, Left = 10, Top = 125, Width = 360 };
                Button ok = new Button() { Text = "OK", DialogResult = DialogResult.OK, Left = 214, Top = 155, Width = 75 };
                Button cancel = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 295, Top = 155, Width = 75 };
                form.Text = title;
                form.ClientSize = new Size(380, 190);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.Controls.AddRange(new Control[] { label, textBox, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;

                InputBoxResult result = new InputBoxResult();
                result.ReturnCode = form.ShowDialog();
                result.Text = result.ReturnCode == DialogResult.OK ? textBox.Text : "";
                return result;
            }
        }
    }
}
