/*
 * Tests that load settings through TestSettings.Load, which returns the settings file path, then
 * drive each site's Watcher by calling Check or Record directly and inspect the site's Log, the
 * saved settings and the history log beside them. A LocalSite serves the page that answers, and
 * the Dead address stands for one that does not. Only one test starts a watcher's timer, and it
 * stops the timer after the first check.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Notifications;
using Xunit;

namespace OverSite.Tests
{
    /// <summary>
    /// Site checks and the rules they fire, with the watchers' timers never started: each check
    /// is a direct call.
    /// </summary>
    public class WatcherTests : IDisposable
    {
        private const string Dead = "http://127.0.0.1:1/";

        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own local site, which
        /// Dispose releases afterwards.
        /// </summary>
        private readonly LocalSite web = new LocalSite();

        public void Dispose()
        {
            this.web.Dispose();
        }

        [Fact]
        public void StoppedServerTakesSiteDownAtNextCheckAndArmedRuleFiresOnce()
        {
            // The zero-length downRule fires on any change from up to down. The seeded record says
            // the site has been up for an hour.
            string path = TestSettings.Load("checkInterval=01:00:00", "checkAllowance=00:00:02",
                "downRule=oldStateTime=00:00:00±newStateTime=00:00:00±notifyAction=HistoryLogNotifyAction=enabled=True",
                "site=Alpha", TestSettings.Pages(this.web.Address),
                "log=eventTime=" + KeyValueCodec.ToParseableString(DateTime.UtcNow.AddHours(-1)) + "|Available=True");
            SiteNode site = AppSettings.Sites.Single();

            site.Watcher.Check();
            // The page answers, matching the last logged state, so the log keeps its single record
            // and nothing fires.
            Assert.Single(site.Log);
            Assert.Empty(History(path));

            // Closing the local site early makes the next check find no answer.
            this.web.Dispose();
            site.Watcher.Check();
            Assert.Equal(new[] { true, false }, site.Log.Select(r => r.IsAvailable()));
            // A new state is appended to the in-memory log and also written back to the settings
            // file as a log= line.
            Assert.Contains(File.ReadAllLines(path), line => line.StartsWith("log=") && line.EndsWith("Available=False"));
            Assert.Single(History(path), line => line.Contains("Alpha"));

            // A third check that is still down adds no record and does not fire the rule again.
            site.Watcher.Check();
            Assert.Equal(2, site.Log.Count);
            Assert.Single(History(path));
        }

        [Fact]
        public void StartedWatcherFiresNothingForChangeAlreadyInLog()
        {
            // The log already ends with the up-to-down change, an hour old, so there is nothing
            // new to notify.
            string path = TestSettings.Load("checkInterval=01:00:00", "checkAllowance=00:00:02",
                "downRule=oldStateTime=00:00:00±newStateTime=00:00:00±notifyAction=HistoryLogNotifyAction=enabled=True",
                "site=Alpha", TestSettings.Pages(Dead),
                "log=eventTime=" + KeyValueCodec.ToParseableString(DateTime.UtcNow.AddHours(-2)) + "|Available=True",
                "log=eventTime=" + KeyValueCodec.ToParseableString(DateTime.UtcNow.AddHours(-1)) + "|Available=False");
            Watcher watcher = AppSettings.Sites.Single().Watcher;
            using (ManualResetEventSlim checkedOnce = new ManualResetEventSlim())
            {
                // Stopped on the timer's own thread, so no later rearming races the stop.
                watcher.Checked += (sender, e) => { watcher.Stop(); checkedOnce.Set(); };
                watcher.Start();
                // If no check runs within 30 seconds, the test fails instead of hanging.
                Assert.True(checkedOnce.Wait(TimeSpan.FromSeconds(30)));
            }

            Assert.Equal(2, AppSettings.Sites.Single().Log.Count);
            Assert.Empty(History(path));
        }

        [Fact]
        public void StatusIsSuspendedWhenNoPageIsCheckEnabled()
        {
            // Off has page 1 disabled and page 2 paused, and Empty has no pages. Neither site has
            // a page left to check.
            TestSettings.Load("checkInterval=01:00:00", "checkAllowance=00:00:02",
                "site=Alpha", TestSettings.Pages(this.web.Address),
                "site=Off", TestSettings.Pages(this.web.Address + "1", this.web.Address + "2").Replace("id=1|", "id=1|enabled=False|").Replace("id=2|", "id=2|paused=True|"),
                "site=Empty");

            foreach (SiteNode site in AppSettings.Sites)
            {
                site.Watcher.Check();
            }

            // A suspended site is not down either: its log gets no record.
            Assert.Equal(new[] { "Alpha Awake 1", "Off Suspended 0", "Empty Suspended 0" }, AppSettings.Sites.Select(s => s.Name + " " + s.Watcher.Status + " " + s.Log.Count));
        }

        [Fact]
        public void RuleFiresOnlyOnceNewStateLastedNewStateTimeAfterOldStateLastedOldStateTime()
        {
            // Record takes explicit times, so the rule timing is checked without waiting on a
            // clock.
            DateTime start = new DateTime(2026, 12, 1, 8, 0, 0, DateTimeKind.Utc);
            string upSinceStart = "log=eventTime=" + KeyValueCodec.ToParseableString(start) + "|Available=True";
            string path = TestSettings.Load("checkInterval=01:00:00",
                "downRule=oldStateTime=00:10:00±newStateTime=00:05:00±notifyAction=HistoryLogNotifyAction=enabled=True",
                "site=Long", upSinceStart, "site=Short", upSinceStart);
            Watcher longer = AppSettings.Sites[0].Watcher;
            Watcher shorter = AppSettings.Sites[1].Watcher;

            // Down after exactly OldStateTime up: nothing until the down state has lasted
            // NewStateTime.
            longer.Record(false, start.AddMinutes(10));
            // At 8:14:59 the down state has lasted 4:59, one second short of five minutes.
            longer.Record(false, start.AddMinutes(15).AddSeconds(-1));
            Assert.Empty(History(path));
            // At 8:15 it has lasted exactly five minutes after exactly ten minutes up, so both
            // bounds are inclusive.
            longer.Record(false, start.AddMinutes(15));
            Assert.Single(History(path), line => line.Contains("Long"));

            // Coming back up is the up rule's, which is not armed.
            longer.Record(true, start.AddMinutes(30));
            longer.Record(true, start.AddHours(1));

            // Down after less than OldStateTime up: never.
            shorter.Record(false, start.AddMinutes(10).AddSeconds(-1));
            // Fifty minutes down still fires nothing, because the preceding up state lasted 9:59.
            shorter.Record(false, start.AddHours(1));

            // The only history line is the one written for Long.
            Assert.Single(History(path));
        }

        [Fact]
        public void AtMostPingableLimitOfCheckEnabledPagesAreCheckedAndAnyAnswerIsUp()
        {
            // The first page never answers, the second does.
            string pages = TestSettings.Pages(Dead, this.web.Address);
            // The limit follows the pages after §. Limit 1 tries only the dead page, so First is
            // down. Limit 0 checks both pages. In Skip, page 1 is disabled, so the single allowed
            // page is the answering one.
            TestSettings.Load("checkInterval=01:00:00", "checkAllowance=00:00:02",
                "site=First", pages + "§sitesPingableLimit=1",
                "site=All", pages + "§sitesPingableLimit=0",
                "site=Skip", pages.Replace("id=1|", "id=1|enabled=False|") + "§sitesPingableLimit=1");

            foreach (SiteNode site in AppSettings.Sites)
            {
                site.Watcher.Check();
            }

            Assert.Equal(new[] { "First False", "All True", "Skip True" }, AppSettings.Sites.Select(s => s.Name + " " + s.Log.Single().IsAvailable()));
            // First's second page was never checked, so its Updated time is still the default.
            Assert.Equal(DateTime.MinValue, AppSettings.Sites[0].Pages.Last().Updated);
        }

        /// <summary>
        /// The history log: the file beside the settings file, with extension .log.
        /// </summary>
        private static string[] History(string settingsPath)
        {
            // For example, settings.txt becomes settings.log. When no such file exists, this
            // returns an empty history.
            string log = Path.ChangeExtension(settingsPath, "log");
            return File.Exists(log) ? File.ReadAllLines(log) : new string[0];
        }
    }
}
