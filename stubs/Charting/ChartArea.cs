// Stand-in for the charting library System.Windows.Forms.DataVisualization.Charting, used because
// Mono's own assembly throws NotImplementedException. It keeps the chart areas, legends, series and
// points the program makes, and paints range bars as plain rectangles.

using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class ChartArea : IDisposable
    {
        private Color backColor;

        // Set when the area is added to a chart, so a later colour change can repaint it.
        internal Chart Chart;

        public Color BackColor
        {
            get { return this.backColor; }
            set
            {
                this.backColor = value;
                this.Chart?.Invalidate();
            }
        }

        // Percentages of the area; null until set, and the chart then uses its own margins.
        public ElementPosition InnerPlotPosition { get; set; }

        public Axis AxisX { get; } = new Axis();

        public Axis AxisY { get; } = new Axis();

        public Cursor CursorX { get; } = new Cursor();

        public Cursor CursorY { get; } = new Cursor();

        // Holds nothing to release. It stays in its collection, because the caller disposes the
        // areas while enumerating them and clears the collection afterwards.
        public void Dispose()
        {
            this.Chart = null;
        }
    }

    public class ChartAreaCollection : IEnumerable<ChartArea>
    {
        private readonly Chart chart;
        private readonly List<ChartArea> items = new List<ChartArea>();

        internal ChartAreaCollection( Chart chart )
        {
            this.chart = chart;
        }

        public int Count
        {
            get { return this.items.Count; }
        }

        public ChartArea this[int index]
        {
            get { return this.items[index]; }
        }

        public void Add( ChartArea area )
        {
            area.Chart = this.chart;
            this.items.Add( area );
            this.chart.Invalidate();
        }

        public void Clear()
        {
            this.items.Clear();
            this.chart.Invalidate();
        }

        public IEnumerator<ChartArea> GetEnumerator()
        {
            return this.items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }

    public class ElementPosition
    {
        public ElementPosition( float x, float y, float width, float height )
        {
            this.X = x;
            this.Y = y;
            this.Width = width;
            this.Height = height;
        }

        internal float X { get; }

        internal float Y { get; }

        internal float Width { get; }

        internal float Height { get; }
    }

    public class Cursor
    {
        public bool IsUserEnabled { get; set; }

        public bool IsUserSelectionEnabled { get; set; }

        public double Interval { get; set; }

        internal double Position { get; private set; } = double.NaN;

        public void SetCursorPosition( double position )
        {
            this.Position = position;
        }
    }
}
