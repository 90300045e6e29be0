using System.Windows.Forms;

namespace Landaro.Shared_forms
{
    /// <summary>
    /// Chains a BindingSource to the current row of another through a relation of their DataSet.
    /// </summary>
    public static class RelationBinding
    {
        /// <summary>
        /// Binds child to the relation's rows under parent's current row. Where parent's own list comes from a relation
        /// of a parent with no row, Mono's BindingSource finds no relation in it and refuses the data member, where .NET
        /// gives the child's empty list; child is then bound to whileEmpty, the list the caller gives for that case.
        /// </summary>
        public static void Chain(BindingSource child, BindingSource parent, string relation, object whileEmpty)
        {
            if (ListBindingHelper.GetListItemProperties(parent).Find(relation, false) == null)
            {
                child.DataSource = whileEmpty;
                return;
            }
            child.DataSource = parent;
            child.DataMember = relation;
        }
    }
}
