/*
 * Checks the outage chart and the run list behind it. Each test builds a site's log from timed up
 * and down changes relative to today, shows the chart in the main window or in a bare form, and
 * reads the drawn points back as Bar values (day, from, to, colour) to compare with the expected
 * runs. Other tests drive the chart's day count, "now" box, start picker, legend box, slider box
 * and Save button. The message boxes and the save dialog are answered through UserAnswers. The
 * last two tests call for_period on sites built by hand, with no settings loaded, to check how
 * changes form runs and which runs a period keeps.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Alerts.Actions;
using Notifications;
using Xunit;
using Color = System.Drawing.Color;

namespace OverSite.Tests
{
    public class ChartTests
    {
        /// <summary>
        /// Fixed once for the class; every expected day and log time below is an offset from this
        /// local midnight.
        /// </summary>
        private static readonly DateTime Today = DateTime.Today;

        /// <summary>
        /// Up from 6 days ago, before the 5 charted days; down over one midnight and back up at
        /// the next; a short outage yesterday; up since.
        /// </summary>
        private static SiteNode LoadSiteWithOutages()
        {
            // Five changes for the one site. It comes up before the charted days, goes down at
            // 20:00 three days ago, comes back up at midnight two days ago, and is down from 09:00
            // to 10:30 yesterday. The first up is a Started run; each later up after a down is
            // Restored.
            TestSettings.Load(
                "site=Alpha",
                LogLine(Today.AddDays(-6).AddHours(8), true),
                LogLine(Today.AddDays(-3).AddHours(20), false),
                LogLine(Today.AddDays(-2), true),
                LogLine(Today.AddDays(-1).AddHours(9), false),
                LogLine(Today.AddDays(-1).AddHours(10.5), true));
            // Single throws unless the loaded settings hold exactly one site.
            return AppSettings.Sites.Single();
        }

        private static string LogLine(DateTime local, bool up)
        {
            // The local time goes in as UTC in the round-trip "o" form, and the state as bool text
            // ("True"/"False"), so the site reads back the same instants the expected bars use in
            // local time.
            return "log=eventTime=" + local.ToUniversalTime().ToString("o", CultureInfo.InvariantCulture) + "|Available=" + up;
        }

        [Fact]
        public void SelectingASiteChartsOneBarPerDayPartColouredByKind()
        {
            LoadSiteWithOutages();
            // The main window takes the settings path that TestSettings.Load just wrote.
            using (var form = new MainForm(AppSettings.SettingsPath))
            {
                form.Show();
                // Reach.Field fetches the chart control by its field name in the form.
                TimeSeriesGraphControl chart = Reach.Field<TimeSeriesGraphControl>(form, "chartSite");
                List<Bar> bars = Bars(chart);

                // With only one site loaded, the shown window has already selected it for the
                // chart.
                Assert.Same(AppSettings.Sites.Single(), chart.CurrentTimeline);
                // A bar that runs to the end of a day stops at 23:59:59, not at the next midnight.
                TimeSpan endOfDay = new TimeSpan(23, 59, 59);
                // DarkGreen marks a Started run, Tomato a Stopped run and LightGreen a Restored
                // run, matching the kinds the export writes. The first charted day is four days
                // ago, so the run that started six days ago is cut to start there at 00:00.
                Assert.Equal(new[]
                {
                    // The days 6 and 5 ago lie before the charted days.
                    new Bar(Today.AddDays(-4), TimeSpan.Zero, endOfDay, Color.DarkGreen),
                    new Bar(Today.AddDays(-3), TimeSpan.Zero, TimeSpan.FromHours(20), Color.DarkGreen),
                    // Ends at midnight: no empty bar on the next day.
                    new Bar(Today.AddDays(-3), TimeSpan.FromHours(20), endOfDay, Color.Tomato),
                    new Bar(Today.AddDays(-2), TimeSpan.Zero, endOfDay, Color.LightGreen),
                    new Bar(Today.AddDays(-1), TimeSpan.Zero, TimeSpan.FromHours(9), Color.LightGreen),
                    new Bar(Today.AddDays(-1), TimeSpan.FromHours(9), TimeSpan.FromHours(10.5), Color.Tomato),
                    new Bar(Today.AddDays(-1), TimeSpan.FromHours(10.5), endOfDay, Color.LightGreen),
                }, bars.Take(7));
                // Today's bar runs until now.
                Bar today = bars.Last();
                // Eight bars: the seven above plus today's.
                Assert.Equal(8, bars.Count);
                Assert.Equal((Today, TimeSpan.Zero, Color.LightGreen), (today.Day, today.From, today.Color));
                // Today's open run ends at the time of drawing, so its end is allowed to trail the
                // clock by up to ten seconds.
                Assert.InRange(DateTime.Now.TimeOfDay - today.To, TimeSpan.Zero, TimeSpan.FromSeconds(10));
            }
        }

        [Fact]
        public void DayCountNowAndStartDateSetTheChartedDays()
        {
            // This site is Alpha from the loaded settings; ShowChart hosts the chart alone in a
            // plain form.
            SiteNode site = LoadSiteWithOutages();
            using (var form = new Form())
            {
                TimeSeriesGraphControl chart = ShowChart(form, site);

                // Setting the value redraws at once: two days ending today start yesterday, and
                // only those two days get bars.
                Reach.Field<NumericUpDown>(chart, "numericUpDownDays").Value = 2;
                Assert.Equal((Today.AddDays(-1), Today), (chart.StartDate, chart.EndDate));
                Assert.Equal(new[] { Today.AddDays(-1), Today }, Bars(chart).Select(b => b.Day).Distinct());

                // A fixed start runs the same count of days forward from the picked day, and a
                // run that goes on past the last day is cut at its end.
                Reach.Field<CheckBox>(chart, "checkBoxCurrentEnd").Checked = false;
                // With the "now" box off, the picked day starts the chart and the two-day count
                // ends it at two days ago. The Restored run that goes on through yesterday is cut
                // at 23:59:59 of two days ago.
                Reach.Field<DateTimePicker>(chart, "dateTimePickerStart").Value = Today.AddDays(-3);
                Assert.Equal((Today.AddDays(-3), Today.AddDays(-2)), (chart.StartDate, chart.EndDate));
                Assert.Equal(new[]
                {
                    new Bar(Today.AddDays(-3), TimeSpan.Zero, TimeSpan.FromHours(20), Color.DarkGreen),
                    new Bar(Today.AddDays(-3), TimeSpan.FromHours(20), new TimeSpan(23, 59, 59), Color.Tomato),
                    new Bar(Today.AddDays(-2), TimeSpan.Zero, new TimeSpan(23, 59, 59), Color.LightGreen),
                }, Bars(chart));

                // Turning "now" back on moves the end to today and keeps the count of two, so the
                // start goes back to yesterday.
                Reach.Field<CheckBox>(chart, "checkBoxCurrentEnd").Checked = true;
                Assert.Equal((Today.AddDays(-1), Today), (chart.StartDate, chart.EndDate));
                Assert.Equal(Today, Bars(chart).Last().Day);
            }
        }

        [Fact]
        public void ShowLegendHidesAndShowsTheLegend()
        {
            SiteNode site = LoadSiteWithOutages();
            using (var form = new Form())
            {
                TimeSeriesGraphControl chart = ShowChart(form, site);
                // The legend lives on the inner Chart, not on the control.
                Chart graph = Reach.Field<Chart>(chart, "chartOutageGraph");
                CheckBox showLegend = Reach.Field<CheckBox>(chart, "checkBoxShowLegend");

                showLegend.Checked = false;
                // Hiding the legend removes it from the chart's collection but leaves all eight
                // bars drawn.
                Assert.Equal(0, graph.Legends.Count);
                Assert.Equal(8, Bars(chart).Count);

                showLegend.Checked = true;
                Assert.Equal(1, graph.Legends.Count);
                // The legend's custom items must include at least the three run colours; other
                // items may also be present.
                Assert.Superset(new HashSet<Color> { Color.DarkGreen, Color.Tomato, Color.LightGreen }, new HashSet<Color>(graph.Legends[0].CustomItems.Items.Select(i => i.Color)));
                Assert.Equal(8, Bars(chart).Count);
            }
        }

        [Fact]
        public void SliderEnablesTheZoomCursorAndLeavingItRedraws()
        {
            SiteNode site = LoadSiteWithOutages();
            using (var form = new Form())
            {
                TimeSeriesGraphControl chart = ShowChart(form, site);
                Chart graph = Reach.Field<Chart>(chart, "chartOutageGraph");
                CheckBox slider = Reach.Field<CheckBox>(chart, "checkBoxAutoScroll");
                CheckBox now = Reach.Field<CheckBox>(chart, "checkBoxCurrentEnd");

                // Turning the slider on lets the user drag a cursor on the X axis and turns the
                // "now" box off; turning it off reverses both.
                slider.Checked = true;
                Assert.True(graph.ChartAreas[0].CursorX.IsUserEnabled);
                Assert.False(now.Checked);
                slider.Checked = false;
                Assert.False(graph.ChartAreas[0].CursorX.IsUserEnabled);
                Assert.True(now.Checked);

                // With a fixed start nothing else redraws on leaving. Meanwhile the site goes
                // down, and a check's redraw keeps the zoomed view.
                now.Checked = false;
                // Here the slider goes on with the "now" box already off, so leaving the slider
                // does not re-tick "now".
                slider.Checked = true;
                // A down change five seconds ago makes today end in a short Stopped run. It is
                // added straight to the log, as local time.
                site.Log.Add(new AvailabilityRecord(DateTime.Now.AddSeconds(-5), false));
                chart.RedrawChart();
                // A redraw while the slider is on keeps the view already drawn, so the new Stopped
                // run is not shown yet.
                Assert.Equal(Color.LightGreen, Bars(chart).Last().Color);
                slider.Checked = false;
                // Leaving the slider redraws from the log, and the new run now shows as the last
                // bar.
                Assert.Equal(Color.Tomato, Bars(chart).Last().Color);
            }
        }

        [Fact]
        public void SaveWritesTheWholeLogAsCsv()
        {
            SiteNode site = LoadSiteWithOutages();
            // A unique temp file name so that runs cannot collide; the file is not removed
            // afterwards.
            string path = Path.Combine(Path.GetTempPath(), "oversite-tests-" + Guid.NewGuid().ToString("N") + ".csv");
            using (var form = new Form())
            {
                TimeSeriesGraphControl chart = ShowChart(form, site);
                // Only today is charted; the export is not limited to it.
                Reach.Field<NumericUpDown>(chart, "numericUpDownDays").Value = 1;
                // Set from the confirmation box's text once the save has run.
                string saved = null;
                // Answers left over when a window fails to show must not take another test's.
                bool clicked = false;
                // Mono's save dialog is a form of its own: the file name is typed in and Save clicked.
                UserAnswers.Answer(f => !clicked && f.GetType().Name == "DialogForm", f =>
                {
                    // Registered only once the dialog is answered, so this handler is waiting only
                    // for the box that follows the save.
                    UserAnswers.Answer(m => !clicked && m.GetType().Name == "MessageBoxForm", m =>
                    {
                        // The box's text is read from its msgbox_text field, and OK closes it.
                        saved = Reach.Field<string>(m, "msgbox_text");
                        m.DialogResult = DialogResult.OK;
                    });
                    // The file name box is the only control of exactly type ComboBox in DropDown
                    // style. Setting its text and then clicking the dialog's accept button saves
                    // to that path.
                    f.Controls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                    ((Button) f.AcceptButton).PerformClick();
                });

                // Taken before the click, so it bounds from below the end time of the still-open
                // last run.
                DateTime saveTime = DateTime.Now;
                Reach.Field<Button>(chart, "buttonSaveAs").PerformClick();
                // Set only after the click returns, so any handler left unanswered cannot match a
                // window of a later test.
                clicked = true;

                // The confirmation names the path that was written.
                Assert.Contains(path, saved);
                // After the name, a blank line and the headings: one row per run.
                string[][] rows = File.ReadAllLines(path).Skip(3).Select(l => l.Split(',')).ToArray();
                // The first runs go back to the change six days ago, far before the one charted
                // day. Each row's first three columns are start, end and the kind's display label.
                Assert.Equal(new[]
                {
                    Row(Today.AddDays(-6).AddHours(8), Today.AddDays(-3).AddHours(20), ChunkSlot.Started),
                    Row(Today.AddDays(-3).AddHours(20), Today.AddDays(-2), ChunkSlot.Stopped),
                    Row(Today.AddDays(-2), Today.AddDays(-1).AddHours(9), ChunkSlot.Restored),
                    Row(Today.AddDays(-1).AddHours(9), Today.AddDays(-1).AddHours(10.5), ChunkSlot.Stopped),
                }, rows.Take(4).Select(r => r.Take(3)));
                // Five runs in all: the four closed runs above and the open one.
                Assert.Equal(5, rows.Length);
                // The last run lasts until the export.
                Assert.Equal(Row(Today.AddDays(-1).AddHours(10.5), saveTime, ChunkSlot.Restored).Where((c, i) => i != 1), rows[4].Take(3).Where((c, i) => i != 1));
                // The export keeps whole seconds only, so the lower bound is one second before
                // saveTime to allow for the dropped fraction.
                Assert.InRange(DateTime.ParseExact(rows[4][1], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), saveTime.AddSeconds(-1), DateTime.Now);
                // Every row has four columns, although only the first three are checked by value.
                Assert.All(rows, r => Assert.Equal(4, r.Length));
            }
        }

        [Fact]
        public void SaveWithNoSiteSelectedSaysSo()
        {
            // Settings with no sites, so the window has nothing to select.
            TestSettings.Load();
            using (var form = new MainForm(AppSettings.SettingsPath))
            {
                form.Show();
                TimeSeriesGraphControl chart = Reach.Field<TimeSeriesGraphControl>(form, "chartSite");
                string shown = null;
                bool clicked = false;
                UserAnswers.Answer(m => !clicked && m.GetType().Name == "MessageBoxForm", m =>
                {
                    shown = Reach.Field<string>(m, "msgbox_text");
                    m.DialogResult = DialogResult.OK;
                });

                // With no site selected, Save shows a message instead of the dialog; the handler
                // above answers it.
                Reach.Field<Button>(chart, "buttonSaveAs").PerformClick();
                clicked = true;

                Assert.Null(chart.CurrentTimeline);
                Assert.Equal("No site is selected.", shown);
            }
        }

        [Fact]
        public void RunsOfTheLogAreStartedStoppedOrRestored()
        {
            // A fixed time well away from midnight and from now, so no run here depends on the
            // clock.
            DateTime t = new DateTime(2026, 3, 1, 12, 0, 0);
            // The changes are up, up, down, up, down. The second up repeats the state and joins
            // the first run, giving four runs: t to t+2 Started, t+2 to t+3 Stopped, t+3 to t+4
            // Restored, and an open Stopped run from t+4.
            SiteNode upFirst = Site((t, true), (t.AddHours(1), true), (t.AddHours(2), false), (t.AddHours(3), true), (t.AddHours(4), false));
            SiteNode downFirst = Site((t, false), (t.AddHours(1), true));

            // A repeated state continues its run.
            Assert.Equal(new[] { ChunkSlot.Started, ChunkSlot.Stopped, ChunkSlot.Restored, ChunkSlot.Stopped }, upFirst.for_period(DateTime.MinValue, DateTime.MaxValue).Select(a => a.Kind).ToArray());
            Assert.Equal(new[] { t, t.AddHours(2), t.AddHours(3), t.AddHours(4) }, upFirst.for_period(DateTime.MinValue, DateTime.MaxValue).Select(a => a.StartTime()));
            // Only the first three runs have an end to check; the last one is still open.
            Assert.Equal(new[] { t.AddHours(2), t.AddHours(3), t.AddHours(4) }, upFirst.for_period(DateTime.MinValue, DateTime.MaxValue).Take(3).Select(a => a.EndTime()));
            // A log that begins down has no Started run; the first up after it is Restored.
            Assert.Equal(new[] { ChunkSlot.Stopped, ChunkSlot.Restored }, downFirst.for_period(DateTime.MinValue, DateTime.MaxValue).Select(a => a.Kind).ToArray());
        }

        [Fact]
        public void ForPeriodKeepsOnlyRunsThatOverlapThePeriod()
        {
            DateTime t = new DateTime(2026, 3, 1, 12, 0, 0);
            // Runs: Started from t to t+2, Stopped from t+2 to t+3, and an open Restored run from
            // t+3 on.
            SiteNode site = Site((t, true), (t.AddHours(2), false), (t.AddHours(3), true));

            // Runs that only touch the period at its ends are left out.
            Assert.Equal(new[] { ChunkSlot.Stopped }, site.for_period(t.AddHours(2), t.AddHours(3)).Select(a => a.Kind).ToArray());
            // Widening the period by one second on each side makes it overlap all three runs.
            Assert.Equal(new[] { ChunkSlot.Started, ChunkSlot.Stopped, ChunkSlot.Restored }, site.for_period(t.AddHours(2).AddSeconds(-1), t.AddHours(3).AddSeconds(1)).Select(a => a.Kind).ToArray());
            // The open Restored run reaches the present, so a period from one second ago keeps it
            // and only it.
            Assert.Equal(new[] { ChunkSlot.Restored }, site.for_period(DateTime.Now.AddSeconds(-1), DateTime.MaxValue).Select(a => a.Kind).ToArray());
            // The Started run begins exactly where this period ends, so it only touches it and
            // nothing is kept.
            Assert.Empty(site.for_period(t.AddHours(-1), t));
        }

        private static SiteNode Site(params (DateTime Local, bool Up)[] changes)
        {
            // A site made outside the settings, so these tests do not depend on AppSettings.
            var site = new SiteNode("Beta");
            site.Log.AddRange(changes.Select(c => new AvailabilityRecord(c.Local, c.Up)));
            return site;
        }

        private static string[] Row(DateTime start, DateTime end, ChunkSlot kind)
        {
            // The same whole-second format the export is checked against, with the kind's display
            // label third.
            return new[] { start.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), end.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), ActivityLabels.DisplayString(kind) };
        }

        private static TimeSeriesGraphControl ShowChart(Form form, SiteNode site)
        {
            // Docks a new chart into the given form, which the caller disposes, then selects the
            // site once the form is shown.
            var chart = new TimeSeriesGraphControl() { Dock = DockStyle.Fill };
            form.ClientSize = new System.Drawing.Size(800, 400);
            form.Controls.Add(chart);
            form.Show();
            chart.CurrentTimeline = site;
            return chart;
        }

        /// <summary>
        /// The chart's bars in drawing order: the day, and the times of day each runs from and to.
        /// </summary>
        private static List<Bar> Bars(TimeSeriesGraphControl chart)
        {
            // Points from every series are taken series by series. X is the day as an OLE date;
            // the two Y values are instants whose time of day gives From and To.
            return Reach.Field<Chart>(chart, "chartOutageGraph").Series.SelectMany(s => s.Points.Items)
                .Select(p => new Bar(DateTime.FromOADate(p.XValue), DateTime.FromOADate(p.YValues[0]).TimeOfDay, DateTime.FromOADate(p.YValues[1]).TimeOfDay, p.Color))
                .ToList();
        }

        /// <summary>
        /// A struct, so Assert.Equal compares bars by their four fields through the default value
        /// equality.
        /// </summary>
        private struct Bar
        {
            internal readonly DateTime Day;
            internal readonly TimeSpan From;
            internal readonly TimeSpan To;
            internal readonly Color Color;

            internal Bar(DateTime day, TimeSpan from, TimeSpan to, Color color)
            {
                Day = day;
                From = from;
                To = to;
                Color = color;
            }

            public override string ToString()
            {
                // Gives failed asserts a readable bar, such as a day, its time range and the
                // colour's name.
                return Day.ToString("MM-dd", CultureInfo.InvariantCulture) + " " + From + "-" + To + " " + Color.Name;
            }
        }
    }
}
