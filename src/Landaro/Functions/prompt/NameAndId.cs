namespace Landaro.Functions.prompt
{
    /// <summary>
    /// A statistics group's name and name id, as the statistics group grids of the item sold
    /// statistics list them. Two entries with the same name and id are equal, so Distinct keeps one.
    /// </summary>
    public class NameAndId<TName, TNameId>
    {
        public TName Name { get; }
        public TNameId NameId { get; }

        public NameAndId(TName name, TNameId nameId)
        {
            Name = name;
            NameId = nameId;
        }

        public override bool Equals(object obj)
        {
            return obj is NameAndId<TName, TNameId> other
                && System.Collections.Generic.EqualityComparer<TName>.Default.Equals(Name, other.Name)
                && System.Collections.Generic.EqualityComparer<TNameId>.Default.Equals(NameId, other.NameId);
        }

        public override int GetHashCode()
        {
            return System.Collections.Generic.EqualityComparer<TName>.Default.GetHashCode(Name) * 31
                + System.Collections.Generic.EqualityComparer<TNameId>.Default.GetHashCode(NameId);
        }
    }
}
