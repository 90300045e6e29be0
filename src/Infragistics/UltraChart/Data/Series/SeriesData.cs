using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing.Design;
using System.Xml.Serialization;

using Infragistics.UltraChart.Shared.Serializers;

using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Data;

using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Resources.Editor;

using Infragistics.Win.UltraWinChart;


namespace Infragistics.UltraChart.Data.Series
{
    /// <summary>
    /// A Collection of Data that may be bound or unbound.
    /// </summary>
	public class TreeMapDataPointCollection : DataPointCollection
    {
        /// <summary>
        /// Converts the collection to an array.
        /// </summary>
        /// <returns>An Array of values from this collection.</returns>
        public virtual TreeMapDataPoint[] ToArray()
        {
            // The array is sized to Count at this moment and filled from index 0, so it is a
            // snapshot. Later changes to the collection do not show in it.
            TreeMapDataPoint[] array = new TreeMapDataPoint[this.Count];
            this.CopyTo(array, 0);
            return array;
        }

        /// <summary>
        /// Adds the specified array of values to this collection.
        /// </summary>
        /// <param name="points">An array of values.</param>
        public virtual void AddRange(TreeMapDataPoint[] points)
        {
            // Each point goes through Add, so per-point handling in AddPoint applies to every
            // item. A null array throws before anything is added.
            foreach (TreeMapDataPoint point in points)
                this.Add(point);
        }

        /// <summary>
        /// Determines whether the specified value exists in this collection.
        /// </summary>
        /// <param name="point"></param>
        /// <returns>True if the value is found; otherwise, false.</returns>
        public virtual bool Contains(TreeMapDataPoint point)
        {
            return this.List.Contains(point);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public TreeMapDataPointCollection() : this(null)
        {
        }

        /// <summary>
        /// Consructor
        /// </summary>
        /// <param name="chartComponent"></param>
        public TreeMapDataPointCollection(IChartComponent chartComponent) : base(chartComponent)
        {
        }

        /// <summary>
        /// Gets or sets value at a given index.
        /// </summary>
        /// <value></value>
        public Infragistics.UltraChart.Resources.Appearance.TreeMapDataPoint this[int index]
        {
            get
            {
                // An item of another type reads back as null rather than throwing.
                return this.List[index] as TreeMapDataPoint;
            }
            set
            {
                this.List[index] = value;
            }
        }

        /// <summary>
        /// Adds a new instance of a value to this collection.
        /// </summary>
        /// <param name="point">Point to be added.</param>
        /// <returns>A value indicating the index of the added data point.</returns>
        public int Add(Infragistics.UltraChart.Resources.Appearance.TreeMapDataPoint point)
        {
            return this.AddPoint(point);
        }

        /// <summary>
        /// Called when this object should create a clone of itself.
        /// </summary>
        /// <returns>A clone of the current instance.</returns>
        protected override DataPointCollection OnClone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Clones the current collection.
        /// </summary>
        /// <returns></returns>
        public TreeMapDataPointCollection Clone()
        {
            // The clone is built with no chart component. The caller must attach one if it should
            // invalidate a chart.
            TreeMapDataPointCollection newPoints = new TreeMapDataPointCollection();
            for (int i = 0; i < this.Count; i++)
                newPoints.Add(this[i].Clone());

            return newPoints;
        }

        /// <summary>
        /// Called when it is time to create a new data point.
        /// </summary>
        /// <returns>A new instance of a data point.</returns>
        protected override object OnAddNew()
        {
            // Add returns the new index, which is read straight back so the caller gets the stored
            // instance.
            return this[this.Add(new TreeMapDataPoint())];
        }

        /// <summary>
        /// Used to sort the datapoints.
        /// </summary>
        public virtual void Sort()
        {
            // Sorts in place, ascending by SizeValue.
            this.List.Sort(new ValueComparer());
        }

        /// <summary>
        /// Used to reverse the order of the datapoints.
        /// </summary>
        public virtual void Reverse()
        {
            // Reverses the current order in place. Calling it after Sort gives descending
            // SizeValue.
            this.List.Reverse();
        }

        /// <summary>
        /// Represents the method that compares data points by value for the purpose of sorting.
        /// </summary>
        internal class ValueComparer:IComparer
		{
			/// <summary>
			/// Compares two data point objects.
			/// </summary>
			/// <param name="a">The first object to compare.</param>
			/// <param name="b">The second object to compare.</param>
			/// <returns>The result of the comparison.</returns>
			int IComparer.Compare(object a, object b)
			{
				Infragistics.UltraChart.Resources.Appearance.TreeMapDataPoint
					aPoint = a as TreeMapDataPoint,
					bPoint = b as TreeMapDataPoint;

				// Equal references, including two nulls, compare as equal.
				if (aPoint == bPoint) return 0;
				else if (aPoint != null && bPoint != null)
					return aPoint.SizeValue.CompareTo(bPoint.SizeValue);
				else
					return 0;
			}
		}
    }
	/// <summary>
	/// A Collection of Data that may be bound or unbound.
	/// </summary>
	public class XYDataPointCollection : DataPointCollection
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public XYDataPointCollection() : this(null)
		{
		}

