/*
 * Tests the dealer details form and the table identity lookup against the test database. The
 * dealer test empties Dealers, opens the form with a chosen master status through Show, and reads
 * its private controls by name through Field. Its finally block puts the master status back and
 * empties the table again, so later tests start from no dealer row and a non-master user.
 */
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.FormattedLinkLabel;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The dealer screen of the main menu ("forhandler", 052 Functions/Dealer_detail) and the identity lookup of
    // 052 DAL/Db_toolbox that the work order and stock count jobs take their new ids from.
    [Collection("Database")]
    public class DealerRulesTests
    {
        /// <summary>
        /// Reads a non-public instance field by name. A misspelt name gives null from GetField and
        /// so a NullReferenceException, and a field of another type fails the cast.
        /// </summary>
        private static T Field<T>(Dealer_detail form, string name) =>
            (T)typeof(Dealer_detail).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        private static Dealer_detail Show(bool master)
        {
            // Set before the form is built, because the update button's visibility depends on it.
            GlobalVar.MasterInfo.MasterStatus = master;
            var form = new Dealer_detail();
            form.Show();
            // Lets the messages queued by showing the form be handled before the test reads the
            // controls.
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void Dealer_screen_shows_the_dealer_row_and_its_logo_and_the_update_button_to_master_users_only()
        {
            GlobalVar.ConnectionString = DatabaseTests.Conn;
            // With Dealers empty, the first form has no row to show.
            Exec("DELETE FROM Dealers");
            try
            {
                using (Dealer_detail form = Show(false))
                {
                    Assert.Equal("", Field<UltraLabel>(form, "lbl_name").Text);
                    Assert.Null(Field<UltraPictureBox>(form, "upb_Logo").Image);
                }

                byte[] logo;
                // A 4 by 3 PNG, so the size check below proves the picture was made from the
                // stored bytes.
                using (var bmp = new Bitmap(4, 3))
                using (var ms = new MemoryStream())
                {
                    bmp.Save(ms, ImageFormat.Png);
                    logo = ms.ToArray();
                }
                Exec("INSERT INTO Dealers (Name, Adress1, ZipCode, City, Email, Website, Phone, Logo, forhandler_id) " +
                     "VALUES ('Nordisk Data', 'Havnegade 1', '8000', 'Aarhus C', 'salg@nordisk.example', 'https://nordisk.example', '70 20 30 40', @logo, 7)",
                     new SqlParameter("@logo", logo));

                using (Dealer_detail form = Show(false))
                {
                    // The zip code and city share one label, joined by a space.
                    Assert.Equal(new[] { "Nordisk Data", "Havnegade 1", "8000 Aarhus C", "70 20 30 40" },
                        new[] { "lbl_name", "lbl_adr", "lbl_zip_city", "lbl_phone" }.Select(n => Field<UltraLabel>(form, n).Text));
                    Assert.Equal("https://nordisk.example", Field<UltraFormattedLinkLabel>(form, "lbl_website_lnk").Value);
                    // The e-mail link gets a mailto: prefix, while the website is used unchanged.
                    Assert.Equal("mailto:salg@nordisk.example", Field<UltraFormattedLinkLabel>(form, "lbl_email_lnk").Value);
                    Assert.Equal(new Size(4, 3), ((Image)Field<UltraPictureBox>(form, "upb_Logo").Image).Size);
                    // Hidden for a non-master user and shown for a master user.
                    Assert.False(Field<UltraButton>(form, "btn_check_for_update").Visible);
                }
                using (Dealer_detail form = Show(true))
                    Assert.True(Field<UltraButton>(form, "btn_check_for_update").Visible);
            }
            finally
            {
                GlobalVar.MasterInfo.MasterStatus = false;
                Exec("DELETE FROM Dealers");
            }
        }

        [Fact]
        public void Identity_lookup_gives_the_id_of_the_row_last_inserted_into_the_table()
        {
            GlobalVar.ConnectionString = DatabaseTests.Conn;
            // SCOPE_IDENTITY on the insert's own connection gives the id to compare against.
            object id = Exec("INSERT INTO Dealers (Name) VALUES ('Identitet'); SELECT CAST(SCOPE_IDENTITY() AS int)");
            try
            {
                // The lookup runs on a connection of its own and returns the id as a string, so
                // both sides are compared as strings.
                Assert.Equal(id.ToString(), new DB_ToolBox().GetIdentityFromTable("Dealers"));
            }
            finally
            {
                Exec("DELETE FROM Dealers WHERE id = @id", new SqlParameter("@id", id));
            }
        }
    }
}
