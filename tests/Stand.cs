using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TELVEVIK.Tests
{
    /// <summary>
    /// What the tests stand on: the stand-in server on a copy of stubs/www, reached through
    /// http_proxy, and a copy of the program's folder that this test process takes as its own.
    /// </summary>
    public static class Stand
    {
        static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        static readonly string Temp = Path.Combine(Path.GetTempPath(), "pvhud-tests-" + Guid.NewGuid().ToString("N"));
        public static readonly string Www = Copy(Bin + "/../../../../stubs/www");
        public static readonly string App = CopyApp();
        public static readonly string Folder = App + "/custom/pvhud";
        public const string Latest = "2.14";
        public static readonly Action<Form> Close = f => f.Close();

        [DllImport("__Internal")]
        static extern int mono_runtime_set_main_args(int argc, string[] argv);

        static Stand()
        {
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + Stubs.Server.Start(Www, 0));
            // Under dotnet test this process is the SDK's test host, and Application.StartupPath
            // is the folder of the process's first argument: that is pointed at the copy.
            mono_runtime_set_main_args(1, new[] { App + "/PVHUD.exe" });
        }

        /// <summary>Copies a folder tree into a new temporary folder and returns its path.</summary>
        static string Copy(string from)
        {
            string to = Path.Combine(Temp, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(to);
            foreach (string dir in Directory.GetDirectories(from, "*", SearchOption.AllDirectories))
            {
                Directory.CreateDirectory(to + dir.Substring(from.Length));
            }
            foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                File.Copy(file, to + file.Substring(from.Length));
            }
            return to;
        }

        /// <summary>A new copy of the built program's folder.</summary>
        public static string CopyApp()
        {
            return Copy(Bin.Replace("/tests/bin/", "/src/bin/"));
        }

        /// <summary>Starts the built program in a folder of its own.</summary>
        public static Process Run(string app, string args)
        {
            return Process.Start(new ProcessStartInfo(app + "/PVHUD.exe", args) { UseShellExecute = false });
        }

        /// <summary>Removes what an earlier test installed, lets prepare lay files, then starts the main form.</summary>
        public static frmMain Start(Action prepare = null)
        {
            if (Directory.Exists(App + "/custom"))
            {
                Directory.Delete(App + "/custom", true);
            }
            Directory.CreateDirectory(Folder);
            prepare?.Invoke();
            frmMain main = new frmMain();
            main.Show();
            return main;
        }

        /// <summary>Starts the main form and installs the HUD through its Install button.</summary>
        public static frmMain Installed()
        {
            frmMain main = Start();
            Answer(() => Click(main, "btnInstall"), Close);
            Pump(() => Find<Button>(main, "btnInstall").Text == "Reinstall");
            return main;
        }

        /// <summary>Lets the form's own thread work until done holds.</summary>
        public static void Pump(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs act while a timer answers each modal dialog that it opens, in turn, with answers
        /// (any further dialog is closed); returns the message or title of each dialog answered.
        /// </summary>
        public static List<string> Answer(Action act, params Action<Form>[] answers)
        {
            List<Form> seen = Application.OpenForms.Cast<Form>().ToList();
            List<string> said = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && !seen.Contains(f));
                if (dialog != null)
                {
                    seen.Add(dialog);
                    FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    said.Add(text == null ? dialog.Text : (string)text.GetValue(dialog));
                    (said.Count <= answers.Length ? answers[said.Count - 1] : Close)(dialog);
                }
            };
            timer.Start();
            try
            {
                act();
            }
            finally
            {
                timer.Stop();
            }
            return said;
        }

        /// <summary>Runs act on a thread of its own, since Application.Exit ends the message loop of the thread it is called on.</summary>
        public static void OnOwnThread(Action act)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    act();
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            thread.Start();
            thread.Join();
            Assert.Null(error);
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public static void Click(Control form, string name)
        {
            Find<Button>(form, name).PerformClick();
        }
    }

    /// <summary>Sets the stand up, and closes the forms that a test left open.</summary>
    public abstract class FormTest : IDisposable
    {
        protected FormTest()
        {
            // http_proxy is set before a test can read the web proxy.
            RuntimeHelpers.RunClassConstructor(typeof(Stand).TypeHandle);
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Close();
            }
        }
    }
}
