using System;
using System.IO;
using System.Linq;
using Notifications;
using Xunit;

// The program's settings are static, so tests that load them must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OverSite.Tests
{
    /// <summary>
    /// Writes a settings file in a folder of its own and loads it, as the program's start does.
    /// </summary>
    internal static class TestSettings
    {
        internal static string Load(params string[] lines)
        {
            string folder = Path.Combine(Path.GetTempPath(), "oversite-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, "settings.txt");
            File.WriteAllLines(path, lines);
            AppSettings.DownRule = new TransitionRuleSettings();
            AppSettings.UpRule = new TransitionRuleSettings();
            AppSettings.Load(path);
            return path;
        }

        /// <summary>
        /// A pages line: one page per address, ids from 1, text fields in hex as the format keeps
        /// them.
        /// </summary>
        internal static string Pages(params string[] addresses)
        {
            return "pages=" + string.Join("§", addresses.Select((a, i) => "siteSpec=id=" + (i + 1) + "|address=" + KeyValueCodec.ToAsciiHex(a) + "|title=" + KeyValueCodec.ToAsciiHex("Page " + (i + 1))));
        }
    }
}
