using System;
using System.Collections.Generic;
using System.Linq;
using Landaro.Utilities.EF;

namespace Landaro.Functions
{
    public partial class SalesFunctions
    {
        /// <summary>
        /// Overdue amount of one debtor at _toDate, from the debtor's posts and settlements the
        /// caller has loaded: a post settled before _toDate counts with what is left of it.
        /// </summary>
        public static void CalculateForfaldDebitor_new(string _debitorNo, DateTime _toDate, string currency, ref decimal Forfalden, ref decimal Forfalden_VAL,
            List<Debpost> debposts, List<Udligninger> udligninger)
        {
            decimal sumRV = 0.00m, sumVAL = 0.00m;
            foreach (Debpost post in debposts.Where(p => p.KontoNr == _debitorNo))
            {
                List<Udligninger> udl = udligninger.Where(u => u.PostRef == post.id && !u.Ophaevet).ToList();
                DateTime udligningsdato = udl.Count > 0 ? udl.Max(u => u.Dato) : (post.Forfaldsdato ?? post.Dato ?? DateTime.MinValue);
                decimal rv = post.BelobRV ?? 0.00m, val = post.BelobVAL ?? 0.00m;
                if (udl.Count > 0 && udligningsdato < _toDate)
                {
                    rv -= udl.Sum(u => u.BelobRV);
                    val -= udl.Sum(u => u.BelobVAL);
                }
                sumRV += rv;
                sumVAL += val;
            }
            Forfalden = sumRV;
            Forfalden_VAL = sumVAL;
        }
    }
}
