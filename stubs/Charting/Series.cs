// Stand-in for the charting library System.Windows.Forms.DataVisualization.Charting, used because
// Mono's own assembly throws NotImplementedException. It keeps the chart areas, legends, series and
// points the program makes, and paints range bars as plain rectangles.

using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Series
    {
        private readonly Dictionary<string, string> customProperties = new Dictionary<string, string>();

        public string Name { get; set; } = string.Empty;

        // The name of the legend the series belongs to.
        public string Legend { get; set; } = string.Empty;

        public bool IsVisibleInLegend { get; set; } = true;

        public SeriesChartType ChartType { get; set; }

        public int YValuesPerPoint { get; set; } = 1;

        public ChartValueType XValueType { get; set; }

        public ChartValueType YValueType { get; set; }

        public DataPointCollection Points { get; } = new DataPointCollection();

        /// <summary>
        /// The stub stores these properties but never reads them, so a setting such as the bar
        /// width has no effect. The library applies them when drawing.
        /// </summary>
        public void SetCustomProperty( string name, string propertyValue )
        {
            this.customProperties[name] = propertyValue;
        }
    }

    public class SeriesCollection : IEnumerable<Series>
    {
        private readonly Chart chart;
        private readonly List<Series> items = new List<Series>();

        internal SeriesCollection( Chart chart )
        {
            this.chart = chart;
        }

        public void Add( Series series )
        {
            this.items.Add( series );
            this.chart.Invalidate();
        }

        public Series Add( string name )
        {
            var series = new Series() { Name = name };
            this.Add( series );
            return series;
        }

        public void Clear()
        {
            this.items.Clear();
            this.chart.Invalidate();
        }

        public Series FindByName( string name )
        {
            return this.items.Find( s => s.Name == name );
        }

        public IEnumerator<Series> GetEnumerator()
        {
            return this.items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }

    public class DataPoint
    {
        internal DataPoint( double xValue, double[] yValues )
        {
            this.XValue = xValue;
            this.YValues = yValues;
        }

        // Dates are held as OLE Automation dates, the unit the axes use.
        internal double XValue { get; }

        /// <summary>
        /// In the stub, XValue and YValues are internal and read-only. The library's DataPoint lets
        /// callers read and set them.
        /// </summary>
        internal double[] YValues { get; }

        public Color Color { get; set; }

        public Color BorderColor { get; set; }

        public GradientStyle BackGradientStyle { get; set; }

        /// <summary>
        /// The stub keeps this value but never shows it, whereas the library shows a point's
        /// tooltip on hover.
        /// </summary>
        public string ToolTip { get; set; } = string.Empty;

        public object Tag { get; set; }
    }

    public class DataPointCollection
    {
        internal readonly List<DataPoint> Items = new List<DataPoint>();

        public DataPoint this[int index]
        {
            get { return this.Items[index]; }
        }

        public int AddXY( object xValue, params object[] yValue )
        {
            var yValues = new double[yValue.Length];
            for( int i = 0 ; i < yValue.Length ; ++i )
                yValues[i] = toDouble( yValue[i] );

            this.Items.Add( new DataPoint( toDouble( xValue ), yValues ) );
            return this.Items.Count - 1;
        }

        public void Clear()
        {
            this.Items.Clear();
        }

        private static double toDouble( object value )
        {
            return value is DateTime date ? date.ToOADate() : Convert.ToDouble( value, CultureInfo.InvariantCulture );
        }
    }
}
