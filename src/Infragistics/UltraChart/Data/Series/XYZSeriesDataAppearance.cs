using System;
using System.Drawing.Design;
using System.ComponentModel;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Shared.Styles;


namespace Infragistics.UltraChart.Data.Series
{
    // Data appearance for XYZ series, such as XYZ surface series.
    //
	/// <summary>
	/// Data object for XYZ series.
	/// </summary>
	public class XYZSeriesDataAppearance : SeriesDataAppearance
	{
		#region Private Vars


		/// <summary>
		/// Null until assigned; the parameterless constructor passes null to the base and sets no
		/// column names, so each of the three names stays null until a caller or the designer
		/// assigns one.
		/// </summary>
		private string		_ValueXColumn;
		private string		_ValueYColumn;
		private string		_ValueZColumn;

		#endregion // Private Vars

        #region constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		public XYZSeriesDataAppearance()
            : this(null)
		{
		}

        /// <summary>
        /// Construct a XYZSeriesDataAppearance object
        /// </summary>
        /// <param name="chartComponent">the chart component</param>
        public XYZSeriesDataAppearance(IChartComponent chartComponent)
            : base(chartComponent)
        {
        }
        #endregion // constructors

		#region ValueXColumn

		/// <summary>
		/// Returns or sets the name of the column that contains the x values.
		/// </summary>
		/// <remarks>
		/// <p class="body">The <b>ValueXColumn</b> property can be used to specify the name of the column which contains the x values. 
		/// The <b>ValueYColumn</b> property can similarly be used to specify the name of the column which contains the y values.</p> 
		/// <br />See Also:<b>ValueYColumn</b>, <b>ValueZColumn</b>
		/// </remarks>
		[Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Infragistics.Win.UltraChart.v20.2.Design, Version=20.2.20202.46, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string ValueXColumn
		{
			get
			{
				// Returns the stored name as is, so callers must handle null when no column was
				// assigned.
				return _ValueXColumn;
			}
			set
			{
				// Stored without any check that a column of this name exists or is numeric; the
				// editor attribute only steers the choice made in the designer, so names set in
				// code are kept unchecked.
				_ValueXColumn = value;
			}
		}
		#endregion // ValueXColumn

		#region ValueYColumn

		/// <summary>
		/// Returns or sets the name of the column that contains the y values. 
		/// </summary>
		/// <remarks>
		/// <p class="body">The <b>ValueYColumn</b> property can be used to specify the name of the column which contains the y values.</p> 
		/// <br />See Also:<b>ValueXColumn</b>, <b>ValueZColumn</b>
		/// </remarks>
		[Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Infragistics.Win.UltraChart.v20.2.Design, Version=20.2.20202.46, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string ValueYColumn
		{
			get
			{
				return _ValueYColumn;
			}
			set
			{
				// Independent of the x and z names, so the same column name may be given for more
				// than one axis.
				_ValueYColumn = value;
			}
		}

		#endregion // ValueYColumn

		#region ValueZColumn

		/// <summary>
		/// Returns or sets the name of the column that contains the data for the z values. 
		/// </summary>
		/// <remarks>
		/// <p class="body">The <b>ValueZColumn</b> property can be used to specify the name of the column which contains the z values.</p> 
		/// <br />See Also:<b>ValueXColumn</b>, <b>ValueYColumn</b>
		/// </remarks>
		[Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Infragistics.Win.UltraChart.v20.2.Design, Version=20.2.20202.46, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string ValueZColumn
		{
			// The z column holds the third value of each point, so a surface needs it beside the x
			// and y columns.
			get
			{
				return _ValueZColumn;
			}
			set
			{
				// Setting a new name raises no change notification here; any redraw must be
				// triggered elsewhere.
				_ValueZColumn = value;
			}
		}

		#endregion // ValueZColumn

	}
}
