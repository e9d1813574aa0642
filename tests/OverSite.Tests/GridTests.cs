/*
 * Tests the main window's site grid. Each test writes settings whose two sites point their pages
 * at a local web server, opens the window and waits for its first checks. It then works the grid
 * by calling its protected mouse and click handlers through reflection and reads back row names,
 * ticks, visibility and formatted cells. The tests cover the tree layout, collapsing a site,
 * header sorting, the enabled and paused ticks and their saving, the status columns, and the
 * enable-all and disable-all buttons.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Notifications;
using Xunit;

namespace OverSite.Tests
{
    /// <summary>
    /// The site grid as the main window joins it: two sites, Alpha and Beta, whose pages a1, a2
    /// and b1, b2 are served by a local web server.
    /// </summary>
    public class GridTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own server, which
        /// Dispose stops.
        /// </summary>
        private readonly LocalSite web = new LocalSite();

        public void Dispose()
        {
            this.web.Dispose();
        }

        [Fact]
        public void SitesAndPagesShowAsTree()
        {
            using (MainForm form = Open(this.Settings(false)))
            {
                DataGridView grid = Grid(form);
                string[] rows = this.Names(grid);

                // Six rows: two sites and their four pages.
                Assert.Equal(6, rows.Length);
                int alpha = Array.IndexOf(rows, "Alpha");
                int beta = Array.IndexOf(rows, "Beta");
                // Each site's pages come straight after it. Their order among themselves is not
                // fixed here, hence the sort.
                Assert.Equal(new[] { "a1", "a2" }, rows.Skip(alpha + 1).Take(2).OrderBy(n => n));
                Assert.Equal(new[] { "b1", "b2" }, rows.Skip(beta + 1).Take(2).OrderBy(n => n));
                Assert.All(grid.Rows.Cast<DataGridViewRow>(), row => Assert.True(row.Visible));
            }
        }

        [Fact]
        public void IconColumnCollapsesAndExpandsSite()
        {
            using (MainForm form = Open(this.Settings(false)))
            {
                DataGridView grid = Grid(form);
                int alpha = this.Row(grid, "Alpha");
                string[] all = this.Names(grid);

                // A content click in another column of the site row leaves its pages shown.
                Raise(grid, "OnCellContentClick", new DataGridViewCellEventArgs(Column(grid, "columnName"), alpha));
                Assert.Equal(all, this.Names(grid, true));

                // A content click in the icon column of a site row hides its pages. The rows
                // remain and are only made invisible, so only the visible-rows listing changes.
                Raise(grid, "OnCellContentClick", new DataGridViewCellEventArgs(Column(grid, "iconsColumn"), alpha));
                Assert.Equal(all.Where(n => n != "a1" && n != "a2"), this.Names(grid, true));

                // A second click on the same cell shows them again.
                Raise(grid, "OnCellContentClick", new DataGridViewCellEventArgs(Column(grid, "iconsColumn"), alpha));
                Assert.Equal(all, this.Names(grid, true));
            }
        }

        [Fact]
        public void HeaderClickSortsAndSecondClickReverses()
        {
            using (MainForm form = Open(this.Settings(false)))
            {
                DataGridView grid = Grid(form);
                int name = Column(grid, "columnName");
                // The current row and Alpha's collapse are set up before sorting, to see that both
                // move with their items.
                grid.CurrentCell = grid.Rows[this.Row(grid, "Beta")].Cells[name];
                Raise(grid, "OnCellContentClick", new DataGridViewCellEventArgs(Column(grid, "iconsColumn"), this.Row(grid, "Alpha")));

                // The first header click sorts ascending by name; pages stay under their own site.
                ClickHeader(grid, name);
                Assert.Equal(new[] { "Alpha", "a1", "a2", "Beta", "b1", "b2" }, this.Names(grid));
                // The current row and the collapsed site follow their items to their new rows.
                Assert.Equal("Beta", this.Names(grid)[grid.CurrentCell.RowIndex]);
                // Alpha's pages are still hidden after the rows moved.
                Assert.Equal(new[] { "Alpha", "Beta", "b1", "b2" }, this.Names(grid, true));

                ClickHeader(grid, name);
                // The second click reverses both orders: the sites among themselves and the pages
                // within each site.
                Assert.Equal(new[] { "Beta", "b2", "b1", "Alpha", "a2", "a1" }, this.Names(grid));
                Assert.Equal("Beta", this.Names(grid)[grid.CurrentCell.RowIndex]);
                Assert.Equal(new[] { "Beta", "b2", "b1", "Alpha" }, this.Names(grid, true));
            }
        }

        [Fact]
        public void UntickedPageAndSiteStayUntickedAfterRestart()
        {
            // Both windows use this path, so the second reads back what the first saved.
            string path = this.Settings(false);
            using (MainForm form = Open(path))
            {
                DataGridView grid = Grid(form);
                // Clicks go through the grid's mouse handlers, the way a user's click on the check
                // box would.
                Click(grid, Column(grid, "columnEnabled"), this.Row(grid, "b2"));
                Click(grid, Column(grid, "columnEnabled"), this.Row(grid, "Alpha"));
            }

            using (MainForm again = Open(path))
            {
                // Unticking Alpha unticked both its pages too; Beta stays ticked because b1 still
                // is.
                Assert.Equal(new[] { "Alpha=False", "Beta=True", "a1=False", "a2=False", "b1=True", "b2=False" }, this.Ticks(Grid(again)));
            }
        }

        [Fact]
        public void SiteTickUnticksAllPagesWhileAnyIsTickedAndTicksAllWhenNone()
        {
            using (MainForm form = Open(this.Settings(false)))
            {
                DataGridView grid = Grid(form);
                int enabled = Column(grid, "columnEnabled");
                // Only b2 is unticked first, so Beta still has one ticked page.
                Click(grid, enabled, this.Row(grid, "b2"));

                // While any page is ticked, clicking the site unticks all of its pages and the
                // site itself.
                Click(grid, enabled, this.Row(grid, "Beta"));
                Assert.Equal(new[] { "Alpha=True", "Beta=False", "a1=True", "a2=True", "b1=False", "b2=False" }, this.Ticks(grid));

                // With none ticked, the same click ticks every page again.
                Click(grid, enabled, this.Row(grid, "Beta"));
                Assert.Equal(new[] { "Alpha=True", "Beta=True", "a1=True", "a2=True", "b1=True", "b2=True" }, this.Ticks(grid));
            }
        }

        [Fact]
        public void PausedShowsInAdvancedModeAndToggles()
        {
            using (MainForm form = Open(this.Settings(false)))
            {
                // In basic mode the grid has exactly one check box column, so Paused is not shown
                // as a check box.
                Assert.Single(Grid(form).Columns.OfType<DataGridViewCheckBoxColumn>());
            }

            using (MainForm form = Open(this.Settings(true)))
            {
                DataGridView grid = Grid(form);
                int paused = Column(grid, "columnPaused");
                Assert.IsType<DataGridViewCheckBoxColumn>(grid.Columns[paused]);
                // The first of Alpha's pages, which is the one listed as a1.
                Page a1 = AppSettings.Sites.Single(s => s.Name == "Alpha").Pages.First();

                // Each click flips both the page's Paused state and the cell's value.
                Click(grid, paused, this.Row(grid, "a1"));
                Assert.True(a1.Paused);
                Assert.Equal(true, grid.Rows[this.Row(grid, "a1")].Cells[paused].Value);

                Click(grid, paused, this.Row(grid, "a1"));
                Assert.False(a1.Paused);
                Assert.Equal(false, grid.Rows[this.Row(grid, "a1")].Cells[paused].Value);
            }
        }

        [Fact]
        public void StatusDurationAndAllowanceShowEachSitesWatcher()
        {
            // Beta has no page to check, so its watcher is Suspended while Alpha's is Awake.
            string path = TestSettings.Load("advancedMode=True", "checkInterval=01:00:00", "checkAllowance=00:00:02",
                "site=Alpha", TestSettings.Pages(this.web.Address + "a1", this.web.Address + "a2"),
                "site=Beta", TestSettings.Pages(this.web.Address + "b1", this.web.Address + "b2").Replace("|title=", "|enabled=False|title="));
            using (MainForm form = Open(path))
            {
                DataGridView grid = Grid(form);
                foreach (SiteNode site in AppSettings.Sites)
                {
                    // One more check per site before the status columns are read.
                    site.Watcher.Check();
                }
                // A known duration set on Alpha's watcher, so its rows show 1.50 s rather than a
                // measured time.
                AppSettings.Sites.Single(s => s.Name == "Alpha").Watcher.Timing.Duration = TimeSpan.FromSeconds(1.5);

                // Each row becomes "name: status, duration, allowance". The ordinal sort puts
                // capitals first, so the sites come before the pages whatever the grid order. Page
                // rows show their site's watcher values.
                string[] shown = this.Names(grid).Select((n, i) => n + ": " + string.Join(", ",
                    new[] { "columnStatus", "columnDuration", "columnAllowance" }.Select(c => grid.Rows[i].Cells[Column(grid, c)].FormattedValue))).OrderBy(s => s, StringComparer.Ordinal).ToArray();
                Assert.Equal(new[]
                {
                    "Alpha: Awake, 1.50 s, 2.00 s",
                    "Beta: Suspended, 0.00 s, 2.00 s",
                    "a1: Awake, 1.50 s, 2.00 s",
                    "a2: Awake, 1.50 s, 2.00 s",
                    "b1: Suspended, 0.00 s, 2.00 s",
                    "b2: Suspended, 0.00 s, 2.00 s",
                }, shown);
            }
        }

        [Fact]
        public void EnableAllAndDisableAllReachEveryPage()
        {
            string path = TestSettings.Load("advancedMode=False", "checkInterval=01:00:00", "checkAllowance=00:00:02",
                "site=Alpha", TestSettings.Pages(this.web.Address + "a1", this.web.Address + "a2"),
                "site=Beta", TestSettings.Pages(this.web.Address + "b1", this.web.Address + "b2").Replace("id=2|", "id=2|enabled=False|"));
            using (MainForm form = Open(path))
            {
                DataGridView grid = Grid(form);

                // Enable All reaches every page, including the one that was off, and every row's
                // tick follows.
                Reach.Field<ToolStripButton>(form, "buttonEnableAll").PerformClick();
                Assert.All(AppSettings.Sites.SelectMany(s => s.Pages), p => Assert.True(p.Enabled));
                Assert.Equal(new[] { "Alpha=True", "Beta=True", "a1=True", "a2=True", "b1=True", "b2=True" }, this.Ticks(grid));

                Reach.Field<ToolStripButton>(form, "buttonDisableAll").PerformClick();
                Assert.All(AppSettings.Sites.SelectMany(s => s.Pages), p => Assert.False(p.Enabled));
                Assert.Equal(new[] { "Alpha=False", "Beta=False", "a1=False", "a2=False", "b1=False", "b2=False" }, this.Ticks(grid));
            }

            // Re-reading the same file after the window closed shows that Disable All was saved.
            TestSettings.Reload(path);
            Assert.All(AppSettings.Sites.SelectMany(s => s.Pages), p => Assert.False(p.Enabled));
        }

        private string Settings(bool advanced)
        {
            // Both sites get two pages each on the local server, with an hour between checks and a
            // two-second allowance.
            return TestSettings.Load("advancedMode=" + advanced, "checkInterval=01:00:00", "checkAllowance=00:00:02",
                "site=Alpha", TestSettings.Pages(this.web.Address + "a1", this.web.Address + "a2"),
                "site=Beta", TestSettings.Pages(this.web.Address + "b1", this.web.Address + "b2"));
        }

        /// <summary>
        /// Shows the main window, then waits for the first check it starts for each site, so that
        /// no check runs beside the test.
        /// </summary>
        private static MainForm Open(string path)
        {
            MainForm form = new MainForm(path);
            form.Show();
            foreach (SiteNode site in AppSettings.Sites)
            {
                // A site with a page that can be checked is waited on until its first log entry;
                // any other site until its watcher reports Suspended.
                bool waitsForLog = site.Pages.Any(p => p.IsCheckEnabled());
                Assert.True(SpinWait.SpinUntil(() =>
                {
                    // The log and status are read under AppSettings.SyncRoot.
                    lock (AppSettings.SyncRoot)
                    {
                        return waitsForLog ? site.Log.Count > 0 : site.Watcher.Status == PowerState.Suspended;
                    }
                }, 10000));
            }
            return form;
        }

        private static DataGridView Grid(MainForm form)
        {
            return Reach.Field<DataGridView>(form, "gridSites");
        }

        private static int Column(DataGridView grid, string field)
        {
            // The grid holds each column's index in an int field named after the column.
            return Reach.Field<int>(grid, field);
        }

        /// <summary>
        /// The Name column of each row: a site's name, or a page's address without the server's.
        /// </summary>
        private string[] Names(DataGridView grid, bool visibleOnly = false)
        {
            int name = Column(grid, "columnName");
            // Page rows hold full addresses; stripping the server part leaves names such as a1.
            // Hidden rows are kept unless visibleOnly is set, so indexes match grid row indexes.
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !visibleOnly || r.Visible).Select(r => ((string) r.Cells[name].Value).Replace(this.web.Address, string.Empty)).ToArray();
        }

        private int Row(DataGridView grid, string name)
        {
            // -1 when no row has that name.
            return Array.IndexOf(this.Names(grid), name);
        }

        /// <summary>
        /// Name=Enabled of every row, as the grid shows it, sorted.
        /// </summary>
        private string[] Ticks(DataGridView grid)
        {
            int enabled = Column(grid, "columnEnabled");
            // Pairs each name with its Enabled cell by row index before sorting, so the result
            // does not depend on the grid's row order.
            return this.Names(grid).Select((n, i) => n + "=" + grid.Rows[i].Cells[enabled].Value).OrderBy(s => s, StringComparer.Ordinal).ToArray();
        }

        /// <summary>
        /// A left click in the middle of the cell, through the grid's own mouse handlers.
        /// </summary>
        private static void Click(DataGridView grid, int column, int row)
        {
            // The cell's rectangle on screen, not cut to its visible part. Its midpoint is where
            // the click lands.
            Rectangle cell = grid.GetCellDisplayRectangle(column, row, false);
            MouseEventArgs mouse = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            // Down, up, then click, in the order a real click raises them, so the grid's handlers
            // see a complete click.
            Raise(grid, "OnMouseDown", mouse);
            Raise(grid, "OnMouseUp", mouse);
            Raise(grid, "OnMouseClick", mouse);
        }

        private static void ClickHeader(DataGridView grid, int column)
        {
            // Row index -1 marks the header; the 5, 5 point lies inside the header cell.
            Raise(grid, "OnColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(column, -1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)));
        }

        private static void Raise(DataGridView grid, string method, EventArgs e)
        {
            try
            {
                // The On* handlers are protected, so they are found by name, as non-public
                // instance methods taking exactly this event-args type.
                typeof(DataGridView).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(grid, new object[] { e });
            }
            catch (TargetInvocationException failure)
            {
                // Invoke wraps any exception the handler throws. The inner one is rethrown with
                // its own stack, so a failure inside the grid shows as itself.
                ExceptionDispatchInfo.Capture(failure.InnerException).Throw();
            }
        }
    }
}