		/// <summary>
		/// Consructor
		/// </summary>
		/// <param name="component"></param>
		public XYDataPointCollection(IChartComponent component) : base(component)
		{
		}

		/// <summary>
		/// Gets or sets value at a given index.
		/// </summary>
		/// <value></value>
		public Infragistics.UltraChart.Resources.Appearance.XYDataPoint this[int index]
		{
			get
			{
				return  this.List[index] as XYDataPoint;
			}
			set
			{
				this.List[index] = value;
			}
		}

		/// <summary>
		/// Adds a new instance of a value to this collection.
		/// </summary>
		/// <param name="point">Point to be added.</param>
		/// <returns>A value indicating the index of the added data point.</returns>
		public int Add(XYDataPoint point)
		{
			return this.AddPoint(point);
		}
	
		/// <summary>
		/// Called when this object should create a clone of itself.
		/// </summary>
		/// <returns>A clone of the current instance.</returns>
		protected override DataPointCollection OnClone()
		{
			return this.Clone();
		}

		/// <summary>
		/// Clones the current collection.
		/// </summary>
		/// <returns></returns>
		public XYDataPointCollection Clone()
		{
			XYDataPointCollection newPoints = new XYDataPointCollection();
			for (int i=0; i < this.Count; i++)
				newPoints.Add(this[i].Clone());

			return newPoints;
		}

		/// <summary>
		/// Called when it is time to create a new data point.
		/// </summary>
		/// <returns>A new instance of a data point.</returns>
		protected override object OnAddNew()
		{
			return this[this.Add(new XYDataPoint())];
		}
	}

	/// <summary>
	/// A Collection of Data that may be bound or unbound.
	/// </summary>
	public class XYZDataPointCollection : DataPointCollection
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public XYZDataPointCollection() : this(null)
		{
		}

		/// <summary>
		/// Consructor
		/// </summary>
		/// <param name="component"></param>
		public XYZDataPointCollection(IChartComponent component) : base(component)
		{
		}

		/// <summary>
		/// Gets or sets value at a given index.
		/// </summary>
		/// <value></value>
		public Infragistics.UltraChart.Resources.Appearance.XYZDataPoint this[int index]
		{
			get
			{
				return this.List[index] as XYZDataPoint;
			}
			set
			{
				this.List[index] = value;
			}
		}

		/// <summary>
		/// Adds a new instance of a value to this collection.
		/// </summary>
		/// <param name="point">Point to be added.</param>
		/// <returns>A value indicating the index of the added data point.</returns>
		public int Add(XYZDataPoint point)
		{
			return this.AddPoint(point);
		}
	
		/// <summary>
		/// Called when this object should create a clone of itself.
		/// </summary>
		/// <returns>A clone of the current instance.</returns>
		protected override DataPointCollection OnClone()
		{
			return this.Clone();
		}

		/// <summary>
		/// Clones the current collection.
		/// </summary>
		/// <returns></returns>
		public XYZDataPointCollection Clone()
		{
			XYZDataPointCollection newPoints = new XYZDataPointCollection();
			for (int i=0; i < this.Count; i++)
				newPoints.Add(((ICloneable)this[i]).Clone() as XYZDataPoint);

			return newPoints;
		}

