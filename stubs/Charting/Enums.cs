// Stand-in for the charting library System.Windows.Forms.DataVisualization.Charting, used because
// Mono's own assembly throws NotImplementedException. It keeps the chart areas, legends, series and
// points the program makes, and paints range bars as plain rectangles.

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum BorderSkinStyle
    {
        Emboss
    }

    public enum Docking
    {
        Top
    }

    public enum GradientStyle
    {
        HorizontalCenter
    }

    public enum ChartValueType
    {
        DateTime
    }

    public enum DateTimeIntervalType
    {
        Days,
        Hours
    }

    public enum IntervalAutoMode
    {
        FixedCount
    }

    public enum ScrollBarButtonStyles
    {
        ResetZoom
    }

    public enum SeriesChartType
    {
        RangeBar
    }
}
