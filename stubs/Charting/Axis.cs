// Stand-in for the charting library System.Windows.Forms.DataVisualization.Charting, used because
// Mono's own assembly throws NotImplementedException. It keeps the chart areas, legends, series and
// points the program makes, and paints range bars as plain rectangles.

using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Axis
    {
        // NaN means not set; the chart paints no bars or labels until both ends are given.
        public double Minimum { get; set; } = double.NaN;

        public double Maximum { get; set; } = double.NaN;

        public bool IsLabelAutoFit { get; set; } = true;

        public string ToolTip { get; set; } = string.Empty;

        public DateTimeIntervalType IntervalType { get; set; }

        public DateTimeIntervalType IntervalOffsetType { get; set; }

        public IntervalAutoMode IntervalAutoMode { get; set; }

        public int LabelAutoFitMinFontSize { get; set; }

        public int LabelAutoFitMaxFontSize { get; set; }

        public LabelStyle LabelStyle { get; } = new LabelStyle();

        public Grid MajorGrid { get; } = new Grid();

        public TickMark MajorTickMark { get; } = new TickMark();

        public AxisScaleView ScaleView { get; } = new AxisScaleView();

        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();

        internal bool HasRange
        {
            get { return this.Maximum > this.Minimum; }
        }

        // Maps an axis value onto a pixel line that starts at start and runs length pixels
        // (negative length runs upwards).
        internal float ToPixel( double value, float start, float length )
        {
            return start + ( float ) ( ( value - this.Minimum ) / ( this.Maximum - this.Minimum ) * length );
        }
    }

    public class LabelStyle
    {
        public string Format { get; set; } = string.Empty;

        public bool IsEndLabelVisible { get; set; } = true;

        public DateTimeIntervalType IntervalType { get; set; }

        public DateTimeIntervalType IntervalOffsetType { get; set; }

        public double Interval { get; set; }

        public int Angle { get; set; }

        public Font Font { get; } = Control.DefaultFont;
    }

    public class Grid
    {
        public double Interval { get; set; }

        public DateTimeIntervalType IntervalType { get; set; }

        public DateTimeIntervalType IntervalOffsetType { get; set; }

        public Color LineColor { get; set; } = Color.Black;
    }

    public class TickMark
    {
        public double Interval { get; set; }

        public DateTimeIntervalType IntervalType { get; set; }
    }

    public class AxisScaleView
    {
        public bool Zoomable { get; set; }

        public double SmallScrollMinSize { get; set; }
    }

    public class AxisScrollBar
    {
        public bool IsPositionedInside { get; set; }

        public ScrollBarButtonStyles ButtonStyle { get; set; }
    }
}
