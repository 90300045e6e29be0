using System;

namespace Infragistics.UltraChart.Data.Series
{
	/// <summary>
	/// Encapsulates the appearance of the data for a XYZ series to be displayed in
	/// a chart.
	/// </summary>
	public class XYZSeriesDataAppearance : SeriesDataAppearance
	{
		/// <summary>
		/// Declaration part for private variables.
		/// </summary>
		private	string	_ValueXColumn;
		/// <summary>
		/// Each of these fields stays null until its property is set; the default constructor
		/// passes null as the chart component to the base class.
		/// </summary>
		private	string	_ValueYColumn;
		private	string	_ValueZColumn;

		/// <summary>
		/// Default Contructor.
		/// </summary>
		public			XYZSeriesDataAppearance() : this( null )
		{
		}

		/// <summary>
		/// Overloaded Contructor.
		/// </summary>
		/// <param name="chartComponent"></param>
		public			XYZSeriesDataAppearance( Resources.IChartComponent chartComponent ) : base( chartComponent )
		{
		}
		
		/// <summary>
		/// name of the column datasource in the dataSource that provides the
		/// x-coordinate values for this series.
		/// </summary>
		[ System.ComponentModel.Editor( "Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Infragistics.Win.UltraChart.v20.1.Design, Version=20.1.20201.104, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) ) ]
		public	string			ValueXColumn
		{
			get
			{ 
				return _ValueXColumn;
			}
			// The setter stores the name as given, with no check that the column exists or is
			// numeric; null or an empty string is accepted.
			set 
			{ 
				this._ValueXColumn = value; 
			}
		}
		
		/// <summary>
		/// name of the column datasource in the dataSource that provides the
		/// the y-coordinate values for this series.
		/// </summary>
		[ System.ComponentModel.Editor( "Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Infragistics.Win.UltraChart.v20.1.Design, Version=20.1.20201.104, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) ) ]
		public	string			ValueYColumn
		{
			// The getter returns whatever was last assigned, or null if nothing was.
			get
			{ 
				return _ValueYColumn;
			}
			set 
			{ 
				this._ValueYColumn = value; 
			}
		}
		
        /// <summary>
        /// name of the column datasource in the dataSource that provides the
        /// the values for this series.
        /// </summary>
		[ System.ComponentModel.Editor( "Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Infragistics.Win.UltraChart.v20.1.Design, Version=20.1.20201.104, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) ) ]
		public	string			ValueZColumn
		{
			get
			{ 
				return _ValueZColumn;
			}
			// The Editor attribute only offers a picker at design time, so a name set in code is
			// never checked against the data source here.
			set 
			{ 
				this._ValueZColumn = value; 
			}
		}
	}
}
