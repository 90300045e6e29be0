/*
 * Helpers for forms shown in a tabbed MDI host and for their grids. They find the tabbed MDI
 * manager by reading the parent form's private component container through reflection. That
 * manager then decides whether a child form's tab is the selected one. Other methods apply default
 * filter, format and activation settings to grid columns and clear grid filters.
 */
using System.ComponentModel;
using System.Windows.Forms;
using LicensLib;
using Landaro.Bases;
using Landaro.Libraries;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Utilities;

public class GridAutoReload
{
    public static UltraTabbedMdiManager FindUltraTabbedMdiManager(object ThisParent)
    {
        object? parent = ThisParent;
        if (parent == null) return null;

        // Looks only at a private field declared on the runtime type itself, so a "components"
        // field that sits only in a base class is not found.
        var field = parent.GetType()
            .GetField("components", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        if (field == null) return null;

        if (field.GetValue(parent) is not IContainer container) return null;

        foreach (var comp in container.Components)
        {
            // Returns the first matching component in the container.
            if (comp is UltraTabbedMdiManager um) return um;
        }

        return null;
    }
    public static bool IsFormActuallyVisible(Form ThisForm)
    {
        var parentMdi = ThisForm.MdiParent;
        if (parentMdi == null) return false;

        // Gives false for a form with no MDI parent, with no manager, or with no tab group.
        var manager = FindUltraTabbedMdiManager(ThisForm.MdiParent);
        if (manager == null) return false;

        var tab = manager.TabFromForm(ThisForm);
        if (tab == null || tab.TabGroup == null) return false;

        // True only when the form's tab is the selected tab of its own group.
        return tab.TabGroup.SelectedTab == tab;
    }
    public static void set_default(UltraGridColumn _column) => set_default(_column, true, Activation.ActivateOnly, null);
    public static void set_default(UltraGridColumn _column, bool ChangeCellActivation) => set_default(_column, ChangeCellActivation, Activation.ActivateOnly, null);
    /// <summary>
    /// The two shorter overloads call this one with ActivateOnly and a null origin.
    /// </summary>
    public static void set_default(UltraGridColumn _column, bool ChangeCellActivation, Activation CellActivation, FromModul? CameFrom)
    {
        // Resetting before assigning Contains means the column defaults to substring filtering.
        _column.ResetFilterOperatorDefaultValue();
        _column.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;

        // Decimal columns are passed to GridValues.amount_2_decimal_column with false and the
        // caller's origin.
        if (_column.DataType == typeof(decimal))
            GridValues.amount_2_decimal_column(_column, false, CameFrom);

        if (ChangeCellActivation)
            _column.CellActivation = CellActivation;
    }

    public static void clear_all_filters(UltraGrid _grid)
    {
        // Clears the column filters on every band, including child bands.
        foreach (var band in _grid.DisplayLayout.Bands)
            band.ColumnFilters.ClearAllFilters();
    }
}
