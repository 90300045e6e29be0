namespace Landaro.Utilities
{
    /// <summary>A cash journal posting, under the name the journal code uses (EF.KasseKladdeBogf).</summary>
    public class LandaroKasseKladdePost : EF.KasseKladdeBogf
    {
        /// <summary>The amount in the accounting currency (BelobRV), as the journal code spells it.</summary>
        public decimal? belobRV
        {
            get { return BelobRV; }
            set { BelobRV = value; }
        }

        /// <summary>The net amount in the accounting currency (NettoRV).</summary>
        public decimal? nettoRV
        {
            get { return NettoRV; }
            set { NettoRV = value; }
        }
    }
}