		/// <summary>
		/// Called when it is time to create a new data point.
		/// </summary>
		/// <returns>A new instance of a data point.</returns>
		protected override object OnAddNew()
		{
			return this[this.Add(new XYZDataPoint())];
		}
	}

	/// <summary>
	/// A data appearance for a data element using multiple dimensional data values.
	/// </summary>
	public class FourDimensionalNumericSeriesDataAppearance : SeriesDataAppearance
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public FourDimensionalNumericSeriesDataAppearance() : this(null)
		{
		}

		/// <summary>
		/// These fields start as empty strings, matching DefaultValue(""). The Gantt, numeric and
		/// time columns below start as null instead.
		/// </summary>
		private string _ValueWColumn = "";
		private string _ValueXColumn = "";
		private string _ValueYColumn = "";
		private string _ValueZColumn = "";

		/// <summary>
		/// Constructor
		/// </summary>
        public FourDimensionalNumericSeriesDataAppearance(IChartComponent chartComponent)
            : base(chartComponent)
		{
		}

		/// <summary>
		/// Optional. Used to specify the numeric data column to use for the W data of a 
		/// 4D chart type.
		/// </summary>
		[DefaultValue("")]
		[Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Infragistics.Win.UltraChart.v20.2.Design, Version=20.2.20202.46, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string ValueWColumn 
		{
			get
			{
				return this._ValueWColumn;
			}
			set
			{
				this._ValueWColumn = value;
			}
		}

		/// <summary>
		/// Returns true if the serializer should serialize the ValueWColumn object.
		/// </summary>
		/// <returns>True if should be serialized; otherwise, false.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeValueWColumn()
		{
			// The property is written only when a column name is set. Null and empty both count as
			// unset.
			return this.ValueWColumn != null && this.ValueWColumn.Length > 0;
		}

		/// <summary>
		/// Resets this property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void ResetValueWColumn()
		{
			// Resetting restores the empty string, matching DefaultValue("").
			this.ValueWColumn = "";
		}

		/// <summary>
		/// Optional. Used to specify the numeric data column to use for the X data of a 
		/// 4D chart type.
		/// </summary>
		[DefaultValue("")]
		[Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Infragistics.Win.UltraChart.v20.2.Design, Version=20.2.20202.46, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string ValueXColumn 
		{
			get
			{
				return this._ValueXColumn;
			}
			set
			{
				this._ValueXColumn = value;
			}
		}

		/// <summary>
		/// Returns true if the serializer should serialize the ValueXColumn object.
		/// </summary>
		/// <returns>True if should be serialized; otherwise, false.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeValueXColumn()
		{
			return this.ValueXColumn != null && this.ValueXColumn.Length > 0;
		}

		/// <summary>
		/// Resets this property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void ResetValueXColumn()
		{
			this.ValueXColumn = "";
		}

		/// <summary>
		/// Optional. Used to specify the numeric data column to use for the Y data of a 
		/// 4D chart type.
		/// </summary>
		[DefaultValue("")]
		[Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Infragistics.Win.UltraChart.v20.2.Design, Version=20.2.20202.46, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string ValueYColumn 
		{
			get
			{
				return this._ValueYColumn;
			}
			set
			{
				this._ValueYColumn = value;
			}
		}

		/// <summary>
		/// Returns true if the serializer should serialize the ValueYColumn object.
		/// </summary>
		/// <returns>True if should be serialized; otherwise, false.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeValueYColumn()
		{
			return this.ValueYColumn != null && this.ValueYColumn.Length > 0;
		}

		/// <summary>
		/// Resets this property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void ResetValueYColumn()
		{
			this.ValueYColumn = "";
		}

		/// <summary>
		/// Optional. Used to specify the numeric data column to use for the Z data of a 
		/// 4D chart type.
		/// </summary>
		[DefaultValue("")]
		[Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Infragistics.Win.UltraChart.v20.2.Design, Version=20.2.20202.46, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string ValueZColumn 
		{
			get
			{
				return this._ValueZColumn;
			}
			set
			{
				this._ValueZColumn = value;
			}
		}

		/// <summary>
		/// Returns true if the serializer should serialize the ValueZColumn object.
		/// </summary>
		/// <returns>True if should be serialized; otherwise, false.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeValueZColumn()
		{
			return this.ValueZColumn != null && this.ValueZColumn.Length > 0;
		}

		/// <summary>
		/// Resets this property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void ResetValueZColumn()
		{
			this.ValueZColumn = "";
		}
		                        

	}

	/// <summary>
	/// A data appearance for a data element using gantt chart data values.
	/// </summary>
	public class GanttSeriesDataAppearance : SeriesDataAppearance
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public GanttSeriesDataAppearance() : this(null)
		{
		}

		private string _StartTimeColumn;
		private string _EndTimeColumn;
		private string _TimeEntryIDColumn;
		private string _LinkToIDColumn;
		private string _PercentCompleteColumn;
		private string _OwnerColumn;

		/// <summary>
		/// Constructor
		/// </summary>
        public GanttSeriesDataAppearance(IChartComponent chartComponent)
            : base(chartComponent)
		{
		}

		/// <summary>
		/// Specifies the starting time column.
		/// </summary>
		[Editor("Infragistics.UltraChart.Resources.Editor.SeriesDateTimeDataColumnEditor, Infragistics.Win.UltraChart.v20.2.Design, Version=20.2.20202.46, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string StartTimeColumn 
		{
			get
			{
				return this._StartTimeColumn;
			}
			set
			{
				this._StartTimeColumn = value;
			}
		}

		/// <summary>
		/// Specifies the ending time column.
		/// </summary>
		[Editor("Infragistics.UltraChart.Resources.Editor.SeriesDateTimeDataColumnEditor, Infragistics.Win.UltraChart.v20.2.Design, Version=20.2.20202.46, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string EndTimeColumn 
		{
			get
			{
				return this._EndTimeColumn;
			}
			set
			{
				this._EndTimeColumn = value;
			}
		}

		/// <summary>
		/// Specifies the time entry id column.
		/// </summary>
		[Editor("Infragistics.UltraChart.Resources.Editor.SeriesInt32DataColumnEditor, Infragistics.Win.UltraChart.v20.2.Design, Version=20.2.20202.46, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string TimeEntryIDColumn 
		{
			get
			{
				return this._TimeEntryIDColumn;
			}
			set
			{
				this._TimeEntryIDColumn = value;
			}
		}

		/// <summary>
		/// Specifies the link to id column.
		/// </summary>
		[Editor("Infragistics.UltraChart.Resources.Editor.SeriesInt32DataColumnEditor, Infragistics.Win.UltraChart.v20.2.Design, Version=20.2.20202.46, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string LinkToIDColumn 
		{
			get
			{
				return this._LinkToIDColumn;
			}
			set
			{
				this._LinkToIDColumn = value;
			}
		}

		/// <summary>
		/// Specifies the percent complete column.
		/// </summary>
		[Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Infragistics.Win.UltraChart.v20.2.Design, Version=20.2.20202.46, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string PercentCompleteColumn 
		{
			get
			{
				return this._PercentCompleteColumn;
			}
			set
			{
				this._PercentCompleteColumn = value;
			}
		}

		/// <summary>
		/// Specifies the owner column.
		/// </summary>
		[Editor("Infragistics.UltraChart.Resources.Editor.SeriesStringDataColumnEditor, Infragistics.Win.UltraChart.v20.2.Design, Version=20.2.20202.46, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string OwnerColumn 
		{
			get
			{
				return this._OwnerColumn;
			}
			set
			{
				this._OwnerColumn = value;
			}
		}
		                        

	}

	/// <summary>
	/// A data appearance for a data element using numeric data values.
	/// </summary>
	public class NumericSeriesDataAppearance : SeriesDataAppearance
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public NumericSeriesDataAppearance() : this(null)
		{
		}

		/// <summary>
		/// This starts as null, matching DefaultValue(null) on ValueColumn.
		/// </summary>
		private string	_ValueColumn;

		/// <summary>
		/// Constructor
		/// </summary>
        public NumericSeriesDataAppearance(IChartComponent chartComponent)
            : base(chartComponent)
		{
		}

		/// <summary>
		/// Specifies which value column to use for bound data elements.
		/// </summary>
		[Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Infragistics.Win.UltraChart.v20.2.Design, Version=20.2.20202.46, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[PersistenceMode(PersistenceMode.Attribute)]
		[NotifyParentProperty(true)]
		[DefaultValue(null)]
		public string ValueColumn
		{
			get
			{
				return this._ValueColumn;
			}
			set
			{
				this._ValueColumn = value;
			}
		}
	}

	/// <summary>
	/// A data appearance for a data element using numeric data values.
	/// </summary>
	public class NumericTimeSeriesDataAppearance : SeriesDataAppearance
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public NumericTimeSeriesDataAppearance() : this(null)
		{
		}

		private string	_ValueColumn;
		private string _TimeValueColumn;

		/// <summary>
		/// Constructor
		/// </summary>
        public NumericTimeSeriesDataAppearance(IChartComponent chartComponent)
            : base(chartComponent)
		{
		}

		/// <summary>
		/// Specifies which value column to use for bound data elements.
		/// </summary>
		[Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Infragistics.Win.UltraChart.v20.2.Design, Version=20.2.20202.46, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string ValueColumn
		{
			get
			{
				return this._ValueColumn;
			}
			set
			{
				this._ValueColumn = value;
			}
		}

		/// <summary>
		/// Specifies which time value column to use for bound data elements.
		/// </summary>
		[Editor("Infragistics.UltraChart.Resources.Editor.SeriesDateTimeDataColumnEditor, Infragistics.Win.UltraChart.v20.2.Design, Version=20.2.20202.46, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string TimeValueColumn
		{
			get
			{
				return this._TimeValueColumn;
			}
			set
			{
				this._TimeValueColumn = value;
			}
		}
	}

	/// <summary>
	/// A base class for objects that physically represent series in the chart.
	/// </summary>
	[Editor("Infragistics.UltraChart.Resources.Editor.DataPointCollectionEditor, Infragistics.Win.UltraChart.v20.2.Design, Version=20.2.20202.46, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
	[TypeConverter(typeof(ChartCollectionObjectConverter))]
	public abstract class SeriesBase : ISeries, ICloneable, IProvideChartComponent
	{
		private string _Key = "";
		private string _Label = "";
		private ArrayList ListChangedDelegates = new ArrayList();
		private DataView ListChangedView;

		#region constructors
		/// <summary>
		/// Creates an instance of the class.
		/// </summary>
		protected SeriesBase() : this(null)
		{
		}

		/// <summary>
		/// Creates an instance of the class.
		/// </summary>
		/// <param name="chartComponent">The parent chart component.</param>
		protected SeriesBase(IChartComponent chartComponent)
		{
			this._ChartComponent = chartComponent;
			// The palette is created with the same component as the series, which may be null for
			// the parameterless constructor.
			this._Palette = new PaintElementCollection(chartComponent);
		}
		#endregion


		#region Member Variables
		private IChartComponent _ChartComponent;
		private PaintElementCollection _Palette;
		private bool _Visible = true;
		#endregion


		#region Implemented Methods

		/// <summary>
		/// Sets the paint elements to a new collection.
		/// </summary>
		/// <param name="pes">The paint elements to set as the new collection.</param>
		protected void SetPEs(PaintElementCollection pes)
		{
			// Unlike the ChartComponent setter, this always overwrites the palette's component
			// with the series' own.
			this._Palette = pes;
			this._Palette.Component = this.ChartComponent;
		}

		/// <summary>
		/// Retrieves or sets the parent chart component.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IChartComponent ChartComponent
		{
			get
			{
				return this._ChartComponent;
			}
            set
            {
                this._ChartComponent = value;

                // The palette is given the component only if it has none, so a component already
                // set on the palette is kept.
                if ( this.PEs.Component == null )
                    this.PEs.Component = value;

                // The points provider receives the component too, when it can take one, so both
                // stay tied to the same chart.
                IProvideChartComponent provider = this.ProvidePoints() as IProvideChartComponent;
                if ( null != provider )
                    provider.ChartComponent = this.ChartComponent;
            }
		}

		/// <summary>
		/// Retrieves or sets a collection of paint elements that may be applied as a palette to apply colors to the series.
		/// </summary>
		[Editor("Infragistics.UltraChart.Resources.Editor.PaintElementCollectionEditor, Infragistics.Win.UltraChart.v20.2.Design, Version=20.2.20202.46, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
        [LocalizedDescription("SR_20053_32")]
		public virtual PaintElementCollection PEs
		{
			get
			{
				return this._Palette;
			}
		} 

		#endregion // Implemented Methods

		/// <summary>
		/// When implemented in a derived class, creates a copy of the current object.
		/// </summary>
		/// <returns>A copy of the current object.</returns>
		protected abstract ISeries OnClone();

		/// <summary>
		/// When overriden in a derived class, returns an object which can provide 
		/// access to the underlying data points for the current series object.
		/// </summary>
		public abstract IProvideDataPoints ProvidePoints();

		/// <summary>
		/// Returns the DataAppearance object if most specific type.
		/// </summary>
		protected abstract SeriesDataAppearance GetDataAppearance();

		#region Implemented Data Annotation

		/// <summary>
		/// Retrieves or sets a value that may be used as a key to access this object in a keyed collection.
		/// </summary>
		[DefaultValue("")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[PersistenceMode(PersistenceMode.Attribute)]
		[NotifyParentProperty(true)]
        [LocalizedDescription("SR_20053_31")]
		public virtual string Key
		{
			get
			{
				return this._Key;
			}
			set
			{
				this._Key	= value;
			}
		}

		/// <summary>
		/// A string representation of this object.
		/// </summary>
		/// <returns>A string representation of this object.</returns>
		public override string ToString()
		{
			// Key is used as the display text, so an unset key shows as an empty string.
			return this.Key;
		}
		#endregion // Implemented Data Annotation


		#region Clone
		
		object ICloneable.Clone()
		{
			// Explicit ICloneable.Clone defers to the derived type's OnClone.
			return this.OnClone();
		}
		#endregion // Clone

		
		/// <summary>
		/// Retrieves or sets the label for a series.
		/// </summary>
		[DefaultValue("")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[PersistenceMode(PersistenceMode.Attribute)]
		[NotifyParentProperty(true)]
		[Localizable(true)]
        [LocalizedDescription("SR_20053_33")]
		public virtual string Label
		{
			get
			{
				return this._Label;
			}
			set
			{
				this._Label = value;
			}
		}

		#region GetPoints

		IProvideDataPoints ISeries.GetPoints()
		{
			// Explicit ISeries.GetPoints returns the same provider as ProvidePoints.
			return this.ProvidePoints();
		} 

		#endregion // GetPoints

		/// <summary>
		/// Initializes data for this series.
		/// </summary>
		protected virtual void InitializeData()
		{
            IProvideDataPoints ipdp = this.ProvidePoints();

			DataPointCollection dpc = ipdp as DataPointCollection;
			// Providers that are not a DataPointCollection have no Remove, so their points are
			// left as they are.
			if (dpc != null)
			{
				for (int i=0; i < ipdp.Count; i++)
				{
					DataPointBase point = ipdp[i] as DataPointBase;
					// Only points flagged DataBound are removed. Points added by hand survive a
					// rebind, so binding again never duplicates bound rows but keeps manual ones.
					if ( point != null && point.DataBound )
					{
						dpc.Remove(point);
						// Stepping the index back keeps the walk aligned after a removal. Without
						// it, the point that shifts into slot i would be skipped. For example,
						// with points [bound, bound, unbound], removing index 0 moves the second
						// bound point to index 0, and i-- makes the loop look at index 0 again.
						i--;
					}
				}
			}
		}

		/// <summary>
		/// Performs data binding operations to bind the object to a data source.
		/// </summary>
		public virtual void DataBind()
		{
			// Bound points are cleared before the handler is hooked again, so each DataBind starts
			// from only the manual points.
			this.InitializeData();

			//This clean up is necessary, because when we set DataSource,
			//we hook up to the ListChanged of the Dataview. When it gets clear out
			//the DataView.ListMananger.CurrentCountChanged.ctor (when it does not get
			//released because somebody uses it inside a modal loop Messagebox)
			//we end up with many chart doesn't redraw.
			this.ClearListChangedEventHandlers();
			// Every DataBind clears first and then adds exactly one handler. Repeated binding
			// therefore leaves a single BindingListChanged subscription on the view rather than
			// one per call.
			this.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.BindingListChanged);
		}

		/// <summary>
		/// Retrieves a dataview object if the source is a data table.
		/// </summary>
		/// <returns>The dataview instance associated with the current data source.</returns>
		private DataView GetSourceDataView()
		{
			object rawSource = this.GetDataAppearance().DataSource;
			if (rawSource is DataTable)
			{
				DataTable dt = (DataTable)rawSource;
				// Only a DataTable source yields a view. For other sources, such as a DataView or
				// a list, null is returned and no change tracking is set up.
				return dt.DefaultView;
			}

			return null;
		}

		/// <summary>
		/// Adds or removes a handle for the list changed event.
		/// </summary>
		private event ListChangedEventHandler ListChanged
		{
			add
			{
				// The add accessor subscribes and records the delegate only when the source is a
				// DataTable. With any other source, or none, the handler is silently not attached
				// and nothing is recorded.
				DataView dv = this.GetSourceDataView();
				if (dv != null)
				{
					dv.ListChanged += value;
					this.ListChangedView = dv;
					// The recorded list is what ClearListChangedEventHandlers walks to
					// unsubscribe. A delegate attached to the view without being added here could
					// not be detached by it.
					this.ListChangedDelegates.Add(value);
				}
			}

			remove
			{
				DataView dv = this.GetSourceDataView();
				if (dv != null)
				{
					dv.ListChanged -= value;
					this.ListChangedDelegates.Remove(value);
				}
			}
		}

		/// <summary>
		/// Clears any list changed event handlers from this object.
		/// </summary>
		internal void ClearListChangedEventHandlers()
		{
			// The view the handlers were attached to is used, so they are removed even when
			// DataSource has since changed to another table or a non-table source.
			DataView dv = this.ListChangedView;
			if (dv != null)
			{
				foreach (ListChangedEventHandler handler in this.ListChangedDelegates)
				{
					dv.ListChanged -= handler;
				}
			}
			// The list is emptied even when no view is found, so stale delegates never accumulate
			// here.
			this.ListChangedDelegates.Clear();
			this.ListChangedView = null;
		}

		/// <summary>
		/// Fired when the data changes on the dataview.
		/// </summary>
		/// <param name="sender">Sender of the event.</param>
		/// <param name="e">Listchanged event arguments</param>
		private void BindingListChanged( object sender, ListChangedEventArgs e )
		{
			if ( this.ChartComponent != null )
			{
				// Any change to the bound view, whether an add, delete, edit or reset, invalidates
				// at layer cache level. Nothing is drawn when the series has no chart component
				// yet.
				this.ChartComponent.Invalidate( Shared.Styles.CacheLevel.LayerLevelCache );
			}

		}

        /// <summary>
        /// Sets the noupdate flag on collections inside
        /// </summary>
        /// <param name="noUpdate"></param>
        public virtual void SetNoUpdate(bool noUpdate)
        {
            // The flag is passed on only when the points are a DataPointCollection. Otherwise the
            // call does nothing.
            DataPointCollection dpc = this.ProvidePoints() as DataPointCollection;
            if ( null != dpc )
                dpc.SetNoUpdate(noUpdate);           
        }

		/// <summary>
		/// Controls the visibility of the entire series of elements.
		/// </summary>
		[DefaultValue(true)]
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[PersistenceMode(PersistenceMode.Attribute)]
        [LocalizedDescription("SR_20063_01")]
		public virtual bool Visible
		{
			get
			{
				return this._Visible;
			}
			set
			{
				// The value is stored before invalidating, so the redraw sees the new visibility.
				// It redraws even if the value did not change.
				this._Visible = value;
				this.Invalidate();
			}
		}
		/// <summary>
		/// Invalidates the chart.
		/// </summary>
		protected virtual void Invalidate()
		{
			// A series not yet attached to a chart just records state and draws nothing.
			if ( this.ChartComponent != null )
			{
				this.ChartComponent.Invalidate( Shared.Styles.CacheLevel.LayerLevelCache );
			}
		}

	}

}
