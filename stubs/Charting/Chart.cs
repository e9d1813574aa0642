// Stand-in for the charting library System.Windows.Forms.DataVisualization.Charting, used because
// Mono's own assembly throws NotImplementedException. It keeps the chart areas, legends, series and
// points the program makes, and paints range bars as plain rectangles.

using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        // Width of a bar as a fraction of one day column.
        private const float BarWidth = 0.8f;

        private const int LegendPadding = 4;
        private const int LegendKeyWidth = 20;
        private const int LegendKeyHeight = 10;
        private const int LegendItemSpacing = 12;

        // Used until InnerPlotPosition is set; leaves room below the plot for the day labels.
        private static readonly ElementPosition defaultInnerPlot = new ElementPosition( 5, 0, 94, 90 );

        public Chart()
        {
            this.ChartAreas = new ChartAreaCollection( this );
            this.Legends = new LegendCollection( this );
            this.Series = new SeriesCollection( this );
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
        }

        public ChartAreaCollection ChartAreas { get; }

        public LegendCollection Legends { get; }

        public SeriesCollection Series { get; }

        /// <summary>
        /// The stub keeps this value but never paints it, unlike the library, which draws the skin
        /// around the chart.
        /// </summary>
        public BorderSkin BorderSkin { get; } = new BorderSkin();

        public Color BorderlineColor { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// This stub paints only the first chart area, and draws every series as range bars from
        /// each point's first two Y values, whatever its ChartType is. The library draws every area
        /// and each chart type.
        /// </summary>
        protected override void OnPaint( PaintEventArgs e )
        {
            Graphics g = e.Graphics;
            Rectangle bounds = this.ClientRectangle;

            g.Clear( this.BackColor );

            // A top-docked legend takes its strip from the top before the plot is laid out.
            int legendHeight = this.paintLegends( g, bounds );

            if( this.ChartAreas.Count > 0 )
                this.paintArea( g, this.ChartAreas[0], new Rectangle( bounds.Left, bounds.Top + legendHeight, bounds.Width, bounds.Height - legendHeight ) );

            base.OnPaint( e );
        }

        // Paints each legend's custom items in a centred row and returns the height used.
        private int paintLegends( Graphics g, Rectangle bounds )
        {
            // The stub lists only a legend's custom items and stacks each legend at the top,
            // whatever its Docking is. The library also lists each series whose IsVisibleInLegend
            // is true, and places the legend by its Docking.
            int top = bounds.Top;
            int height = this.Font.Height + 2 * LegendPadding;

            using( var textBrush = new SolidBrush( this.ForeColor ) )
            {
                for( int i = 0 ; i < this.Legends.Count ; ++i )
                {
                    Legend legend = this.Legends[i];
                    List<LegendItem> items = legend.CustomItems.Items;
                    if( items.Count == 0 )
                        continue;

                    var textWidths = new float[items.Count];
                    float rowWidth = 0;
                    for( int j = 0 ; j < items.Count ; ++j )
                    {
                        textWidths[j] = g.MeasureString( items[j].Name, this.Font ).Width;
                        rowWidth += LegendKeyWidth + LegendPadding + textWidths[j] + LegendItemSpacing;
                    }

                    using( var back = new SolidBrush( legend.BackColor ) )
                        g.FillRectangle( back, bounds.Left, top, bounds.Width, height );

                    float x = bounds.Left + ( bounds.Width - rowWidth ) / 2;
                    for( int j = 0 ; j < items.Count ; ++j )
                    {
                        var key = new RectangleF( x, top + ( height - LegendKeyHeight ) / 2, LegendKeyWidth, LegendKeyHeight );
                        using( var keyBrush = new SolidBrush( items[j].Color ) )
                            g.FillRectangle( keyBrush, key );
                        g.DrawRectangle( Pens.Black, key.X, key.Y, key.Width, key.Height );

                        x += LegendKeyWidth + LegendPadding;
                        g.DrawString( items[j].Name, this.Font, textBrush, x, top + LegendPadding );
                        x += textWidths[j] + LegendItemSpacing;
                    }

                    top += height;
                }
            }

            return top - bounds.Top;
        }

        // Days run left to right along the X axis; the time of day runs up the Y axis.
        private void paintArea( Graphics g, ChartArea area, Rectangle bounds )
        {
            ElementPosition inner = area.InnerPlotPosition ?? defaultInnerPlot;
            var plot = new RectangleF(
                bounds.Left + bounds.Width * inner.X / 100, bounds.Top + bounds.Height * inner.Y / 100,
                bounds.Width * inner.Width / 100, bounds.Height * inner.Height / 100 );

            if( !area.BackColor.IsEmpty )
                using( var back = new SolidBrush( area.BackColor ) )
                    g.FillRectangle( back, plot );
            g.DrawRectangle( Pens.Gray, plot.X, plot.Y, plot.Width, plot.Height );

            Axis axisX = area.AxisX;
            Axis axisY = area.AxisY;
            if( !axisX.HasRange || !axisY.HasRange )
                return;

            float barWidth = BarWidth * plot.Width / ( float ) ( axisX.Maximum - axisX.Minimum );

            g.SetClip( plot );
            foreach( var series in this.Series )
            {
                foreach( var point in series.Points.Items )
                {
                    if( point.YValues.Length < 2 )
                        continue;

                    float centre = axisX.ToPixel( point.XValue, plot.Left, plot.Width );
                    float from = axisY.ToPixel( point.YValues[0], plot.Bottom, -plot.Height );
                    float to = axisY.ToPixel( point.YValues[1], plot.Bottom, -plot.Height );
                    var bar = new RectangleF( centre - barWidth / 2, Math.Min( from, to ), barWidth, Math.Abs( to - from ) );

                    // The stub ignores a point's BackGradientStyle and ToolTip. The library
                    // applies the gradient and shows the tooltip on hover.
                    using( var fill = new SolidBrush( point.Color ) )
                        g.FillRectangle( fill, bar );
                    using( var border = new Pen( point.BorderColor ) )
                        g.DrawRectangle( border, bar.X, bar.Y, bar.Width, bar.Height );
                }
            }
            g.ResetClip();

            // The stub draws only X axis labels, one per whole day, with no Y labels, grid lines,
            // tick marks or cursor. The library draws all of these from the axis settings.
            LabelStyle style = axisX.LabelStyle;
            using( var textBrush = new SolidBrush( this.ForeColor ) )
            {
                for( double day = Math.Ceiling( axisX.Minimum ) ; day <= axisX.Maximum ; ++day )
                {
                    if( !style.IsEndLabelVisible && ( day == axisX.Minimum || day == axisX.Maximum ) )
                        continue;

                    string text = DateTime.FromOADate( day ).ToString( style.Format );
                    SizeF size = g.MeasureString( text, style.Font );
                    g.DrawString( text, style.Font, textBrush, axisX.ToPixel( day, plot.Left, plot.Width ) - size.Width / 2, plot.Bottom + 2 );
                }
            }
        }
    }

    public class BorderSkin
    {
        public Color BackColor { get; set; }

        public Color PageColor { get; set; }

        public BorderSkinStyle SkinStyle { get; set; }
    }
}
