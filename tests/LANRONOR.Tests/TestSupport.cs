/*
 * Helpers for the xUnit tests of the LANRONOR program. A shared fixture launches a local Python
 * HTTP server and makes it the process-wide default web proxy, so in-process web calls reach it;
 * tests also call it directly to set up and read back state. The App class opens the main window
 * in-process or starts the built program under mono, and reaches private members by reflection.
 * Its other helpers pump window messages, answer dialogs, and set up and restore the trial counter
 * and temporary folders. Parallel runs are switched off because all tests share that proxy, the
 * registry counter and the open forms.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LANRONOR;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LANRONOR.Tests
{
    /// <summary>
    /// Every test class marked with the "app" collection gets the same VendorServer instance,
    /// created before the first of them runs and disposed after the last.
    /// </summary>
    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<VendorServer>
    {
    }

    /// <summary>
    /// Starts stubs/vendor-server.py and makes it the program's HTTP proxy, as run.sh does.
    /// </summary>
    public sealed class VendorServer : IDisposable
    {
        private readonly Process process;
        private readonly int port;

        public VendorServer()
        {
            string script = Path.Combine(Repo, "stubs", "vendor-server.py");
            process = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" 0")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // Blocks until the script prints its first line and takes that line's last
            // space-separated word as the port, so a line ending in "8123" gives 8123.
            port = int.Parse(process.StandardOutput.ReadLine().Split(' ').Last());
            // This sets the default for the whole test process, so requests that use the default
            // proxy go to the local server from here on.
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
        }

        public static string Repo
        {
            get
            {
                DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                // Walks up from the test's base folder to the first folder holding run.sh; if no
                // folder above has one, Parent becomes null and the loop throws.
                while (!File.Exists(Path.Combine(dir.FullName, "run.sh")))
                {
                    dir = dir.Parent;
                }
                return dir.FullName;
            }
        }

        /// <summary>The http_proxy value that points a started program at the stand-in, as run.sh does.</summary>
        public string Proxy => "http://127.0.0.1:" + port;

        /// <summary>A test's own call at the stand-in: /test/paid or /test/expire.</summary>
        public void Mark(string what, string uid, string date = null)
        {
            // Proxy is cleared so this request goes straight to the server and not through the
            // default proxy set in the constructor.
            using (WebClient client = new WebClient { Proxy = null })
            {
                // Mark("paid", "42") posts an empty body to /test/paid?uid=42, with "&date="
                // appended when a date is given; the values are not URL-encoded.
                client.UploadString(Proxy + "/test/" + what + "?uid=" + uid + (date == null ? "" : "&date=" + date), "");
            }
        }

        /// <summary>The login records that the stand-in received.</summary>
        public string Logins()
        {
            // UTF-8 decoding keeps any non-ASCII text in the records intact.
            using (WebClient client = new WebClient { Proxy = null, Encoding = System.Text.Encoding.UTF8 })
            {
                return client.DownloadString(Proxy + "/test/logins");
            }
        }

        public void Dispose()
        {
            process.Kill();
        }
    }

    public static class App
    {
        public static string Dir => AppDomain.CurrentDomain.BaseDirectory;

        public static object Get(object target, string name)
        {
            // Looks only at instance fields, public or not, of the target's runtime type; an
            // unknown name gives a null FieldInfo and a NullReferenceException. Set below follows
            // the same rule.
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
        }

        public static object Call(object target, string name, params object[] args)
        {
            // Passing a Type calls one of its static methods with a null instance; any other
            // target calls a method on that object.
            Type type = target as Type ?? target.GetType();
            MethodInfo method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            try
            {
                return method.Invoke(target is Type ? null : target, args);
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the method's own exception, so tests can assert on its real type and
                // not on the reflection wrapper.
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Opens the main window once its start-up threads (licence and login checks) are done,
        /// then clicks the named mode button.
        /// </summary>
        public static HomeInfo Home(string mode = null)
        {
            HomeInfo home = new HomeInfo();
            // Show runs the form's load handling, which starts the two threads waited on below.
            home.Show();
            Wait((Thread)Get(home, "load_thread"));
            Wait((Thread)Get(home, "load_login"));
            if (mode != null)
            {
                // mode names a button field; that button is passed as the sender, so the shared
                // click handler can tell which mode was chosen.
                Call(home, "upbImage_Click", Get(home, mode), EventArgs.Empty);
            }
            return home;
        }

        /// <summary>Starts the built program as its own process, pointed at the stand-in as run.sh does.</summary>
        public static Process Start(string proxy)
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(Dir, "Compress360.exe") + "\"") { UseShellExecute = false };
            // Setting environment variables needs UseShellExecute false, which is set above.
            start.EnvironmentVariables["http_proxy"] = proxy;
            return Process.Start(start);
        }

        /// <summary>
        /// Clicks the started program's control that stands at the given place in its parent
        /// ("24x24+930+8", as xwininfo gives it) a second after that control shows, so that no
        /// click is lost while the program is still starting or painting it.
        /// </summary>
        public static void ClickWhenShown(string place)
        {
            DateTime end = DateTime.Now.AddSeconds(60);
            while (DateTime.Now < end)
            {
                // Polls the whole window tree every 200 ms for up to 60 seconds. A line counts
                // only when the geometry stands between spaces, and the line's first word is the
                // window id.
                foreach (string line in Output("xwininfo", "-root -tree").Split('\n').Where(l => l.Contains(" " + place + " ")))
                {
                    string window = line.Trim().Split(' ')[0];
                    if (Output("xwininfo", "-id " + window).Contains("IsViewable"))
                    {
                        // Points at 10,10 inside the window, waits one second, then clicks once; a
                        // matching window that is not yet viewable is left for the next poll.
                        Output("xdotool", "mousemove --window " + window + " 10 10 sleep 1 click 1");
                        return;
                    }
                }
                Thread.Sleep(200);
            }
            throw new TimeoutException(place + " did not show");
        }

        private static string Output(string program, string arguments)
        {
            using (Process p = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                // Reading all output before waiting keeps the child from stalling on a full pipe.
                string text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return text;
            }
        }

        public static MouseEventArgs LeftClick(int x = 1, int y = 1)
        {
            return new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
        }

        /// <summary>
        /// Runs the action; every dialog that it opens is recorded ("Type:caption") and answered.
        /// </summary>
        public static List<string> Answering(DialogResult answer, Action action)
        {
            List<string> seen = new List<string>();
            // Forms that were already open are never counted or answered.
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                // A WinForms timer ticks on the UI thread only while messages are pumped, so the
                // action must pump them, as a modal dialog or Wait does.
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !before.Contains(f)).ToList())
                    {
                        seen.Add(form.GetType().Name + ":" + form.Text);
                        // Adding the form to the set makes sure each dialog is recorded and closed
                        // only once.
                        before.Add(form);
                        form.DialogResult = answer;
                        form.Close();
                    }
                };
                timer.Start();
                // The timer is disposed once the action returns, so dialogs opened after that are
                // left alone.
                action();
            }
            return seen;
        }

        /// <summary>Pumps the window messages until the worker thread has ended.</summary>
        public static void Wait(Thread thread)
        {
            DateTime end = DateTime.Now.AddSeconds(60);
            // Returns at once for a null or finished thread, and without error after 60 seconds.
            while (thread != null && thread.IsAlive && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // One more pump handles messages the thread posted just before it ended.
            Application.DoEvents();
        }

        public static int TrialCount
        {
            get { return int.Parse(Common.GetRegistData("Compress360count")); }
            set { Common.WTRegedit("Compress360count", value.ToString()); }
        }

        /// <summary>Runs the test with the trial counter and Configuration.ini put back afterwards.</summary>
        public static void Keeping(Action action)
        {
            string count = Common.GetRegistData("Compress360count");
            string ini = Path.Combine(Dir, "Configuration.ini");
            // Deleting the file first makes the test start without Configuration.ini.
            File.Delete(ini);
            try
            {
                action();
            }
            finally
            {
                // Runs even if the action throws, putting back the saved counter and removing any
                // Configuration.ini the test wrote.
                Common.WTRegedit("Compress360count", count);
                File.Delete(ini);
            }
        }

        /// <summary>A new folder with the named files, each holding its own name.</summary>
        public static string Folder(params string[] files)
        {
            // The "N" format gives 32 hex digits without hyphens, so each call makes a new folder.
            string dir = Path.Combine(Path.GetTempPath(), "c360-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            foreach (string file in files)
            {
                File.WriteAllText(Path.Combine(dir, file), file);
            }
            return dir;
        }

        public static string Unzip(string archive, string password = null)
        {
            string dir = archive + ".out";
            // -y answers yes to extraction prompts such as overwrites, and the password follows -p
            // directly.
            Process p = Process.Start(new ProcessStartInfo("7z", "x -y -o\"" + dir + "\" \"" + archive + "\"" + (password == null ? "" : " -p" + password))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            // A non-zero 7z exit code, such as from a wrong password, fails the calling test.
            Assert.Equal(0, p.ExitCode);
            return dir;
        }
    }
}
