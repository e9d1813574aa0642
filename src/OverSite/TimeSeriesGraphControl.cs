/*
 * Draws a strip chart of one timeline's logged events. The x axis is the day and the y axis is the
 * time of day, so each event becomes one or more coloured range bars. RedrawChart is the central
 * path: it works out the period from the day count, start picker and "Now" box, rebuilds the chart
 * area, legend and single series, then splits each overlapping event into per-day bars. The Slider
 * check box switches to zoom and scroll mode; while it is checked, RedrawChart does nothing. The
 * Save button writes the timeline's whole current log as comma-separated rows.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;
using Notifications;
using Text;

namespace OverSite
{
    // Provides a strip chart of the events of the current timeline, and controls for selecting periods.
    public partial class TimeSeriesGraphControl : UserControl
    {
        /// <summary>
        /// The timeline being charted, or null when none is selected. It is also the lock object
        /// held while its log is read for drawing, date ranges and export.
        /// </summary>
        private SiteNode outageItem=null;

        /// <summary>
        /// Cached by ReloadSettings and read when legend items and data point tooltips are built,
        /// so a setting change only shows after the next redraw.
        /// </summary>
        private bool tooltipsOn = true;

        private const string CombinedSeriesName = "CombinedSeries";

        /// <summary>
        /// Set to WhiteSmoke by RebuildChart; repositionGraph uses it as the plot background only
        /// while the "Now" box is checked.
        /// </summary>
        private Color chartAreaBaseColour;

        /// <summary>
        /// Indexed by the numeric value of a ChunkSlot in addLegendItem and addTimeSpan, so every
        /// slot that is drawn must map to an index from 0 to 6.
        /// </summary>
        private Color[] columnColours = new Color[7] {
            Color.Gray,         // undiscovered
            Color.Tan,          // discovered
            Color.DarkGreen,    // started
            Color.LightGreen,   // restored
            Color.Tomato,       // stopped
            Color.CornflowerBlue, // suspended
            Color.Tomato
        }; // unrestored

        // control variables
        private bool _nowBeforeSliderMode = true;
        /// <summary>
        /// Charted day range, inclusive at both ends; updatePeriod recomputes both fields. The
        /// default start of four days back matches the designer's day count of 5 (5 - 1 = 4).
        /// </summary>
        private DateTime _start = DateTime.Now.AddDays(-4).Date;
        private DateTime _end = DateTime.Now;

        /// <summary>
        /// Read when the legend and series are created in RebuildChart, so changing it only takes
        /// effect through RedrawChart.
        /// </summary>
        internal bool LegendVisible = true;

        /// <summary>
        /// Stays false until SyncLegendCheckBox runs; until then ReloadSettings only updates
        /// tooltips and does not redraw.
        /// </summary>
        private bool legendSynced = false;

        /// <summary>
        /// Raised by SyncLegendCheckBox while it sets the check box, so the CheckedChanged handler
        /// does not treat that change as a user toggle.
        /// </summary>
        private EventSuppressor legendEventSuppressor = new EventSuppressor();

        public TimeSeriesGraphControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setting a different timeline unchecks Slider first because RedrawChart returns at once
        /// while Slider is checked. If Slider was already unchecked, no CheckedChanged event fires
        /// and the explicit RedrawChart below does the redraw. Assigning the same instance does
        /// nothing.
        /// </summary>
        internal SiteNode CurrentTimeline
        {
            get
            {
                return outageItem;
            }

            set
            {
                if( outageItem != value )
                {
                    outageItem = value;
                    checkBoxAutoScroll.Checked = false;
                    UpdateInfoLabel();
                    RedrawChart();
                }
            }
        }

        // updates text box display
        internal void UpdateInfoLabel()
        {
            // Empty when no timeline is selected; otherwise shows the name, the separator and the
            // timeline's disruption summary.
            textBoxLocation.Text = outageItem != null
                ? outageItem.Name + StringTable.Separator() + outageItem.DisruptionSummary()
                : string.Empty;
        }

        // initialises chart and areas
        // call before every graph
        internal void RebuildChart()
        {
            // remove previous
            foreach( var old in chartOutageGraph.ChartAreas )
                old.Dispose();
            // The old areas are disposed first and then the collection is emptied, so
            // ChartAreas[0] is always the area created just below.
            chartOutageGraph.ChartAreas.Clear();

            // create new
            chartOutageGraph.ChartAreas.Add( new ChartArea() );

            // basic setup for each, adjust as required
            chartAreaBaseColour = Color.WhiteSmoke;

            // Must run before addTimeSeries, because the series binds to the legend name only if
            // the legend exists.
            updateLayout();

            // tidy main chart
            chartOutageGraph.Series.Clear();
            // Needs the new area to exist, since it sets that area's axis limits from _start and
            // _end.
            setSeriesDefaults();

            // One series holds every bar; each point is coloured on its own by event kind.
            addTimeSeries( StringTable.CombinedSeries() );

            // Applies the width-dependent plot margins to the fresh area.
            redrawOutageReportItem();
        }

        private void TimeSeriesGraphControl_SizeChanged( object sender, EventArgs e )
        {
            // Runs on every resize so the plot margins follow the chart's width.
            redrawOutageReportItem();
        }

        private void redrawOutageReportItem()
        {
            // Resize events can arrive before RebuildChart has created an area.
            if( 0 < chartOutageGraph.ChartAreas.Count )
            {
                // for controlling look
                var area = chartOutageGraph.ChartAreas[0];

                int width = chartOutageGraph.Width;
                int minimumWidth = chartOutageGraph.MinimumSize.Width;

                // With the designer's minimum width of 513, widths below 1026 get a 5% left
                // margin, widths below 1539 get 3.5%, and wider charts get 2%, so the plot fills
                // more of the space as the control widens.
                if( width < 2 * minimumWidth )
                {
                    // narrower
                    area.InnerPlotPosition = new ElementPosition( 5, 0, 94, 93 );
                }
                else
                    if( width < 3 * minimumWidth )
                {
                    // a bit wider
                    area.InnerPlotPosition = new ElementPosition( 3.5f, 0, 96, 93 );
                }
                else
                {
                    // wider
                    area.InnerPlotPosition = new ElementPosition( 2, 0, 99, 93 );
                }
            }

            // Reapplies the series custom property after each resize or rebuild.
            foreach( var item in chartOutageGraph.Series )
                setTimeSeriesDefaults( item );
        }

        // update position and size of legend etc.
        private void updateLayout()
        {
            // The legend is rebuilt from nothing on each call, so its custom items never pile up
            // across redraws.
            chartOutageGraph.Legends.Clear();

            if( LegendVisible )
            {
                // The legend is docked at the top and has a transparent background so it does not
                // cover the plot.
                chartOutageGraph.Legends.Add( new Legend() {
                    Name = StringTable.LegendName(), BackColor = Color.Transparent,
                    Docking=Docking.Top
                } );

                // Legend entries are custom items, not series entries, because the single series
                // is hidden from the legend and one series carries every kind.
                addLegendItem( ChunkSlot.Restored, StringTable.RestoredLegendMessage());
                addLegendItem( ChunkSlot.Stopped, StringTable.StoppedLegendMessage());
                addLegendItem( ChunkSlot.Suspended, StringTable.SuspendedLegendMessage());
                addLegendItem( ChunkSlot.Discovered, StringTable.DiscoveredLegendMessage());
                addLegendItem( ChunkSlot.Undiscovered, StringTable.UndiscoveredLegendMessage());
                addLegendItem( ChunkSlot.Started, StringTable.StartedLegendMessage());
            }
        }

        internal void ReloadSettings()
        {
            // Stores the setting in both the tooltip component and the field, then redraws so
            // legend and point tooltips pick up the new value.
            toolTip.Active = tooltipsOn = AppSettings.Instance.ShowContextHelp;
            if( legendSynced )
                RedrawChart();
        }

        private void addLegendItem( ChunkSlot triggerLevel, string hint )
        {
            // The colour comes from the same table addTimeSpan uses, so each swatch matches the
            // bars of that kind.
            addLegendItem( columnColours[( int ) triggerLevel], ActivityLabels.DisplayString( triggerLevel ), hint );
        }

        private int addLegendItem( Color colour, string description, string hint )
        {
            var collection = chartOutageGraph.Legends[0].CustomItems;
            // Add returns the new item's index, which is used to style that item and is returned
            // to the caller.
            int legendItemId = collection.Add( colour, description );
            collection[legendItemId].BackGradientStyle = GradientStyle.HorizontalCenter;
            collection[legendItemId].ToolTip = tooltipsOn ? hint : string.Empty;

            return legendItemId;
        }

        /// <summary>
        /// Creates a range-bar series that takes DateTime values on both axes. It binds the series
        /// to the legend only when the legend was built, and hides it from the legend itself.
        /// </summary>
        private Series addTimeSeries( string seriesName )
        {
            Series timeSeriesGraph = chartOutageGraph.Series.Add( seriesName );
            timeSeriesGraph.IsVisibleInLegend = false;
            if( LegendVisible )
                timeSeriesGraph.Legend = StringTable.LegendName();

            // set chart type
            timeSeriesGraph.ChartType = SeriesChartType.RangeBar;

            // Each point needs two y values, the start and end time of the bar within its day.
            timeSeriesGraph.YValuesPerPoint = 2;

            setTimeSeriesDefaults( timeSeriesGraph );

            timeSeriesGraph.XValueType = ChartValueType.DateTime;
            timeSeriesGraph.YValueType = ChartValueType.DateTime;
            timeSeriesGraph.Points.Clear();

            return timeSeriesGraph;
        }

        /// <summary>
        /// Places a time of day on StartDate's calendar date so that every bar, whatever day it is
        /// drawn for, falls inside the y axis range of StartDate to the next midnight. For example,
        /// 14:30 with StartDate 3 March becomes 3 March 14:30.
        /// </summary>
        private DateTime ofSameDayAs( TimeSpan todStart )
        {
            return new DateTime( StartDate.Year, StartDate.Month, StartDate.Day, todStart.Hours, todStart.Minutes, todStart.Seconds );
        }

        private void setSeriesDefaults()
        {
            // Does nothing until RebuildChart has added an area.
            if( chartOutageGraph.ChartAreas.Count == 0 )
                return;

            var chartStart = _start.Date;
            var chartEnd = _end.Date;

            var area= chartOutageGraph.ChartAreas[0];

            // spacing for vertical event bars
            area.AxisX.Maximum = chartEnd.Date.AddDays( 1 ).ToOADate();
            // The x axis runs from the day before the start to the day after the end, so the first
            // and last day's bars are not drawn on the edge. For days 10 to 14 the axis spans day
            // 9 to day 15.
            area.AxisX.Minimum = chartStart.Date.AddDays( -1 ).ToOADate();

            // chart start and presentation
            area.AxisY.Minimum = chartStart.Date.ToOADate();
            // The y axis spans exactly one day from StartDate's midnight, the range that
            // ofSameDayAs maps every time of day into.
            area.AxisY.Maximum = chartStart.Date.AddDays( 1 ).ToOADate();
            area.AxisX.IsLabelAutoFit = false;

            // Reads the setting fresh here, so axis tooltips follow the current setting even
            // before ReloadSettings refreshes the field.
            bool tooltipsOn = AppSettings.Instance.ShowContextHelp;

            // y axis
            area.AxisY.LabelStyle.Format = StringTable.FormatTimeSeriesYAxisLabel();
            area.AxisY.ToolTip = tooltipsOn ? StringTable.ToolTipTimeSeriesYAxisLabel() : string.Empty;

            // x axis
            area.AxisX.LabelStyle.Format = StringTable.FormatTimeSeriesXAxisLabel();
            area.AxisX.ToolTip = tooltipsOn ? StringTable.ToolTipTimeSeriesXAxisLabel() : string.Empty;
            area.AxisX.LabelStyle.IsEndLabelVisible = false;

            area.AxisX.IntervalType = DateTimeIntervalType.Days;
            area.AxisX.IntervalOffsetType = DateTimeIntervalType.Days;
            area.AxisX.IntervalAutoMode = IntervalAutoMode.FixedCount;

            area.AxisY.IntervalType = DateTimeIntervalType.Hours;
            area.AxisX.MajorGrid.Interval = 1;
            area.AxisX.MajorGrid.IntervalOffsetType = DateTimeIntervalType.Days;
            area.AxisX.MajorGrid.IntervalType = DateTimeIntervalType.Days;
            area.AxisX.MajorTickMark.IntervalType = DateTimeIntervalType.Days;
            area.AxisX.MajorTickMark.Interval = 1;

            area.AxisX.LabelStyle.IntervalType = DateTimeIntervalType.Days;
            area.AxisX.LabelStyle.IntervalOffsetType = DateTimeIntervalType.Days;
            area.AxisX.LabelStyle.Interval = 1;

            area.AxisX.LabelStyle.Angle = 0;
            // Y label font size is fixed to the x label size so auto-fit does not shrink or grow
            // the time labels.
            area.AxisY.LabelAutoFitMinFontSize = area.AxisY.LabelAutoFitMaxFontSize = ( int ) area.AxisX.LabelStyle.Font.Size;

            area.AxisX.MajorGrid.LineColor = area.AxisY.MajorGrid.LineColor = Color.LightGray;
        }

        /// <summary>
        /// Adds one bar for a single day. It is skipped if the series is missing, the day falls
        /// outside StartDate to EndDate, or the span is empty or reversed, so a span that ends at
        /// exactly midnight adds nothing.
        /// </summary>
        private void addTimeSpan( string seriesName, ChunkSlot eventType, string hint, DateTime day, TimeSpan spanStart, TimeSpan spanStop )
        {
            Series item = chartOutageGraph.Series.FindByName( seriesName );

            if( item != null && day >= StartDate && day <= EndDate && spanStart < spanStop )
            {
                // create a custom record (to help with formatting later)
                var timeSeriesRecord = new EntryTag( eventType, day, spanStart, spanStop );

                DataPointCollection itemPoints = item.Points;

                // The x value is the date only; both y values are placed on StartDate's date
                // through ofSameDayAs.
                int ptId = itemPoints.AddXY(
                    // x value
                    day.Date,
                    // y values
                    ofSameDayAs( spanStart ), ofSameDayAs( spanStop )
                );

                DataPoint ptItem = itemPoints[ptId];

                ptItem.Color = columnColours[( int ) eventType];
                ptItem.BorderColor = Color.Black;
                ptItem.BackGradientStyle = GradientStyle.HorizontalCenter;

                // The tooltip shows the start and end times, then the separator and the hint. It
                // is left empty when tooltips are off.
                string tooltip = DurationFormatter.DisplayString( spanStart ) + StringTable.TimeSpanMidText() + DurationFormatter.DisplayString( spanStop ) + StringTable.Separator() + hint;

                ptItem.ToolTip = tooltipsOn ? tooltip : string.Empty;

                // The tag keeps the kind, day and span that produced the point.
                ptItem.Tag = timeSeriesRecord;
            }
        }

        /// <summary>
        /// Splits an event into one bar per calendar day. For example, an event from day 1 22:00 to
        /// day 3 02:00 has a two-day span: day 1 gets 22:00 to 23:59:59, the loop adds a whole day
        /// 2, and day 3 gets 00:00 to 02:00.
        /// </summary>
        private void addTimeSpans( string seriesName, ChunkSlot eventType, string hint, DateTime startDate, DateTime endDate )
        {
            // format used for daily plot
            var plotDayStart = new TimeSpan( 0, 0, 0 );
            var plotDayEnd = new TimeSpan( 23, 59, 59 );

            var spanD = endDate.Date - startDate.Date;

            // Start and end fall on the same date, so one bar covers the event.
            if( 0 == spanD.TotalDays )
            {
                // event ocurrs within one day, happy days
                addTimeSpan( seriesName, eventType, hint, startDate.Date, startDate.TimeOfDay, endDate.TimeOfDay );
            }
            else
            {
                // event spans many days, add as many full 1-day wide RangeBar's as you need
                addTimeSpan( seriesName, eventType, hint, startDate.Date, startDate.TimeOfDay, plotDayEnd );

                // Only the whole days strictly between the first and last day are added;
                // addTimeSpan uses each one's date for the x value.
                for( int i = 1 ; i < spanD.TotalDays ; ++i )
                    addTimeSpan( seriesName, eventType, hint, startDate.AddDays( i ), plotDayStart, plotDayEnd );

                addTimeSpan( seriesName, eventType, hint, endDate.Date, plotDayStart, endDate.TimeOfDay );
            }
        }

        /// <summary>
        /// Turns cursor selection, zooming and inside-positioned scroll bars on or off for both
        /// axes. Turning them off clears the cursors and redraws at the normal range; turning them
        /// on only recolours the background.
        /// </summary>
        private void setAutoScroll( bool requestedState )
        {
            var area = chartOutageGraph.ChartAreas[0];

            // x move
            area.CursorX.IsUserEnabled = requestedState;
            area.CursorX.IsUserSelectionEnabled = requestedState;
            // An interval of 0 lets the cursor and selection move continuously instead of
            // snapping.
            area.CursorX.Interval = 0;

            area.AxisX.ScaleView.Zoomable = requestedState;

            area.AxisX.ScrollBar.IsPositionedInside = true;
            area.AxisX.ScrollBar.ButtonStyle = ScrollBarButtonStyles.ResetZoom;

            area.AxisX.ScaleView.SmallScrollMinSize = 0;

            // y move
            area.CursorY.IsUserEnabled = requestedState;
            area.CursorY.IsUserSelectionEnabled = requestedState;
            area.CursorY.Interval = 0;

            area.AxisY.ScaleView.Zoomable = requestedState;

            area.AxisY.ScrollBar.IsPositionedInside = true;
            area.AxisY.ScrollBar.ButtonStyle = ScrollBarButtonStyles.ResetZoom;

            area.AxisY.ScaleView.SmallScrollMinSize = 0;

            if( requestedState == false )
            {
                // NaN hides the cursor lines left over from slider use.
                area.CursorX.SetCursorPosition( double.NaN );
                chartOutageGraph.ChartAreas[0].CursorY.SetCursorPosition( double.NaN );

                // heal the range
                RedrawChart();
            }
            else
                repositionGraph();
        }

        private void checkBoxAutoScroll_CheckedChanged( object sender, EventArgs e )
        {
            // By the time this runs, Checked already holds the new state, which RedrawChart relies
            // on to skip drawing in slider mode.
            doAutoScrollSemantics( checkBoxAutoScroll.Checked );
        }

        // control what scroll and end settings are displayed for the selected behaviour
        private void doAutoScrollSemantics( bool sliderMode )
        {
            // Remembers the "Now" state before slider mode clears it, and restores it on leaving.
            // Unchecking "Now" here starts its handler, but that handler's RedrawChart returns
            // early because Slider is already checked.
            if( sliderMode )
            {
                _nowBeforeSliderMode = checkBoxCurrentEnd.Checked;
                checkBoxCurrentEnd.Checked = false;
            }
            else
                checkBoxCurrentEnd.Checked = _nowBeforeSliderMode;

            // While sliding, the day count, "Now" and legend controls are locked so the period
            // cannot change under the zoomed view.
            this.numericUpDownDays.Enabled = this.checkBoxCurrentEnd.Enabled = this.checkBoxShowLegend.Enabled = !sliderMode;

            // The start picker is usable only outside slider mode and when the period does not end
            // today.
            this.dateTimePickerStart.Enabled = !sliderMode && !checkBoxCurrentEnd.Checked;

            setAutoScroll( sliderMode );
        }

        /// <summary>
        /// Both properties drop the time part, so range checks compare calendar dates only.
        /// </summary>
        internal DateTime StartDate
        {
            get
            {
                return _start.Date;
            }
        }

        internal DateTime EndDate
        {
            get
            {
                return _end.Date;
            }
        }

        // true when the entry overlaps the charted period
        private bool periodSelected( ITimedEntry logItem )
        {
            // An entry is kept if it ends on or after the first charted date and starts on or
            // before the last. For example, with days 10 to 14, an entry from day 8 to day 10 is
            // kept and one ending on day 9 is not.
            return logItem.EndTime().Date >= StartDate &&
                logItem.StartTime().Date <= EndDate;
        }

        // limits the selectable start dates to the logged period
        private void updateDateRange()
        {
            // Sets the picker's selectable range: from the first log entry's date, or
            // CurrentLogStart if the log is empty, minus the day count less one and one more day,
            // up to tomorrow. With 5 days and a first entry on day 20, MinDate becomes day 15.
            lock( AppSettings.SyncRoot ) // scope control
            {
                // The span counts both end days, so 5 days reaches 4 days back.
                int numDays = ( int ) numericUpDownDays.Value - 1;

                if( outageItem != null )
                    lock( outageItem )
                    {
                        // set the mindate for the start date scan to be <n> days before the logged events
                        var mindate = outageItem.CurrentLogStart;

                        // The first log entry is taken as the earliest event; its UTC time is used
                        // as it is.
                        if( outageItem.Log != null && outageItem.Log.Count > 0 )
                            mindate = outageItem.Log[0].EventTimeUTC;

                        mindate = mindate.Date.AddDays( -numDays );
                        var maxdate = DateTime.Now;

                        dateTimePickerStart.MinDate = mindate.AddDays( -1 );
                        dateTimePickerStart.MaxDate = maxdate.AddDays( 1 );
                    }
            }
        }

        // constructs the collection from the settings and current disruption log
        internal void RedrawChart()
        {
            // scope control
            if( !checkBoxAutoScroll.Checked )
            {
                // Holds the settings lock and then the timeline lock, the same order
                // saveTimeSeries uses. It updates the picker range and the period first, because
                // RebuildChart sets the axes from _start and _end.
                lock( AppSettings.SyncRoot )
                {
                    this.updateDateRange();

                    SuspendLayout();

                    // Painting and layout are suspended during the rebuild and resumed in reverse
                    // order at the end.
                    DrawingSuspender.Suspend( chartOutageGraph );

                    updatePeriod();

                    RebuildChart();

                    if( outageItem != null )
                        lock( outageItem )
                        {
                            var lastDay = _end.Date;
                            // Bars are clipped at the last second of the final day, or at the
                            // current time if that is earlier, so open events do not run into the
                            // future.
                            var chartEnd = lastDay.AddDays( 1 ).AddSeconds( -1 );

                            if( chartEnd > DateTime.Now )
                                chartEnd = DateTime.Now;

                            // plot all the events that overlap the modelled period
                            foreach( var @event in outageItem.for_period( _start, _end.AddDays( 1 ) ) )
                            {
                                // here, check whether the log start or stop is in
                                if( periodSelected( @event ) )
                                {
                                    // The hint is the kind's display name, followed by the event's
                                    // note on a new line when there is one.
                                    var hint = ActivityLabels.DisplayString( @event.Kind );

                                    if( !string.IsNullOrWhiteSpace( @event.Note ) )
                                    {
                                        AddressMatcher.Scan( @event.Note, 200 );
                                        hint += Environment.NewLine + @event.Note;
                                    }

                                    // The event's end is clipped to chartEnd before it is split
                                    // into per-day bars.
                                    this.addTimeSpans( StringTable.CombinedSeries(), @event.Kind, hint, @event.StartTime(), ( @event.EndTime() < chartEnd ) ? @event.EndTime() : chartEnd );
                                }
                            }
                        }

                    // Sets the plot background to match the current mode.
                    repositionGraph();

                    DrawingSuspender.Resume( chartOutageGraph );
                    ResumeLayout( true );
                    this.Update();
                }
            }
        }

        // updates the chart area
        private void repositionGraph()
        {
            ChartArea chartArea = chartOutageGraph.ChartAreas[0];

            // subjective redraw decision
            bool highlight = checkBoxCurrentEnd.Checked;

            // The background shows the mode: WhiteSmoke when ending now, khaki when sliding,
            // otherwise the system ControlLight colour.
            chartArea.BackColor = highlight ? chartAreaBaseColour :
                ( checkBoxAutoScroll.Checked ? Color.Khaki : SystemColors.ControlLight );
        }

        // controls event drawing
        private void numericUpDownDays_ValueChanged( object sender, EventArgs e )
        {
            // The picker range is updated first, because the new day count moves its minimum date.
            updateDateRange();
            updatePeriod();
            RedrawChart();
        }

        private void dateTimePicker1_ValueChanged( object sender, EventArgs e )
        {
            updatePeriod();
            RedrawChart();
        }

        /// <summary>
        /// Values outside the designer's range of 1 to 10 are rejected by NumericUpDown. A change
        /// fires ValueChanged, which redraws.
        /// </summary>
        internal int DayCount
        {
            get
            {
                return ( int ) numericUpDownDays.Value;
            }

            set
            {
                numericUpDownDays.Value = value;
            }
        }

        // derives the charted period from the day count, the start date and the end mode
        private void updatePeriod()
        {
            // The count includes both end days, so the offset is one less than the count.
            int days = ( int ) numericUpDownDays.Value - 1;

            if( checkBoxCurrentEnd.Checked )
            {
                // In "Now" mode the period ends today and starts the offset number of days
                // earlier; the picker follows it.
                _end = DateTime.Now.Date;
                _start = _end.AddDays( -days );

                // The DateTimePicker rejects a Value below MinDate, so MinDate is lowered to the
                // computed start, and the mismatch is logged when a timeline is selected.
                if( dateTimePickerStart.MinDate > _start )
                {
                    if( outageItem != null )
                        AppSettings.LogLine( string.Format( StringTable.StartBeforeMinDateMessage(), outageItem.Name, _start ) + string.Format( StringTable.PickerRangeMessage(), dateTimePickerStart.MinDate, dateTimePickerStart.MaxDate ) );

                    dateTimePickerStart.MinDate = _start;
                }

                // If this changes the picker's value, its ValueChanged handler runs updatePeriod
                // and RedrawChart again; the repeat computes the same start, so it does not loop.
                dateTimePickerStart.Value = _start;
            }
            else
            {
                // Otherwise the period starts on the picked date and runs forward by the offset.
                _start = dateTimePickerStart.Value.Date;
                _end = _start.AddDays( days );
            }
        }

        private void checkBoxShowLegend_KeyPress( object sender, KeyEventArgs e )
        {
            if( e.KeyCode == Keys.Return || e.KeyCode == Keys.Space )
            {
                e.SuppressKeyPress = true;
                numericUpDownDays_ValueChanged( sender, e );
            }
        }

        // When end-date mode changes, check state to control display and refresh timeseries
        private void checkBoxEnd_CheckedChanged( object sender, EventArgs e )
        {
            // The period is recomputed first, so the "Now" state just set decides whether the
            // start comes from today or from the picker.
            this.updatePeriod();

            bool checkState = checkBoxCurrentEnd.Checked;
            // Choosing "Now" leaves slider mode; this runs the Slider handler, which restores its
            // saved "Now" state and redraws.
            if( checkState )
                checkBoxAutoScroll.Checked = false;

            dateTimePickerStart.Enabled = !checkState;

            // refresh required
            this.RedrawChart();
        }

        private void setTimeSeriesDefaults( Series timeSeriesGraph )
        {
            // The same custom property is set on every series when it is created and after every
            // resize.
            timeSeriesGraph.SetCustomProperty( "PolylinePosition", "UpperLeft" );
        }

        /// <summary>
        /// Sets the check box from LegendVisible without a redraw and allows later settings reloads
        /// to redraw.
        /// </summary>
        internal void SyncLegendCheckBox()
        {
            legendSynced = true;

            legendEventSuppressor.Suppressed = true;

            checkBoxShowLegend.Checked = LegendVisible;

            legendEventSuppressor.Suppressed = false;
        }

        private void checkBoxShowLegend_CheckedChanged( object sender, EventArgs e )
        {
            // Only user changes update LegendVisible; the redraw rebuilds the legend and rebinds
            // the series.
            if( !legendEventSuppressor.Suppressed )
            {
                LegendVisible = checkBoxShowLegend.Checked;
                RedrawChart();
            }
        }

        private void buttonSaveAs_Click( object sender, EventArgs e )
        {
            // With no timeline selected, the click only reports that nothing is selected.
            if( outageItem != null )
            {
                saveFileDialog.Title = StringTable.SaveTimeSeriesDialogTitle() + outageItem.Name + StringTable.SaveTimeSeriesDialogSubtitle();
                saveFileDialog.RestoreDirectory = true;
                saveFileDialog.Filter = StringTable.SaveTimeSeriesDialogTextFileFilter();
                saveFileDialog.FileName = StringTable.SaveTimeSeriesDialogDefaultFilename();
                saveFileDialog.DefaultExt = StringTable.SaveTimeSeriesDialogDefaultExtension();
                saveFileDialog.AddExtension = true;
                saveFileDialog.ValidateNames = true;

                if( saveFileDialog.ShowDialog() == DialogResult.OK )
                {
                    // The chosen name is trimmed before use; an existing file is overwritten, not
                    // appended to.
                    string path = saveFileDialog.FileName.Trim();

                    // The busy indicator is stopped on both paths: in the catch block on failure,
                    // or after collection on success.
                    BusyIndicator progressMessage = new BusyIndicator( FindForm(), false );

                    bool ok = false;

                    try
                    {
                        // UTF-8 output with a 64 KiB buffer; the writer is flushed and closed
                        // before success is recorded.
                        using( StreamWriter destination = new StreamWriter( path, false, System.Text.Encoding.UTF8, 0x10000 ) )
                        {
                            saveTimeSeries( destination );
                        }

                        ok = true;
                    }
                    catch( Exception ex )
                    {
                        // On failure the path and exception message are logged and shown, and no
                        // success message follows because ok stays false.
                        progressMessage.Stop();

                        var status = StringTable.SaveTimeSeriesDialogErrorMessage2() + path + StringTable.CachedString100() + Environment.NewLine + StringTable.SaveTimeSeriesExceptionReason() + ex.Message + StringTable.CachedString100();

                        AppSettings.LogLine(status);

                        Dialogs.ShowMessage( this, status, null, StringTable.CachedString10(), false );
                    }

                    // else it may die on large reporting periods
                    GC.Collect();

                    // Success is reported only after the writer is closed without error.
                    if( ok )
                    {
                        progressMessage.Stop();

                        var status = StringTable.FileExportStarting() + outageItem.Name + StringTable.FileExportSaveAs() + path + StringTable.CachedString100();

                        AppSettings.LogLine(status);

                        Dialogs.ShowMessage( this, status, null, StringTable.FileExportedTitle(), false, false );
                    }
                }
            }
            else
                AppSettings.ReportNoSelection( false );
        }

        /// <summary>
        /// Writes a title line naming the timeline, a blank line and a heading row, then one row
        /// per entry: start, end, kind and note. Unlike the chart, it covers the timeline's whole
        /// current log up to now, not the charted period.
        /// </summary>
        private void saveTimeSeries( StreamWriter destination )
        {
            // CSV
            destination.WriteLine( StringTable.SaveTimeSeriesHeaderDisruptions() + CurrentTimeline.Name );
            destination.WriteLine(string.Empty);

            // Each of the three commas is passed as a format argument, which sets the column
            // separators in the heading row.
            destination.WriteLine( string.Format( StringTable.SaveTimeSeriesFormatHeadings(), ',', ',', ',' ) );

            // Takes the settings lock, then the timeline lock, the same order as RedrawChart.
            lock( AppSettings.SyncRoot )
            {
                lock( CurrentTimeline )
                {
                    foreach( var action in CurrentTimeline.for_period( CurrentTimeline.CurrentLogStart, DateTime.Now ) )
                    {
                        destination.Write( DateFormatter.DisplayString( action.StartTime() ) );
                        destination.Write( ',' );
                        destination.Write( DateFormatter.DisplayString( action.EndTime() ) );
                        destination.Write( ',' );
                        destination.Write( ActivityLabels.DisplayString( action.Kind ) );
                        destination.Write( ',' );
                        // The comment is wrapped in the same string on both sides, so commas
                        // inside a comment stay in the fourth column; quotes inside it are doubled.
                        destination.WriteLine( StringTable.CachedString313() + action.Note.Replace( "\"", "\"\"" ) + StringTable.CachedString313() );
                    }
                }
            }
        }

        /// <summary>
        /// Attached to each chart point as its Tag. It records the event kind, the day the bar is
        /// drawn on and the bar's start and end times of day.
        /// </summary>
        private class EntryTag
        {
            internal ChunkSlot Kind;
            internal DateTime Start;
            internal TimeSpan From;
            internal TimeSpan To;

            internal EntryTag( ChunkSlot kind, DateTime start, TimeSpan from, TimeSpan to )
            {
                Kind = kind;
                Start = start;
                From = from;
                To = to;
            }
        }
    }

    /// <summary>
    /// Exposes a fixed UTC timestamp and a label from the string table.
    /// </summary>
    public static class Timestamp
    {
        public static DateTime BuildAt
        {
            get
            {
                // Built from a constant tick count, so every call returns the same UTC value.
                return new DateTime(638249997384797307L, DateTimeKind.Utc); //BuildDateAndTimeStamp
            }
        }

        public static string TimeStampedBy
        {
            get
            {
                return StringTable.TimestampedBy();
            }
        }
    }
}
