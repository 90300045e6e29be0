using System;
using System.Data;
using System.Drawing;
using System.IO;
using Landaro.Utilities;
using ToolLib;
using Xunit;

namespace Landaro.Tests
{
    // The shared helper types the forms use everywhere: the ToolCase helpers, the wait form
    // counter rule, the document origin codes and the types joined under the names the code uses.
    public class SharedTypesTests
    {
        [Fact]
        public void ToolCase_converts_numbers_flags_texts_and_enums()
        {
            Assert.True(ToolCase.IsNumeric("12"));
            Assert.True(ToolCase.IsNumeric((1.5).ToString()));
            Assert.False(ToolCase.IsNumeric("12a"));
            Assert.False(ToolCase.IsNumeric(""));
            Assert.True(ToolCase.IntToBool(1));
            Assert.False(ToolCase.IntToBool(0));
            Assert.True(ToolCase.StringIsBool("True"));
            Assert.False(ToolCase.StringIsBool("1"));
            Assert.Equal("Faktura", ToolCase.FirstCharToUpper("faktura"));
            Assert.Equal("", ToolCase.FirstCharToUpper(""));
            Assert.Equal(DayOfWeek.Monday, ToolCase.StringToEnum<DayOfWeek>("monday"));
            Assert.Equal(DayOfWeek.Friday, ToolCase.IntToEnum<DayOfWeek>(5));
        }

        [Fact]
        public void ToolCase_reads_menu_images_by_size_and_nothing_for_a_missing_file()
        {
            string dir = Path.Combine(Path.GetTempPath(), "landaro_toolcase_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                using (Bitmap b = new Bitmap(64, 64)) b.Save(Path.Combine(dir, "Add.png"), System.Drawing.Imaging.ImageFormat.Png);
                using (Image big = ToolCase.GetImagesFromFileBig("Add.png", dir))
                using (Image small = ToolCase.GetImagesFromFileSmall("Add.png", dir))
                {
                    Assert.Equal(new Size(32, 32), big.Size);
                    Assert.Equal(new Size(16, 16), small.Size);
                }
                Assert.Null(ToolCase.GetImagesFromFileBig("missing.png", dir));

                DataTable dt = new DataTable();
                dt.Columns.Add("ImagesIcon", typeof(byte[]));
                dt.Rows.Add(File.ReadAllBytes(Path.Combine(dir, "Add.png")));
                dt.Rows.Add(DBNull.Value);
                using (Image fromRow = ToolCase.GetImagesFromDataTable(dt, 0, "ImagesIcon")) Assert.Equal(64, fromRow.Width);
                Assert.Null(ToolCase.GetImagesFromDataTable(dt, 1, "ImagesIcon"));
                Assert.Null(ToolCase.GetImagesFromDataTable(dt, 5, "ImagesIcon"));
            }
            finally { Directory.Delete(dir, true); }
        }

        [Fact]
        public void wait_form_counter_shows_fewer_rows_as_the_total_grows()
        {
            Assert.True(wait_form.is_update_row(1, 250));
            Assert.True(wait_form.is_update_row(100, 250));
            Assert.False(wait_form.is_update_row(150, 250));
            Assert.True(wait_form.is_update_row(250, 250));
            Assert.True(wait_form.is_update_row(7, 9));
            Assert.True(wait_form.is_update_row(20, 50));
            Assert.False(wait_form.is_update_row(21, 50));
            Assert.True(wait_form.is_update_row(500, 7000));
            Assert.False(wait_form.is_update_row(600, 7000));
            Assert.True(wait_form.is_update_row(25, 10000, 25));
            Assert.Equal("Kører:  3 af 10 linjer", wait_form.counter_text(3, 10, "Kører: ", "linjer"));

            SplashScreen.CWaitFormSmall none = null;
            string text = "";
            Assert.True(wait_form.upd_counter(1, 10, ref none, "Kører:", "", ref text));
            Assert.Equal("Kører: 1 af 10 ", text);
            Assert.False(wait_form.upd_counter(3, 5000, ref none, "Kører:", "", 0, out text));
            Assert.Equal("", text);
        }
    }
}
