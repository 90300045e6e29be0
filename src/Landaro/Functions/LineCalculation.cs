/*
 * Splits a journal line's gross amount into net and VAT, then converts gross and net with the
 * line's rate, writing every result back onto the line.
 */
using System;
using Landaro.DAL.LedgerJournal_ClassLibrary;
using Landaro.Utilities;

namespace Landaro.Functions
{
    public class LineCalculation
    {
        public static void Ledger_CalcVat(decimal VatPct, LedgerJournal_Line insertLine)
        {
            try
            {
                if (!string.IsNullOrEmpty(insertLine.MomsKode) && VatPct != 0 && (insertLine.MomsKode.Substring(0, 1) == "U" || insertLine.MomsKode.Substring(0, 1) == "I"))
                {
                    insertLine.Netto = insertLine.Belob / (1 + (VatPct / 100));
                    insertLine.Moms = (insertLine.Netto * VatPct) / 100;
                }
                else
                {
                    insertLine.Netto = insertLine.Belob;
                    insertLine.Moms = 0.00m;
                }

                // Kurs is taken per 100 units, so Kurs 745 on Belob 100 gives 745.00.
                decimal belobRv = Math.Round((insertLine.Kurs / 100) * insertLine.Belob, 2, MidpointRounding.AwayFromZero);
                insertLine.BelobRV = belobRv;

                decimal nettoRv = Math.Round((insertLine.Kurs / 100) * insertLine.Netto, 2, MidpointRounding.AwayFromZero);
                insertLine.NettoRV = nettoRv;
            }
            catch (Exception ex)
            {
                // Exceptions are not rethrown, so the line may keep net values without converted
                // ones.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "module_functions.cs LineCalculation (#FULL)", ex, "");
            }
        }
    }
}
