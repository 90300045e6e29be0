/*
 * Looks up open forms in Application.OpenForms by type or by caption, and keeps a ME_Forms menu
 * that lists them. MenustripFormList rebuilds that menu's items and wires each one to
 * MenuItemClickHandler. A click then brings forward the forms whose Tag is the same object as the
 * item's Tag.
 */
namespace Landaro.Utilities
{
    using System;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using System.Collections.Generic;

    public class form_tools
    {
        public form_tools()
        {
            
        }

        // TJEK OM FORM ER ÅBEN 
        public static Form IsFormAlreadyOpen(Form FormType)
        {
            // The runtime type must match exactly, so the caller passes any instance of the wanted
            // class; the first open form of that type is returned.
            foreach (Form OpenForm in Application.OpenForms)
            {
                if (OpenForm.GetType() == FormType.GetType())
                    return OpenForm;
            }
            return null;
        }

        public static void MenustripFormList(MenuStrip MS_MainForm)
        {
            // Only top-level items are searched; without an ME_Forms item the index throws.
            ToolStripItem[] t_Items = MS_MainForm.Items.Find("ME_Forms", false);
            ToolStripMenuItem menuForms = (ToolStripMenuItem)t_Items[0]; 

            FormCollection OpenForms = Application.OpenForms;

            if(OpenForms.Count != 0)
            {
                menuForms.Visible = true;
                menuForms.DropDownItems.Clear();

                ToolStripMenuItem[] TSMI = new ToolStripMenuItem[OpenForms.Count];
                int count = 0;

                foreach(Form form in OpenForms)
                {
                    TSMI[count] = new ToolStripMenuItem();
                    TSMI[count].Name = form.Name;
                    TSMI[count].Tag = form.Tag;
                    TSMI[count].Text = form.Text;
                    TSMI[count].Click += new EventHandler(MenuItemClickHandler);

                    count++;
                }

                menuForms.DropDownItems.AddRange(TSMI);
            }
            else
                menuForms.Visible = false;
        }

        public static string UnikFormStamp()
        {
            return DateTime.Now.Ticks.ToString();
        }

        public static Form DoFormExist(string FormText)
        {
            Form findform = null;

            FormCollection OpenForms = Application.OpenForms;

            foreach(Form form in OpenForms)
            {
                // The match is case-sensitive and the loop does not stop at a hit, so of several
                // forms with the same caption the last one is returned.
                if(form.Text == FormText)
                {
                    findform = form;
                }
            }

            return findform;
        }

        private static void MenuItemClickHandler(object sender, EventArgs e)
        {
            ToolStripMenuItem TSMI = (ToolStripMenuItem)sender;
            FormCollection OpenForms = Application.OpenForms;

            foreach(Form form in OpenForms)
            {
                // == on object compares references, so an item singles out one form only when each
                // form has its own Tag object; forms with null Tags all match an item with a null
                // Tag.
                if(form.Tag == TSMI.Tag)
                    form.BringToFront();
            }

        }
    }

    
    
}
