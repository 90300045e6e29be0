namespace Landaro.Shared_forms
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Windows.Forms;
  using Landaro.Logging;
  using Infragistics.Win.UltraWinGrid;
  using Landaro.Utilities;
  using Landaro.Shared_forms.Controls;
  using Landaro.Shared_forms.Controls.Variabler;
  using Landaro.Shared_forms.OrderModels;
  using Landaro.Shared_forms.OrderModels.DTO;
  using Landaro.Utilities.Constants;
  using Landaro.Reports;
  using Landaro.Reports.Models;


  public partial class Work_order_2021 : Form
  {
    #region SearchEnums

    public enum SearchContentEnum
    {
      AnyPartOfField,
      WholeField,
      StartOfField,
    }

    public enum SearchDirectionEnum
    {
      Down,
      Up,
      All
    }

    #endregion
  }

  #region Sorting

  internal class StatusSortComparer_wo_2021 : IComparer
  {
    int IComparer.Compare(object x, object y)
    {
      var gridCellA = (UltraGridCell)x;
      var gridCellB = (UltraGridCell)y;
      var rowA = gridCellA.Row;
      var rowB = gridCellB.Row;
      var value1 = rowA.Cells["StatusSort"].Value;
      var value2 = rowB.Cells["StatusSort"].Value;

      // handle possible DBNulls
      int intValue1;
      int intValue2;

      int.TryParse(Convert.ToString(value1), out intValue1);
      int.TryParse(Convert.ToString(value2), out intValue2);

      // use CompareTo to do the rest
      return intValue1.CompareTo(intValue2);


    }
  }

  #endregion

}
