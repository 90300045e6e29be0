/*
 * Fills in the derived cells of a project line in grid_proj_lines just before the grid commits it.
 * The work depends on the line's LinieType text. Item and resource lines read item data through
 * DBVareFunc and sales accounts through DBSalgskonteringFunc, keyed by item group and the value
 * GetDebitorGruppe gives for the invoice customer box. Resource lines also read an employee cost
 * price, and finance lines read a VAT code from the cached _dtFinans table. Each branch resets
 * fixed cells, calls BeregnLinje and only then works out VAT from the Ialt cell and the
 * tb_proj_MomsPct text. It shares form state in _dtDebitor, _dtFinans, fejlkonto and, for finance
 * lines, the active row of grid_proj_list.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Functions;

namespace Landaro.Opgaver
{
    public partial class ProjListe : Form
    {
        /// <summary>
        /// Runs before the grid commits an edited project line and fills in that line's derived
        /// cells by its "LinieType" text: "Vare", "Finans" or "Ressource". Each type has its own
        /// try block that logs errors. A failed Vare or Ressource line cancels the row update,
        /// while a Finans row can still be committed with only some of its cells refreshed.
        /// </summary>
        private void grid_proj_lines_BeforeRowUpdate(
            object sender,
            CancelableRowEventArgs e
        )
        {
            // Every branch reads grid_proj_lines.ActiveRow rather than e.Row, so it assumes the
            // row being committed is the active one. The comparisons are exact and case-sensitive.
            // A LinieType other than Tekst, Vare, Finans or Ressource matches no branch, so the
            // row is committed with no cells changed.
            if (
                this.grid_proj_lines.ActiveRow.Cells["LinieType"].Text
                == "Tekst"
            )
            {
                // Text lines carry no item, account or VAT data, so the update goes through
                // untouched.
                return;
            }
            else if (
                this.grid_proj_lines.ActiveRow.Cells["LinieType"].Text
                == "Vare"
            )
            {
                // This outer try is what cancels the update. Any exception not absorbed by the
                // inner try blocks below, such as a missing item row or a non-numeric VAT
                // percentage, ends up here.
                try
                {
                    DataTable dt = new DataTable();
                    // The VareNr cell value is cast straight to string. If the lookup returns no
                    // rows, the first dt.Rows[0] access throws; the message-box catch below
                    // handles it, and later reads at the same index reach the outer catch, which
                    // cancels.
                    dt = DBVareFunc.GetVareByVareNr(
                        (string)this.grid_proj_lines.ActiveRow.Cells["VareNr"].Value
                    );
                    // This inner try covers the account lookup and the price step. When it fails,
                    // a message is shown and processing carries on to the fixed cells below
                    // instead of cancelling the update.
                    try
                    {
                        DataTable dtKonti = new DataTable();
                        // The item's Gruppe is unboxed to int before the DBNull check a few lines
                        // down, so a null group throws here. Control then goes to the catch that
                        // shows the missing-account message.
                        dtKonti = DBSalgskonteringFunc.GetSalgskonteringskonti(
                            (int)dt.Rows[0]["Gruppe"],
                            GetDebitorGruppe(
                                _dtDebitor,
                                this.cb_proj_FakKundeNr.Text
                            )
                        );
                        // The value is either the non-empty text or an empty string, so a DBNull
                        // unit is stored as "".
                        this.grid_proj_lines.ActiveRow.Cells["Enhed"].Value = (
                            dt.Rows[0]["Enhedsalg"].ToString() != ""
                        )
                            ? dt.Rows[0]["Enhedsalg"].ToString()
                            : "";
                        // Here a missing VAT code is stored as 0. The VAT step further down casts
                        // the same column with no DBNull check, so a null code still throws there
                        // and cancels the update.
                        this.grid_proj_lines.ActiveRow.Cells["VareMomsKode"].Value = (
                            dt.Rows[0]["Salgsmomskode"] != DBNull.Value
                        )
                            ? (int)dt.Rows[0]["Salgsmomskode"]
                            : 0;
                        this.grid_proj_lines.ActiveRow.Cells["VareGruppe"].Value = (
                            dt.Rows[0]["Gruppe"] != DBNull.Value
                        )
                            ? (int)dt.Rows[0]["Gruppe"]
                            : 0;
                        // The type is parsed from its string form. A DBNull or non-numeric
                        // Varetype throws a FormatException, which the catch around this block
                        // reports with the account-group message. Type 5 is the only one that
                        // offers to recompute the cost from the stykliste.
                        if (
                            int.Parse(dt.Rows[0]["Varetype"].ToString())
                            == 5
                        )
                        {
                            // The modal Yes/No question stops the row update until the user
                            // answers. It is asked on every commit of a type-5 line, not only when
                            // the line is first entered.
                            DialogResult dlgResult = MessageBox.Show(
                                "Ønskes kostpris efterberegnet på styklisten?",
                                "Beregnings metode",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question
                            );
                            if (dlgResult == DialogResult.Yes)
                            {
                                try
                                {
                                    // The cost comes from
                                    // GlobalFunctionsFunc.CalculateKostPrisStykliste for the
                                    // line's VareNr. Any exception from that call is absorbed by
                                    // the catch below.
                                    this.grid_proj_lines.ActiveRow.Cells[
                                            "VareKøbsPris"
                                        ].Value = GlobalFunctionsFunc.CalculateKostPrisStykliste(
                                            (string)this.grid_proj_lines.ActiveRow.Cells["VareNr"].Value
                                        );
                                }
                                catch
                                {
                                    // new decimal(0, 0, 0, false, 2) builds zero with a scale of
                                    // two, so it shows as 0.00 rather than 0.
                                    this.grid_proj_lines.ActiveRow.Cells[
                                            "VareKøbsPris"
                                        ].Value = new decimal(0, 0, 0, false, 2);
                                }
                            }
                            else
                            {
                                try
                                {
                                    // A null StdKost becomes 0.00. If StdKost holds a non-decimal
                                    // type, the unboxing cast throws and the catch below also
                                    // stores 0.00.
                                    this.grid_proj_lines.ActiveRow.Cells[
                                            "VareKøbsPris"
                                        ].Value = (dt.Rows[0]["StdKost"] != DBNull.Value)
                                        ? (decimal)dt.Rows[0]["StdKost"]
                                        : new decimal(0, 0, 0, false, 2);
                                }
                                catch
                                {
                                    this.grid_proj_lines.ActiveRow.Cells[
                                            "VareKøbsPris"
                                        ].Value = new decimal(0, 0, 0, false, 2);
                                }
                            }
                        }
                        else
                        {
                            // Every item type other than 5 takes the plain standard cost, with the
                            // same null and cast handling as the No answer above.
                            try
                            {
                                this.grid_proj_lines.ActiveRow.Cells[
                                        "VareKøbsPris"
                                    ].Value = (dt.Rows[0]["StdKost"] != DBNull.Value)
                                    ? (decimal)dt.Rows[0]["StdKost"]
                                    : new decimal(0, 0, 0, false, 2);
                            }
                            catch
                            {
                                this.grid_proj_lines.ActiveRow.Cells[
                                        "VareKøbsPris"
                                    ].Value = new decimal(0, 0, 0, false, 2);
                            }
                        }
                        try
                        {
                            // When no account row exists for the group pair, the three account
                            // cells keep whatever values they had before. No exception is thrown
                            // in that case.
                            if (dtKonti.Rows.Count > 0)
                            {
                                this.grid_proj_lines.ActiveRow.Cells[
                                        "VareSalgsFinansNr"
                                    ].Value = dtKonti.Rows[0]["VareSalgFinansNr"];
                                this.grid_proj_lines.ActiveRow.Cells[
                                        "VareForbrugFinansNr"
                                    ].Value = dtKonti.Rows[0]["VareForbrugFinansNr"];
                                this.grid_proj_lines.ActiveRow.Cells[
                                        "LagerFinansNr"
                                    ].Value = dtKonti.Rows[0]["LagerFinansNr"];
                                // Convert.ToString turns both null and DBNull into "", so a
                                // missing account number and an empty one are both replaced by
                                // fejlkonto.
                                if (
                                    Convert.ToString(
                                        dtKonti.Rows[0]["VareSalgFinansNr"]
                                    ) == ""
                                )
                                {
                                    this.grid_proj_lines.ActiveRow.Cells[
                                            "VareSalgsFinansNr"
                                        ].Value = this.fejlkonto;
                                }
                                if (
                                    Convert.ToString(
                                        dtKonti.Rows[0]["VareForbrugFinansNr"]
                                    ) == ""
                                )
                                {
                                    this.grid_proj_lines.ActiveRow.Cells[
                                            "VareForbrugFinansNr"
                                        ].Value = this.fejlkonto;
                                }
                                if (
                                    Convert.ToString(
                                        dtKonti.Rows[0]["LagerFinansNr"]
                                    ) == ""
                                )
                                {
                                    this.grid_proj_lines.ActiveRow.Cells[
                                            "LagerFinansNr"
                                        ].Value = this.fejlkonto;
                                }
                            }
                        }
                        catch
                        {
                            // Any failure while copying accounts, for example a missing column,
                            // points all three account cells at fejlkonto. This happens even if
                            // one or two of them were already set.
                            this.grid_proj_lines.ActiveRow.Cells[
                                    "VareSalgsFinansNr"
                                ].Value = this.fejlkonto;
                            this.grid_proj_lines.ActiveRow.Cells[
                                    "VareForbrugFinansNr"
                                ].Value = this.fejlkonto;
                            this.grid_proj_lines.ActiveRow.Cells[
                                    "LagerFinansNr"
                                ].Value = this.fejlkonto;
                        }
                    }
                    catch
                    {
                        // The VareNr cast is repeated inside the message. If that cell is not a
                        // string, this catch throws too, and the outer catch cancels the update.
                        MessageBox.Show(
                            "Varegruppe salgskontering på vare nr. "
                                + (string)this.grid_proj_lines.ActiveRow.Cells["VareNr"].Value
                                + " findes ikke !!!"
                        );
                    }
                    // From here on the code runs whether or not the account and price step
                    // succeeded. It reads dt.Rows[0] again, so an empty item lookup throws at the
                    // first cast below and the update is cancelled.
                    this.grid_proj_lines.ActiveRow.Cells["VægtPrEnhed"].Value = new decimal(
                        0,
                        0,
                        0,
                        false,
                        2
                    );
                    // Lagerkode, Lokation and Transportmaade are cast without DBNull checks. A
                    // null in any of them throws an InvalidCastException, and the outer catch
                    // cancels the update.
                    this.grid_proj_lines.ActiveRow.Cells["LagerKode"].Value = (int)
                        dt.Rows[0]["Lagerkode"];
                    this.grid_proj_lines.ActiveRow.Cells["Lokation"].Value = (string)
                        dt.Rows[0]["Lokation"];
                    this.grid_proj_lines.ActiveRow.Cells["TransaktionsArt"].Value = "F";
                    this.grid_proj_lines.ActiveRow.Cells["TransportMåde"].Value = (string)
                        dt.Rows[0]["Transportmaade"];
                    this.grid_proj_lines.ActiveRow.Cells["Lager"].Value = "";
                    this.grid_proj_lines.ActiveRow.Cells["BatchNr"].Value = 0;
                    this.grid_proj_lines.ActiveRow.Cells["SnBnKode"].Value = 0;
                    this.grid_proj_lines.ActiveRow.Cells["IntrastatLøbeNr"].Value = 0;
                    // BeregnLinje must run before the VAT step. The VAT amounts below are computed
                    // from the Ialt cell as it stands after this call.
                    this.BeregnLinje();
                    // VAT code 0 adds VAT on top of Ialt. For example, Ialt 100.00 at 25 gives
                    // 25.00. The percentage text is parsed with the current culture, and a blank
                    // or non-numeric box throws here.
                    if ((int)dt.Rows[0]["Salgsmomskode"] == 0)
                    {
                        this.grid_proj_lines.ActiveRow.Cells["MomsPct"].Value = Convert.ToDecimal(
                            this.tb_proj_MomsPct.Text
                        );
                        // Ialt is converted through its string form. A null cell value throws a
                        // NullReferenceException at ToString, and the outer catch cancels the
                        // update.
                        decimal momsBelob = Convert.ToDecimal(
                                this.grid_proj_lines.ActiveRow.Cells[
                                        "Ialt"
                                    ].Value.ToString()
                            )
                            * Convert.ToDecimal(this.tb_proj_MomsPct.Text)
                            / 100;
                        // The amount is rounded to two decimals, with halves rounded away from
                        // zero. For example, 12.345 becomes 12.35 and -12.345 becomes -12.35.
                        this.grid_proj_lines.ActiveRow.Cells[
                                "Moms"
                            ].Value = Math.Round(
                            momsBelob,
                            2,
                            MidpointRounding.AwayFromZero
                        );
                    }
                    // VAT code 1 treats Ialt as already including VAT and pulls the VAT share out
                    // of it. For example, Ialt 125.00 at 25 gives 125 - 125 / 1.25 = 25.00.
                    if ((int)dt.Rows[0]["Salgsmomskode"] == 1)
                    {
                        this.grid_proj_lines.ActiveRow.Cells["MomsPct"].Value = Convert.ToDecimal(
                            this.tb_proj_MomsPct.Text
                        );
                        decimal momsBelob = Convert.ToDecimal(
                                this.grid_proj_lines.ActiveRow.Cells[
                                        "Ialt"
                                    ].Value.ToString()
                            )
                            - Convert.ToDecimal(
                                this.grid_proj_lines.ActiveRow.Cells[
                                        "Ialt"
                                    ].Value.ToString()
                            )
                                / (
                                    1
                                    + Convert.ToDecimal(
                                        this.tb_proj_MomsPct.Text
                                    )
                                    / 100
                                );
                        this.grid_proj_lines.ActiveRow.Cells[
                                "Moms"
                            ].Value = Math.Round(
                            momsBelob,
                            2,
                            MidpointRounding.AwayFromZero
                        );
                    }
                    // VAT code 2 stores no VAT. Codes other than 0, 1 and 2 match none of these
                    // blocks, so MomsPct and Moms keep their previous values.
                    if ((int)dt.Rows[0]["Salgsmomskode"] == 2)
                    {
                        this.grid_proj_lines.ActiveRow.Cells["MomsPct"].Value = new decimal(
                            0,
                            0,
                            0,
                            false,
                            2
                        );
                        this.grid_proj_lines.ActiveRow.Cells["Moms"].Value = new decimal(
                            0,
                            0,
                            0,
                            false,
                            2
                        );
                    }
                    this.grid_proj_lines.ActiveRow.Cells["AfgiftPrEnhed"].Value = new decimal(
                        0,
                        0,
                        0,
                        false,
                        2
                    );
                    this.grid_proj_lines.ActiveRow.Cells["EkspNr"].Value = "";
                    this.grid_proj_lines.ActiveRow.Cells["StrTab"].Value = 0;
                    this.grid_proj_lines.ActiveRow.Cells["StrKod"].Value = 0;
                    // The type is cast straight to int here. This is unlike the earlier parse of
                    // its string form, so a DBNull type that did not already fail above would
                    // throw at this point.
                    this.grid_proj_lines.ActiveRow.Cells["Varetype"].Value = (int)
                        dt.Rows[0]["VareType"];
                    // Item types 4 and 5 become their own main item by copying VareNr into
                    // HovedVareNr. All other types leave HovedVareNr as it was.
                    switch ((int)dt.Rows[0]["VareType"])
                    {
                        case 4:
                            this.grid_proj_lines.ActiveRow.Cells[
                                    "HovedVareNr"
                                ].Value = this.grid_proj_lines.ActiveRow.Cells["VareNr"].Value;
                            break;
                        case 5:
                            this.grid_proj_lines.ActiveRow.Cells[
                                    "HovedVareNr"
                                ].Value = this.grid_proj_lines.ActiveRow.Cells["VareNr"].Value;
                            break;
                        default:
                            break;
                    }
                }
                catch (Exception exception)
                {
                    // The error is logged with a timestamp string that has "/", spaces and ":"
                    // removed or replaced, and the row update is cancelled.
                    e.Cancel = true;
                    Log_files.Error_log_email(
                        "TryCatch",
                        DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                        "ProjListe.cs grid_proj_lines_BeforeRowUpdate (#LinieTypeVare)",
                        exception,
                        ""
                    );
                }
            }
            else if (
                this.grid_proj_lines.ActiveRow.Cells["LinieType"].Text
                == "Finans"
            )
            {
                // This outer catch logs the error but leaves e.Cancel false. A finance line whose
                // processing fails partway is still committed with the cells set up to that point.
                try
                {
                    // The VAT code text starts empty. It stays empty when _dtFinans has no rows or
                    // the lookup below fails, and that empty value sends the line down the no-VAT
                    // path.
                    string momskode = "";
                    DataTable dt = new DataTable();
                    try
                    {
                        // An empty cached finance table skips the lookup entirely, so no exception
                        // is raised and no VAT applies.
                        if (_dtFinans.Rows.Count > 0)
                        {
                            // VareNr holds the finance account number on these lines. It goes
                            // through ToString, so a null cell throws, is logged by the catch
                            // below, and the line continues with no VAT code.
                            dt = GetFinansKontoDataRow(
                                _dtFinans,
                                this.grid_proj_lines.ActiveRow.Cells["VareNr"].Value.ToString()
                            );
                            // If the lookup returns an empty table, this index throws. The catch
                            // below logs it, and momskode keeps its empty value.
                            momskode = dt.Rows[0]["Momskode"].ToString();
                        }
                    }
                    catch (Exception exception)
                    {
                        Log_files.Error_log_email(
                            "TryCatch",
                            DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                            "ProjListe.cs grid_proj_lines_BeforeRowUpdate (#MomskodeFinans)",
                            exception,
                            ""
                        );
                    }
                    // Finance lines carry no item, stock or account data, so every item-related
                    // cell is cleared to "", 0 or 0.00. This overwrites anything left over from an
                    // earlier line type.
                    this.grid_proj_lines.ActiveRow.Cells["Enhed"].Value = "";
                    this.grid_proj_lines.ActiveRow.Cells["VareMomsKode"].Value = 0;
                    this.grid_proj_lines.ActiveRow.Cells["VareGruppe"].Value = 0;
                    this.grid_proj_lines.ActiveRow.Cells["VareKøbsPris"].Value = new decimal(
                        0,
                        0,
                        0,
                        false,
                        2
                    );
                    this.grid_proj_lines.ActiveRow.Cells["VareSalgsFinansNr"].Value = "";
                    this.grid_proj_lines.ActiveRow.Cells["VareForbrugFinansNr"].Value = "";
                    this.grid_proj_lines.ActiveRow.Cells["LagerFinansNr"].Value = "";
                    this.grid_proj_lines.ActiveRow.Cells["VægtPrEnhed"].Value = new decimal(
                        0,
                        0,
                        0,
                        false,
                        2
                    );
                    this.grid_proj_lines.ActiveRow.Cells["LagerKode"].Value = 0;
                    this.grid_proj_lines.ActiveRow.Cells["Lokation"].Value = "";
                    this.grid_proj_lines.ActiveRow.Cells["TransaktionsArt"].Value = "F";
                    this.grid_proj_lines.ActiveRow.Cells["TransportMåde"].Value = "";
                    this.grid_proj_lines.ActiveRow.Cells["Lager"].Value = "";
                    this.grid_proj_lines.ActiveRow.Cells["BatchNr"].Value = 0;
                    this.grid_proj_lines.ActiveRow.Cells["SnBnKode"].Value = 0;
                    this.grid_proj_lines.ActiveRow.Cells["IntrastatLøbeNr"].Value = 0;
                    // As in the item branch, BeregnLinje runs before the VAT step that reads Ialt.
                    this.BeregnLinje();
                    // Only a code whose text contains "moms", in any letter case, brings VAT into
                    // play. Any other code, including the empty default, goes to the else branch
                    // and gets zero VAT.
                    if (momskode.ToLower().Contains("moms"))
                    {
                        // The VAT mode comes from the MomsKode cell of the active row in
                        // grid_proj_list, not from the line itself. That cell is unboxed to int,
                        // so a null value or a missing active row there throws. Finance lines map
                        // 0 to no VAT, 1 to VAT added on top and 2 to VAT included, which is not
                        // the item branch's order.
                        if ((int)this.grid_proj_list.ActiveRow.Cells["MomsKode"].Value == 0)
                        {
                            this.grid_proj_lines.ActiveRow.Cells["MomsPct"].Value = new decimal(
                                0,
                                0,
                                0,
                                false,
                                2
                            );
                            this.grid_proj_lines.ActiveRow.Cells["Moms"].Value = new decimal(
                                0,
                                0,
                                0,
                                false,
                                2
                            );
                        }
                        if ((int)this.grid_proj_list.ActiveRow.Cells["MomsKode"].Value == 1)
                        {
                            this.grid_proj_lines.ActiveRow.Cells["MomsPct"].Value = Convert.ToDecimal(
                                this.tb_proj_MomsPct.Text
                            );
                            // Mode 1 adds VAT on top of Ialt. For example, Ialt 200.00 at 25 gives
                            // 50.00, rounded to two decimals with halves away from zero.
                            decimal momsBelob = Convert.ToDecimal(
                                    this.grid_proj_lines.ActiveRow.Cells[
                                            "Ialt"
                                        ].Value.ToString()
                                )
                                * Convert.ToDecimal(this.tb_proj_MomsPct.Text)
                                / 100;
                            this.grid_proj_lines.ActiveRow.Cells[
                                    "Moms"
                                ].Value = Math.Round(
                                momsBelob,
                                2,
                                MidpointRounding.AwayFromZero
                            );
                        }
                        if ((int)this.grid_proj_list.ActiveRow.Cells["MomsKode"].Value == 2)
                        {
                            this.grid_proj_lines.ActiveRow.Cells["MomsPct"].Value = Convert.ToDecimal(
                                this.tb_proj_MomsPct.Text
                            );
                            // Mode 2 takes the VAT already contained in Ialt. For example, Ialt
                            // 250.00 at 25 gives 250 - 250 / 1.25 = 50.00.
                            decimal momsBelob = Convert.ToDecimal(
                                    this.grid_proj_lines.ActiveRow.Cells[
                                            "Ialt"
                                        ].Value.ToString()
                                )
                                - Convert.ToDecimal(
                                    this.grid_proj_lines.ActiveRow.Cells[
                                            "Ialt"
                                        ].Value.ToString()
                                )
                                    / (
                                        1
                                        + Convert.ToDecimal(
                                            this.tb_proj_MomsPct.Text
                                        )
                                        / 100
                                    );
                            this.grid_proj_lines.ActiveRow.Cells[
                                    "Moms"
                                ].Value = Math.Round(
                                momsBelob,
                                2,
                                MidpointRounding.AwayFromZero
                            );
                        }
                    }
                    else
                    {
                        // Accounts whose VAT code text lacks "moms" are stored with 0.00 percent
                        // and 0.00 VAT.
                        this.grid_proj_lines.ActiveRow.Cells["MomsPct"].Value = new decimal(
                            0,
                            0,
                            0,
                            false,
                            2
                        );
                        this.grid_proj_lines.ActiveRow.Cells["Moms"].Value = new decimal(
                            0,
                            0,
                            0,
                            false,
                            2
                        );
                    }
                    this.grid_proj_lines.ActiveRow.Cells["AfgiftPrEnhed"].Value = new decimal(
                        0,
                        0,
                        0,
                        false,
                        2
                    );
                    this.grid_proj_lines.ActiveRow.Cells["EkspNr"].Value = "";
                    this.grid_proj_lines.ActiveRow.Cells["StrTab"].Value = 0;
                    this.grid_proj_lines.ActiveRow.Cells["StrKod"].Value = 0;
                }
                catch (Exception exception)
                {
                    Log_files.Error_log_email(
                        "TryCatch",
                        DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                        "ProjListe.cs grid_proj_lines_BeforeRowUpdate (#LinieTypeFinans)",
                        exception,
                        ""
                    );
                }
            }
            else if (
                this.grid_proj_lines.ActiveRow.Cells["LinieType"].Text
                == "Ressource"
            ) 
            {
                // Unlike the item branch, every step here sits in a single try. Any missing row,
                // null column or failed cast skips the rest of the branch, and the update is
                // cancelled.
                try
                {
                    DataTable dtRessource = new DataTable();
                    // On resource lines, VareNr is passed to the employee lookup, while the item
                    // data come from the HovedVareNr cell. The line therefore needs a main item
                    // number, or the string cast or the item lookup fails.
                    dtRessource = DBMedarbejderFunc.GetMedarbejder(
                        (string)this.grid_proj_lines.ActiveRow.Cells["VareNr"].Value
                    );
                    DataTable dtVarer = new DataTable();
                    dtVarer = DBVareFunc.GetVareByVareNr(
                        (string)this.grid_proj_lines.ActiveRow.Cells["HovedVareNr"].Value
                    );
                    DataTable dtKonti = new DataTable();
                    // The account lookup uses the group of the main item. An empty result is not
                    // guarded here, so the dtKonti.Rows[0] reads below throw and the update is
                    // cancelled.
                    dtKonti = DBSalgskonteringFunc.GetSalgskonteringskonti(
                        (int)dtVarer.Rows[0]["Gruppe"],
                        GetDebitorGruppe(_dtDebitor, this.cb_proj_FakKundeNr.Text)
                    );
                    // Enhedsalg, Salgsmomskode and Gruppe are cast without DBNull checks. A null
                    // in any of them cancels the update.
                    this.grid_proj_lines.ActiveRow.Cells["Enhed"].Value = (string)
                        dtVarer.Rows[0]["Enhedsalg"];
                    this.grid_proj_lines.ActiveRow.Cells["VareMomsKode"].Value = (int)
                        dtVarer.Rows[0]["Salgsmomskode"];
                    this.grid_proj_lines.ActiveRow.Cells["VareGruppe"].Value = (int)
                        dtVarer.Rows[0]["Gruppe"];
                    // The employee's Cost_Price wins only when it is above zero. A null, zero or
                    // negative value falls back to the item's StdKost. For example, Cost_Price 0
                    // with StdKost 350 stores 350.
                    if (dtRessource.Rows[0]["Cost_Price"] != DBNull.Value)
                    {
                        this.grid_proj_lines.ActiveRow.Cells[
                                "VareKøbsPris"
                            ].Value = ((decimal)dtRessource.Rows[0]["Cost_Price"] > 0)
                            ? (decimal)dtRessource.Rows[0]["Cost_Price"]
                            : (decimal)dtVarer.Rows[0]["StdKost"];
                    }
                    else
                    {
                        this.grid_proj_lines.ActiveRow.Cells[
                                "VareKøbsPris"
                            ].Value = (decimal)dtVarer.Rows[0]["StdKost"];
                    }
                    this.grid_proj_lines.ActiveRow.Cells["VareSalgsFinansNr"].Value = dtKonti.Rows[0][
                        "VareSalgFinansNr"
                    ];
                    this.grid_proj_lines.ActiveRow.Cells["VareForbrugFinansNr"].Value = dtKonti.Rows[0][
                        "VareForbrugFinansNr"
                    ];
                    this.grid_proj_lines.ActiveRow.Cells["LagerFinansNr"].Value = dtKonti.Rows[0][
                        "LagerFinansNr"
                    ];
                    // As for items, null, DBNull and empty account numbers are all replaced by
                    // fejlkonto.
                    if (
                        Convert.ToString(dtKonti.Rows[0]["VareSalgFinansNr"])
                        == ""
                    )
                    {
                        this.grid_proj_lines.ActiveRow.Cells["VareSalgsFinansNr"].Value = this.fejlkonto;
                    }
                    if (
                        Convert.ToString(dtKonti.Rows[0]["VareForbrugFinansNr"])
                        == ""
                    )
                    {
                        this.grid_proj_lines.ActiveRow.Cells["VareForbrugFinansNr"].Value = this.fejlkonto;
                    }
                    if (Convert.ToString(dtKonti.Rows[0]["LagerFinansNr"]) == "")
                    {
                        this.grid_proj_lines.ActiveRow.Cells["LagerFinansNr"].Value = this.fejlkonto;
                    }
                    this.grid_proj_lines.ActiveRow.Cells["VægtPrEnhed"].Value = new decimal(
                        0,
                        0,
                        0,
                        false,
                        2
                    );
                    // Stock code, location and transport mode come from the main item, not from
                    // the employee record.
                    this.grid_proj_lines.ActiveRow.Cells["LagerKode"].Value = (int)
                        dtVarer.Rows[0]["Lagerkode"];
                    this.grid_proj_lines.ActiveRow.Cells["Lokation"].Value = (string)
                        dtVarer.Rows[0]["Lokation"];
                    this.grid_proj_lines.ActiveRow.Cells["TransaktionsArt"].Value = "F";
                    this.grid_proj_lines.ActiveRow.Cells["TransportMåde"].Value = (string)
                        dtVarer.Rows[0]["Transportmaade"];
                    this.grid_proj_lines.ActiveRow.Cells["Lager"].Value = "";
                    this.grid_proj_lines.ActiveRow.Cells["BatchNr"].Value = 0;
                    this.grid_proj_lines.ActiveRow.Cells["SnBnKode"].Value = 0;
                    this.grid_proj_lines.ActiveRow.Cells["IntrastatLøbeNr"].Value = 0;
                    // BeregnLinje runs before the VAT step here too, because that step reads Ialt.
                    this.BeregnLinje();
                    // VAT follows the main item's sales VAT code with the same mapping as item
                    // lines. Code 0 adds VAT, 1 extracts included VAT, 2 stores zero, and any
                    // other code leaves MomsPct and Moms unchanged.
                    if ((int)dtVarer.Rows[0]["Salgsmomskode"] == 0)
                    {
                        this.grid_proj_lines.ActiveRow.Cells["MomsPct"].Value = Convert.ToDecimal(
                            this.tb_proj_MomsPct.Text
                        );
                        decimal momsBelob = Convert.ToDecimal(
                                this.grid_proj_lines.ActiveRow.Cells[
                                        "Ialt"
                                    ].Value.ToString()
                            )
                            * Convert.ToDecimal(this.tb_proj_MomsPct.Text)
                            / 100;
                        this.grid_proj_lines.ActiveRow.Cells[
                                "Moms"
                            ].Value = Math.Round(
                            momsBelob,
                            2,
                            MidpointRounding.AwayFromZero
                        );
                    }
                    if ((int)dtVarer.Rows[0]["Salgsmomskode"] == 1)
                    {
                        this.grid_proj_lines.ActiveRow.Cells["MomsPct"].Value = Convert.ToDecimal(
                            this.tb_proj_MomsPct.Text
                        );
                        decimal momsBelob = Convert.ToDecimal(
                                this.grid_proj_lines.ActiveRow.Cells[
                                        "Ialt"
                                    ].Value.ToString()
                            )
                            - Convert.ToDecimal(
                                this.grid_proj_lines.ActiveRow.Cells[
                                        "Ialt"
                                    ].Value.ToString()
                            )
                                / (
                                    1
                                    + Convert.ToDecimal(
                                        this.tb_proj_MomsPct.Text
                                    )
                                    / 100
                                );
                        this.grid_proj_lines.ActiveRow.Cells[
                                "Moms"
                            ].Value = Math.Round(
                            momsBelob,
                            2,
                            MidpointRounding.AwayFromZero
                        );
                    }
                    if ((int)dtVarer.Rows[0]["Salgsmomskode"] == 2)
                    {
                        this.grid_proj_lines.ActiveRow.Cells["MomsPct"].Value = new decimal(
                            0,
                            0,
                            0,
                            false,
                            2
                        );
                        this.grid_proj_lines.ActiveRow.Cells["Moms"].Value = new decimal(
                            0,
                            0,
                            0,
                            false,
                            2
                        );
                    }
                    this.grid_proj_lines.ActiveRow.Cells["AfgiftPrEnhed"].Value = new decimal(
                        0,
                        0,
                        0,
                        false,
                        2
                    );
                    this.grid_proj_lines.ActiveRow.Cells["EkspNr"].Value = "";
                    this.grid_proj_lines.ActiveRow.Cells["StrTab"].Value = 0;
                    this.grid_proj_lines.ActiveRow.Cells["StrKod"].Value = 0;
                }
                catch (Exception exception)
                {
                    Log_files.Error_log_email(
                        "TryCatch",
                        DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                        "ProjListe.cs grid_proj_lines_BeforeRowUpdate (#LinieTypeRessource)",
                        exception,
                        ""
                    );
                    // The cancel is set after logging. If the logging call itself throws, the
                    // exception propagates out of the handler before the update is cancelled.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// The body is empty, so cell deactivation is never cancelled here.
        /// </summary>
        private void grid_proj_lines_BeforeCellDeactivate(object sender, CancelEventArgs e)
        { 
        }
    }
}
