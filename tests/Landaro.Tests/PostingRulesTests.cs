/*
 * Checks sales and purchase total calculations, sales line pricing in an order currency,
 * item-account lookup by group rules, and the move of a purchase document to the booked tables.
 * Most tests build heads and lines in memory, through Line, Head and Totals or DataTables. They
 * call the business functions and compare several results in one array assertion, so a single
 * failure shows every value. Rows reads a table with id 0 to get its real columns, and the tests
 * then add their own rows. Only the last test writes to the database; it removes its booked rows
 * by document number.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Landaro.BusinessLogic;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using ToolLib;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // Order lines, totals and sales accounts before posting (043 BookingFuncs): VAT base, order discount, excise,
    // text lines, and the account rules of the item and customer groups; a purchase document moved to the booked tables.
    [Collection("Database")]
    public class PostingRulesTests
    {
        /// <summary>
        /// Sets the base and the RV amount fields to the same values, so any total variant reading
        /// either sees equal input; the tests use type 1 for item lines and 0 for text lines.
        /// </summary>
        private static sales_line_class.sales_line_data Line(decimal amount, decimal vat, decimal excise = 0m, int type = 1) =>
            new sales_line_class.sales_line_data
            {
                LinieType = (short)type, Ialt = amount, IaltRV = amount, Moms = vat, MomsRV = vat,
                AfgiftPrLine = excise, AfgiftPrLineRV = excise
            };

        /// <summary>
        /// A one-element head list, since the total functions take a list and work on its first
        /// head.
        /// </summary>
        private static List<sales_head_class.sales_head_data> Head(decimal vatPct, decimal discountPct, int? vatCode = null) =>
            new List<sales_head_class.sales_head_data> { new sales_head_class.sales_head_data { MomsPct = vatPct, BundRabatPct = discountPct, MomsKode = vatCode } };

        /// <summary>
        /// The head object is updated in place; the helper asserts the call succeeded and returns
        /// that head.
        /// </summary>
        private static sales_head_class.sales_head_data Totals(decimal vatPct, decimal discountPct, params sales_line_class.sales_line_data[] lines)
        {
            var head = Head(vatPct, discountPct);
            Assert.True(BookingFuncs.calc_head_totals(head, new List<sales_line_class.sales_line_data>(lines)));
            return head[0];
        }

        [Fact]
        public void Totals_take_vat_on_liable_lines_discount_off_the_goods_and_skip_text_lines()
        {
            // 100 + 50 gives subtotal 150, all liable because both lines carry VAT, VAT 25 % =
            // 37.50 and total 187.50; the 999 text line counts nowhere.
            var plain = Totals(25m, 0m, Line(100m, 25m), Line(50m, 12.5m), Line(999m, 0m, type: 0));
            Assert.Equal(new[] { 150.00m, 150.00m, 37.50m, 187.50m }, new[] { plain.Subtotal.Value, plain.Momspligtigt.Value, plain.Moms.Value, plain.Ialt.Value });
            Assert.Equal(187.50m, plain.IaltRV.Value);

            // 10 % off 150 leaves 135, VAT 33.75 and total 168.75.
            var discounted = Totals(25m, 10m, Line(100m, 25m), Line(50m, 12.5m));
            Assert.Equal(new[] { 135.00m, 33.75m, 168.75m }, new[] { discounted.Subtotal.Value, discounted.Moms.Value, discounted.Ialt.Value });

            // Here the excise of 10 joins the VAT base: 100 + 50 + 10 = 160, VAT 40, total 200.
            var excise = Totals(25m, 0m, Line(100m, 25m), Line(50m, 12.5m, excise: 10m));
            Assert.Equal(new[] { 160.00m, 40.00m, 200.00m }, new[] { excise.Momspligtigt.Value, excise.Moms.Value, excise.Ialt.Value });

            // The 40 line has no VAT, so it counts in the subtotal 140 but not in the liable base
            // 100.
            var vatFree = Totals(25m, 0m, Line(100m, 25m), Line(40m, 0m));
            Assert.Equal(new[] { 140.00m, 100.00m, 25.00m, 165.00m }, new[] { vatFree.Subtotal.Value, vatFree.Momspligtigt.Value, vatFree.Moms.Value, vatFree.Ialt.Value });

            // A head rate of 0 gives no VAT even though the line itself carries 25.
            Assert.Equal(0m, Totals(0m, 0m, Line(100m, 25m)).Moms.Value);
        }

        [Fact]
        public void Totals_refuse_a_missing_head_or_line_list()
        {
            Assert.False(BookingFuncs.calc_head_totals(null, new List<sales_line_class.sales_line_data>()));
            Assert.False(BookingFuncs.calc_head_totals(new List<sales_head_class.sales_head_data>(), null));
        }

        [Fact]
        public void Invoice_head_with_an_order_discount_takes_vat_only_under_vat_code_1()
        {
            // 150.00 of lines, 100.00 VAT-liable, 10 % off: the liable base is 85.00, VAT 21.25 under code 1 only.
            foreach (var (code, vat) in new[] { (1, 21.25m), (0, 0m) })
            {
                var head = new DataTable();
                head.Columns.Add("MomsKode", typeof(int));
                foreach (var col in new[] { "MomsPct", "BundRabatPct", "KontantRabat", "Subtotal", "Momspligtigt", "Moms", "Ialt", "SubtotalRV", "MomspligtigtRV", "MomsRV", "IaltRV" })
                    head.Columns.Add(col, typeof(decimal));
                head.Columns.Add("id", typeof(int));
                // Fills MomsKode, MomsPct and BundRabatPct by column order; every other column
                // stays DBNull for the function to fill.
                head.Rows.Add(code, 25m, 10m);
                Assert.True(Landaro.Functions.module_functions.calculate_and_update_invoice_head(head,
                    new List<sales_line_class.sales_line_data> { Line(100m, 25m), Line(50m, 0m) }, SqlConnectTranactionsType.NoType, false));
                // Total is the discounted 135 plus VAT: 156.25 under code 1, 135 under code 0.
                Assert.Equal(new[] { vat, 135.00m + vat }, new[] { (decimal)head.Rows[0]["Moms"], (decimal)head.Rows[0]["Ialt"] });
            }
        }

        [Fact]
        public void Head_total_variants_keep_their_own_vat_base_and_excise_rules()
        {
            // Sales order and invoice: the whole order discount comes off the VAT base; excise stays out of the base.
            var head = Head(25m, 10m);
            // 1000 of goods less 10 % is 900; the whole 100 comes off the 800 liable, leaving 700,
            // VAT 175; the excise of 20 is then added to the total: 900 + 175 + 20 = 1095.
            Assert.True(BookingFuncs.calc_head_totals_tax_to_subtotal(ref head, new List<sales_line_class.sales_line_data> { Line(800m, 200m, excise: 20m), Line(200m, 0m), Line(50m, 0m, type: 0) }));
            Assert.Equal(new[] { 900.00m, 700.00m, 175.00m, 1095.00m, 1095.00m }, new[] { head[0].Subtotal.Value, head[0].Momspligtigt.Value, head[0].Moms.Value, head[0].Ialt.Value, head[0].IaltRV.Value });
            head = Head(25m, 0m);
            // Without discount the liable base is the 800 line, VAT 200 and total 1200.
            Assert.True(BookingFuncs.calc_head_totals_tax_to_subtotal(ref head, new List<sales_line_class.sales_line_data> { Line(800m, 200m), Line(200m, 0m) }));
            Assert.Equal(new[] { 800.00m, 200.00m, 1200.00m }, new[] { head[0].Momspligtigt.Value, head[0].Moms.Value, head[0].Ialt.Value });
            // The head is passed by ref; a null line list returns false.
            Assert.False(BookingFuncs.calc_head_totals_tax_to_subtotal(ref head, null));

            // Offset-account VAT: every counted line is VAT-liable whatever its own VAT, and excise is left out.
            head = Head(25m, 10m);
            // 1000 less 10 % is 900, all of it liable although the 800 line has no VAT, so VAT is
            // 225 and the total is 1125, with the 20 excise left out.
            Assert.True(BookingFuncs.calc_head_totals_vat_with_offset_account(ref head, new List<sales_line_class.sales_line_data> { Line(800m, 0m, excise: 20m), Line(200m, 50m) }));
            Assert.Equal(new[] { 900.00m, 900.00m, 225.00m, 1125.00m }, new[] { head[0].Subtotal.Value, head[0].Momspligtigt.Value, head[0].Moms.Value, head[0].Ialt.Value });

            // No-tax variant: the head's VAT code decides (0 none, 1 lines only, 2 lines plus excise); excise never
            // joins the total, and the reporting-currency fields get the base amounts.
            foreach (var (code, vatBase, vat, total) in new[] { (0, 0m, 0m, 1000m), (1, 800m, 200m, 1200m), (2, 820m, 205m, 1205m) })
            {
                // A one-row table whose Ialt the function overwrites with the head total, checked
                // in the last column below.
                var dt = new DataTable();
                dt.Columns.Add("Ialt", typeof(decimal));
                dt.Rows.Add(0m);
                dt.AcceptChanges();
                head = Head(25m, 0m, code);
                Assert.True(BookingFuncs.calc_head_totals_no_tax(head, new List<sales_line_class.sales_line_data> { Line(800m, 200m, excise: 20m), Line(200m, 0m) }, dt));
                // Code 2 trace: base 800 + 20 excise = 820, VAT 205, total 1000 + 205 = 1205.
                Assert.Equal(new[] { vatBase, vat, total, total, total }, new[] { head[0].Momspligtigt.Value, head[0].Moms.Value, head[0].Ialt.Value, head[0].IaltRV.Value, (decimal)dt.Rows[0]["Ialt"] });
            }
        }

        [Fact]
        public void Order_totals_with_an_order_discount_and_no_vat_rate_on_the_head_take_no_vat()
        {
            // 800.00 VAT-liable, 10 % order discount, the head's VAT rate unset: the totals come out with no VAT.
            var head = new List<sales_head_class.sales_head_data> { new sales_head_class.sales_head_data { MomsPct = null, BundRabatPct = 10m } };
            // Momspligtigt 720 shows the 10 % still comes off the 800 even though no VAT is taken.
            Assert.True(BookingFuncs.calc_head_totals_tax_to_subtotal(ref head, new List<sales_line_class.sales_line_data> { Line(800m, 200m) }));
            Assert.Equal(new[] { 720.00m, 0m, 720.00m }, new[] { head[0].Momspligtigt.Value, head[0].Moms.Value, head[0].Ialt.Value });
        }

        [Fact]
        public void Purchase_totals_with_an_order_discount_take_no_vat_on_a_vat_free_head()
        {
            // 800 with VAT and 200 without, 10 % order discount: the whole discount comes off the VAT base; VAT code 0 has no VAT.
            foreach (var (code, vat) in new[] { (1, 175m), (0, 0m) })
            {
                // Id 0 gives empty tables with the temporary purchase tables' columns, so the new
                // rows have every column the functions read.
                DataTable head = Rows("SELECT * FROM PurchTable_TMP WHERE id = @id", 0), lines = Rows("SELECT * FROM PurchLine_TMP WHERE Id = @id", 0);
                head.Rows.Add(head.NewRow());
                head.Rows[0]["MomsKode"] = code; head.Rows[0]["MomsPct"] = 25m;
                foreach (var (amount, lineVat) in new[] { (800m, 200m), (200m, 0m) })
                {
                    DataRow line = lines.NewRow();
                    line["Ialt"] = amount; line["Moms"] = lineVat;
                    lines.Rows.Add(line);
                }
                // Trace under code 1: subtotal 1000, discount 100, liable 800 − 100 = 700, VAT
                // 175, total 900 + 175 = 1075; under code 0 VAT is 0 and the total 900.
                Landaro.Functions.PurchaseFunctions.CalcTotals(head, lines, 0, 0, 0, false, out decimal sub, out decimal liable, out decimal moms, out decimal discount, out decimal total, 10m);
                Assert.Equal(new[] { 1000m, 700m, vat, 100m, 900m + vat }, new[] { sub, liable, moms, discount, total });
                // The second purchase total function gets the same input and must give the same
                // five numbers.
                Landaro.Functions.purchase_tools.CalcTotals(head, lines, 0, 0, 0, false, out sub, out liable, out moms, out discount, out total, 10m);
                Assert.Equal(new[] { 1000m, 700m, vat, 100m, 900m + vat }, new[] { sub, liable, moms, discount, total });
            }
        }

        [Fact]
        public void Sales_lines_are_priced_in_the_order_currency_before_total_excise_and_vat()
        {
            // Danish kroner is the base currency and the order is in EUR at 745, so order-currency
            // amounts are base amounts × 7.45.
            GlobalVar.ActiveStdValuta = "DKK";
            var head = new List<sales_head_class.sales_head_data> { new sales_head_class.sales_head_data { Valuta = "EUR", Kurs = 745m } };
            // With excise the VAT base includes it: (180 + 2) × 25 % = 45.50 and (1341 + 14.90) ×
            // 25 % = 338.975, shown as 338.98; without it 45.00 and 335.25.
            foreach (var (withExcise, vat, vatRv) in new[] { (true, 45.50m, 338.98m), (false, 45.00m, 335.25m) })
            {
                var line = new sales_line_class.sales_line_data
                {
                    LinieType = 1, Antal = 3m, FakAntal = 1m, Pris = 100m, RabatPct = 10m, AfgiftPrEnhedRV = 7.45m, MomsPct = 25m, VareMomsKode = 0
                };
                Assert.True(BookingFuncs.calc_sales_lines(head, new List<sales_line_class.sales_line_data> { line }, 2, withExcise, false));
                // 2 left to invoice at 100 (745 in the order currency) less 10 %; excise 7.45 a unit is 1.00 in base.
                Assert.Equal(new[] { 745.00m, 180.00m, 1341.00m, 2.00m, 14.90m, vat, vatRv },
                    new[] { line.PrisRV.Value, line.Ialt.Value, line.IaltRV.Value, line.AfgiftPrLine.Value, line.AfgiftPrLineRV.Value, line.Moms.Value, line.MomsRV.Value });
            }
            // An empty line list or an empty head list makes pricing return false.
            Assert.False(BookingFuncs.calc_sales_lines(head, new List<sales_line_class.sales_line_data>(), 2, true, false));
            Assert.False(BookingFuncs.calc_sales_lines(new List<sales_head_class.sales_head_data>(), new List<sales_line_class.sales_line_data> { Line(1m, 0m) }, 2, true, false));
        }

        [Fact]
        public void Item_lines_take_the_accounts_of_the_first_matching_group_rule_or_the_error_account()
        {
            // Customer group 3 lies inside both rules' customer ranges, so only the item group
            // picks the rule.
            var head = new List<sales_head_class.sales_head_data> { new sales_head_class.sales_head_data { FakKundeGruppe = 3 } };
            var rules = new List<kont_sale.kont_sale_line>
            {
                new kont_sale.kont_sale_line { FraVareGruppe = 10, TilVareGruppe = 19, FraDebitorGruppe = 1, TilDebitorGruppe = 5, VareSalgFinansNr = "1000", VareForbrugFinansNr = "2000", LagerFinansNr = "" },
                new kont_sale.kont_sale_line { FraVareGruppe = 0, TilVareGruppe = 99, FraDebitorGruppe = 0, TilDebitorGruppe = 9, VareSalgFinansNr = "1100", VareForbrugFinansNr = "2100", LagerFinansNr = "5100" },
            };
            sales_line_class.sales_line_data Item(short nr, int group, short type = 1) =>
                new sales_line_class.sales_line_data { LinieNr = nr, VareNr = "V" + nr, LinieType = type, VareGruppe = group };
            // Group 12 matches both rules, 50 only the second, 150 neither; -1 and the text line
            // test the lines left without accounts.
            var lines = new List<sales_line_class.sales_line_data> { Item(1, 12), Item(2, 50), Item(3, 150), Item(4, -1), Item(5, 12, type: 0) };
            string notes = "";

            // The first matching rule wins, so group 12 gets 1000/2000 from rule one; its empty
            // stock account falls back to 9999 and adds a Lagerværdi note.
            Assert.True(BookingFuncs.get_sales_item_accounting(head, lines, rules, "9999", ref notes));
            Assert.Equal(new[] { "1000", "2000", "9999" }, new[] { lines[0].VareSalgsFinansNr, lines[0].VareForbrugFinansNr, lines[0].LagerFinansNr });
            Assert.Equal(new[] { "1100", "2100", "5100" }, new[] { lines[1].VareSalgsFinansNr, lines[1].VareForbrugFinansNr, lines[1].LagerFinansNr });
            // No rule matches group 150, so all three accounts are the error account and a
            // missing-sales-account note is added.
            Assert.Equal(new[] { "9999", "9999", "9999" }, new[] { lines[2].VareSalgsFinansNr, lines[2].VareForbrugFinansNr, lines[2].LagerFinansNr });
            // The negative group and the text line get no accounts and no note.
            Assert.Null(lines[3].VareSalgsFinansNr);
            Assert.Null(lines[4].VareSalgsFinansNr);
            // Notes are appended in line order, each ending with a space and a newline.
            Assert.Equal("Fejlkonto: Lagerværdi - linjenr. 1 varenr. V1 \nFejlkonto: Salgskontering mangler - linjenr. 3 varenr. V3 \n", notes);

            // An order of text lines only needs no accounts; a line without a type fails the whole order.
            Assert.True(BookingFuncs.get_sales_item_accounting(head, new List<sales_line_class.sales_line_data> { Item(1, 12, type: 0) }, rules, "9999", ref notes));
            // notes is passed by ref and keeps growing; it is not checked after the first call.
            Assert.False(BookingFuncs.get_sales_item_accounting(head, new List<sales_line_class.sales_line_data> { new sales_line_class.sales_line_data() }, rules, "9999", ref notes));
        }

        private static DataTable Rows(string sql, int id)
        {
            var dt = new DataTable();
            // Fill opens and closes the connection itself, and the parameter goes through as @id.
            using (var da = new SqlDataAdapter(sql, DatabaseTests.Conn))
            {
                da.SelectCommand.Parameters.AddWithValue("@id", id);
                da.Fill(dt);
            }
            return dt;
        }

        [Fact]
        public void Booked_purchase_copies_the_temporary_document_and_a_credit_note_turns_its_amounts_negative()
        {
            GlobalVar.ConnectionString = DatabaseTests.Conn;
            GlobalVar.ActiveId = 1;
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DbConnectAll.xml");
            DatabaseTests.WriteConnectionFile(file, DatabaseTests.Conn);
            DbFunctionsAll.supresserrormessages = true;
            try
            {
                // Type 4 books with positive amounts, and type 5 must come out negated.
                foreach (var (type, sign) in new[] { (4, 1m), (5, -1m) })
                {
                    DataTable head = Rows("SELECT * FROM PurchTable_TMP WHERE id = @id", 0), lines = Rows("SELECT * FROM PurchLine_TMP WHERE Id = @id", 0);
                    head.Rows.Add(head.NewRow());
                    // Head totals 100 + 25 VAT = 125, temporary id 77 and dimension D1.
                    foreach (var (col, value) in new (string, object)[] { ("id", 77), ("BilagsType", type), ("Subtotal", 100m), ("Fragt", 0m), ("Momspligtigt", 100m), ("Moms", 25m), ("Ialt", 125m), ("KontantRabat", 0m), ("Dim", "D1") })
                        head.Rows[0][col] = value;
                    foreach (var (nr, dim) in new[] { (1, ""), (2, "L2") })
                    {
                        DataRow line = lines.NewRow();
                        line["BilagsType"] = type; line["LinieNr"] = nr; line["LinieType"] = 1; line["Antal"] = 2m; line["Ialt"] = 50m; line["Dim"] = dim;
                        lines.Rows.Add(line);
                    }

                    // Returns the id of the new booked head, which the lookups below use to find
                    // the head and its lines.
                    int id = new BookingFuncs().MoveToBooked_Purch_Enclosure(head, lines, 990000 + type, 1L, Guid.NewGuid());

                    DataRow booked = Rows("SELECT * FROM PurchTable WHERE id = @id", id).Rows[0];
                    // Every column is turned into a decimal so that mixed types compare in one
                    // array; Tmp_id 77 links back to the temporary head.
                    Assert.Equal(new[] { 990000m + type, 125m * sign, 25m * sign, (int)PurchStatus.PurchBookedInvoice, 77m },
                        new[] { "BilagsNr", "Ialt", "Moms", "OrdreStatus_id", "Tmp_id" }.Select(c => Convert.ToDecimal(booked[c])));
                    DataTable bookedLines = Rows("SELECT * FROM PurchLine WHERE Hvd_id = @id ORDER BY LinieNr", id);
                    // Quantity 2 and amount 50 per line become −2 and −50 on the credit note.
                    Assert.Equal(new[] { 2m * sign, 2m * sign }, bookedLines.Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r["Antal"])));
                    Assert.Equal(new[] { 50m * sign, 50m * sign }, bookedLines.Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r["Ialt"])));
                    // A line without its own dimension takes the head's.
                    Assert.Equal(new[] { "D1", "L2" }, bookedLines.Rows.Cast<DataRow>().Select(r => r["Dim"].ToString()));
                    // The booked rows are removed by document number before the next type is
                    // booked.
                    Exec("DELETE FROM PurchLine WHERE BilagsNr = @id; DELETE FROM PurchTable WHERE BilagsNr = @id", new SqlParameter("@id", 990000 + type));
                }
            }
            finally
            {
                // The flag is static, so it is reset even when an assertion fails.
                DbFunctionsAll.supresserrormessages = false;
                File.Delete(file);
            }
        }
    }
}
