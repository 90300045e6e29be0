namespace Landaro.ThirdParty.Apacta
{
    /// <summary>
    /// Holds one Apacta erp_id; two holders of the same erp_id are equal, so Distinct keeps one per erp_id.
    /// </summary>
    public class ApactaErpId<T>
    {
        public T erp_id { get; }

        public ApactaErpId(T erp_id)
        {
            this.erp_id = erp_id;
        }

        public override bool Equals(object obj) => obj is ApactaErpId<T> other && Equals(erp_id, other.erp_id);

        public override int GetHashCode() => erp_id == null ? 0 : erp_id.GetHashCode();
    }
}
