using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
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
            return Reload(path);
        }

        /// <summary>
        /// Loads the file afresh, as a restart of the program would.
        /// </summary>
        internal static string Reload(string path)
        {
            AppSettings.DownRule = new TransitionRuleSettings();
            AppSettings.UpRule = new TransitionRuleSettings();
            AppSettings.Sites.Clear();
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

    /// <summary>
    /// Answers a modal window from inside its own message loop, as a user would: the next
    /// visible open form that the test picks is handed to the answer.
    /// </summary>
    internal static class UserAnswers
    {
        internal static void Answer(Func<Form, bool> pick, Action<Form> answer)
        {
            Timer timer = new Timer() { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && pick(f));
                if (form != null)
                {
                    timer.Dispose();
                    answer(form);
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Answers the next message box with the given button.
        /// </summary>
        internal static void MessageBox(DialogResult button)
        {
            Answer(f => f.GetType().Name == "MessageBoxForm", f => f.DialogResult = button);
        }
    }

    /// <summary>
    /// Reaches a window's private parts, as a user's clicks would.
    /// </summary>
    internal static class Reach
    {
        internal static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                {
                    return (T) field.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }
    }

    /// <summary>
    /// The stand-ins in stubs/, found from the test assembly's folder upwards.
    /// </summary>
    internal static class StandIns
    {
        internal static readonly string Root = FindRoot(AppDomain.CurrentDomain.BaseDirectory);

        private static string FindRoot(string folder)
        {
            return Directory.Exists(Path.Combine(folder, "stubs")) ? folder : FindRoot(Path.GetDirectoryName(folder.TrimEnd(Path.DirectorySeparatorChar)));
        }

        /// <summary>
        /// A free port below 10000, the highest an e-mail action accepts.
        /// </summary>
        internal static int FreePort()
        {
            for (int port = 2526; ; port++)
            {
                try
                {
                    TcpListener listener = new TcpListener(IPAddress.Loopback, port);
                    listener.Start();
                    listener.Stop();
                    return port;
                }
                catch (SocketException)
                {
                    // In use; the next one.
                }
            }
        }

        /// <summary>
        /// Sound goes to the ALSA file device of stubs/sound; set before the first sound plays,
        /// since ALSA reads its configuration then.
        /// </summary>
        internal static string UseSoundFile()
        {
            string file = Path.Combine(Path.GetTempPath(), "oversite-tests-sound-" + Guid.NewGuid().ToString("N") + ".raw");
            Environment.SetEnvironmentVariable("ALSA_CONFIG_PATH", Path.Combine(Root, "stubs", "sound", "asoundrc"));
            Environment.SetEnvironmentVariable("OVERSITE_SOUND_FILE", file);
            return file;
        }
    }

    /// <summary>
    /// The SMTP stand-in of stubs/smtp on a port of its own, one file per message received.
    /// </summary>
    internal sealed class SmtpStandIn : IDisposable
    {
        internal readonly int Port = StandIns.FreePort();
        internal readonly string MailDir = Path.Combine(Path.GetTempPath(), "oversite-tests-mail-" + Guid.NewGuid().ToString("N"));
        private readonly string pid;

        internal SmtpStandIn()
        {
            Process start = Process.Start(new ProcessStartInfo("bash", Path.Combine(StandIns.Root, "stubs", "smtp", "start.sh") + " " + this.Port + " " + this.MailDir + " " + this.MailDir + ".pid") { UseShellExecute = false, RedirectStandardOutput = true });
            this.pid = start.StandardOutput.ReadToEnd().Trim();
            start.WaitForExit();
        }

        internal int Received => Directory.GetFiles(this.MailDir, "*.eml").Length;

        public void Dispose()
        {
            Process.Start("kill", this.pid).WaitForExit();
        }
    }

    /// <summary>
    /// A web server on 127.0.0.1 answering every request; stopping it makes its pages go down.
    /// </summary>
    internal sealed class LocalSite : IDisposable
    {
        internal readonly string Address = "http://127.0.0.1:" + StandIns.FreePort() + "/";
        private readonly HttpListener listener = new HttpListener();

        internal LocalSite()
        {
            this.listener.Prefixes.Add(this.Address);
            this.listener.Start();
            // On a pool thread, so the test's own thread, which may hold a window's message
            // loop context, never waits for it.
            Task.Run(this.Serve);
        }

        private async Task Serve()
        {
            try
            {
                while (true)
                {
                    HttpListenerContext context = await this.listener.GetContextAsync();
                    context.Response.Close();
                }
            }
            catch (Exception)
            {
                // Stopped.
            }
        }

        public void Dispose()
        {
            this.listener.Close();
        }
    }
}
