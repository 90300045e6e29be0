using System;
using System.Data;
using System.Data.SqlClient;
using ToolLib;

namespace Landaro.ABB
{
    public class CreateAbbInvoice
    {
        /// <summary>
        /// Stores OpkDato as the subscription line's last invoice date and moves NextFaktura on by
        /// the interval (the ids of SortIntervalAbo: 0 to 3 are 1, 3, 6 and 12 months, 4 to 6 are
        /// 7, 14 and 21 days, 7 and 8 are 2 and 4 months, 9 and 10 are 2 and 3 years); the line's
        /// balance is stored as Saldo.
        /// </summary>
        public static bool SetNextPeriod(int Id, int Interval, DateTime OpkDato, decimal Saldo)
        {
            DateTime next = OpkDato;
            switch (Interval)
            {
                case 0: next = OpkDato.AddMonths(1); break;
                case 1: next = OpkDato.AddMonths(3); break;
                case 2: next = OpkDato.AddMonths(6); break;
                case 3: next = OpkDato.AddYears(1); break;
                case 4: next = OpkDato.AddDays(7); break;
                case 5: next = OpkDato.AddDays(14); break;
                case 6: next = OpkDato.AddDays(21); break;
                case 7: next = OpkDato.AddMonths(2); break;
                case 8: next = OpkDato.AddMonths(4); break;
                case 9: next = OpkDato.AddYears(2); break;
                case 10: next = OpkDato.AddYears(3); break;
            }
            try
            {
                using (SqlConnection Kon = new SqlConnection(DatabaseAll.GetConnectionString("")))
                using (SqlCommand Com = new SqlCommand("UPDATE AbbLines SET SidsteFaktura = @LastInvoice, NextFaktura = @NextInvoice, Saldo = @Saldo WHERE Id = @Id", Kon))
                {
                    Com.Parameters.Add("@Id", SqlDbType.Int).Value = Id;
                    Com.Parameters.Add("@LastInvoice", SqlDbType.DateTime).Value = OpkDato;
                    Com.Parameters.Add("@NextInvoice", SqlDbType.DateTime).Value = next;
                    Com.Parameters.Add("@Saldo", SqlDbType.Decimal).Value = Saldo;
                    Kon.Open();
                    Com.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
