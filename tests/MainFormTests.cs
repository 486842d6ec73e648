/*
 * xUnit tests that drive the main form the way a user would, then read its labels, button states
 * and the files on disk. Each test starts a fresh form through Stand, which first clears the
 * custom folder under a copied program folder. Requests go through the http_proxy that Stand
 * points at a local server, so the latest version the form shows is Stand.Latest. Stand.Answer's
 * timer answers the modal dialogs a click opens, and the strings it returns are what the form
 * said. Forms that may end their message loop are run under Stand.OnOwnThread.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace TELVEVIK.Tests
{
    /// <summary>
    /// Deriving from FormTest makes Stand's static constructor set http_proxy before any form is
    /// built, and closes forms a test leaves open.
    /// </summary>
    public class MainFormTests : FormTest
    {
        [Fact]
        public void Start_shows_the_installed_and_latest_versions()
        {
            // Only an empty custom folder exists, with no version file, so the installed version
            // reads 0 in red and the buttons that need an installed HUD stay disabled.
            frmMain none = Stand.Start();
            Assert.Equal("0", none.lblYv.Text);
            Assert.Equal(Stand.Latest, none.lblLv.Text);
            Assert.Equal(Color.Red, none.lblYv.ForeColor);
            Assert.Equal("Install", Stand.Find<Button>(none, "btnInstall").Text);
            Assert.False(Stand.Find<Button>(none, "btnUninstall").Enabled);
            Assert.False(Stand.Find<Button>(none, "btnSettings").Enabled);
            none.Close();

            // 2.10 is older than Latest (2.14): still red, but the button offers Update, and
            // remove and settings unlock.
            frmMain old = Stand.Start(() => File.WriteAllText(Stand.Folder + "/HUDversion.txt", "2.10"));
            Assert.Equal("2.10", old.lblYv.Text);
            Assert.Equal(Color.Red, old.lblYv.ForeColor);
            Assert.Equal("Update", Stand.Find<Button>(old, "btnInstall").Text);
            Assert.True(Stand.Find<Button>(old, "btnUninstall").Enabled);
            Assert.True(Stand.Find<Button>(old, "btnSettings").Enabled);
            old.Close();

            // Equal versions take the label out of red and turn the button into Reinstall.
            frmMain same = Stand.Start(() => File.WriteAllText(Stand.Folder + "/HUDversion.txt", Stand.Latest));
            Assert.NotEqual(Color.Red, same.lblYv.ForeColor);
            Assert.Equal("Reinstall", Stand.Find<Button>(same, "btnInstall").Text);
        }

        [Fact]
        public void Install_downloads_and_extracts_the_hud()
        {
            // Installed closes the one dialog Install raises and pumps messages until the button
            // reads Reinstall, so the download and extraction have finished here.
            frmMain main = Stand.Installed();

            Assert.Equal(Stand.Latest, main.lblYv.Text);
            Assert.Equal(Stand.Latest, main.lblLv.Text);
            Assert.Equal(Stand.Latest, File.ReadAllText(Stand.Folder + "/HUDversion.txt"));
            // Two files expected inside the downloaded archive, checked after extraction.
            Assert.True(File.Exists(Stand.Folder + "/resource/ui/MainMenuOverride.res"));
            Assert.True(File.Exists(Stand.Folder + "/scripts/hudlayout.res"));
            Assert.True(Stand.Find<Button>(main, "btnSettings").Enabled);
        }

        [Fact]
        public void Uninstall_removes_the_hud_and_the_next_install_downloads_at_once()
        {
            frmMain main = Stand.Installed();

            // Uninstall must remove both extracted trees, the version record and the cached
            // archive HUDfiles.zip.
            Stand.Click(main, "btnUninstall");
            Assert.False(Directory.Exists(Stand.Folder + "/resource"));
            Assert.False(Directory.Exists(Stand.Folder + "/scripts"));
            Assert.False(File.Exists(Stand.Folder + "/HUDversion.txt"));
            Assert.False(File.Exists(Stand.Folder + "/HUDfiles.zip"));
            Assert.Equal("0", main.lblYv.Text);
            Assert.Equal("Install", Stand.Find<Button>(main, "btnInstall").Text);
            Assert.False(Stand.Find<Button>(main, "btnUninstall").Enabled);

            // A second download in one run is made on the form's own thread, before the click returns.
            Stand.Answer(() => Stand.Click(main, "btnInstall"), Stand.Close);
            // Without a Pump, unlike Installed, this state is read right after the click returns.
            Assert.Equal("Reinstall", Stand.Find<Button>(main, "btnInstall").Text);
            Assert.Equal(Stand.Latest, File.ReadAllText(Stand.Folder + "/HUDversion.txt"));
            Assert.True(File.Exists(Stand.Folder + "/scripts/hudlayout.res"));
        }

        [Fact]
        public void Shortcut_starts_the_program_with_auto()
        {
            // XDG_DESKTOP_DIR is pointed at a folder inside the copy, so the desktop path looked
            // up for the shortcut lands where the test can read it.
            string desktop = Directory.CreateDirectory(Stand.App + "/Desktop").FullName;
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", desktop);
            frmMain main = Stand.Start();

            Stand.Click(main, "btnShortcut");

            // The shortcut is saved as key=value lines of plain text, so each property is checked
            // as a whole line.
            string[] shortcut = File.ReadAllLines(desktop + "/Team Fortress 2.lnk");
            // App + /PVHUD.exe is expected because Stand set the process's first argument to that
            // path.
            Assert.Contains("TargetPath=" + Stand.App + "/PVHUD.exe", shortcut);
            Assert.Contains("Arguments=-auto", shortcut);
        }

        [Fact]
        public void Leftovers_are_cleaned_at_start_and_close()
        {
            // prepare runs after the custom folder is recreated and before the form is built, so
            // these leftovers exist when the form starts.
            frmMain main = Stand.Start(() =>
            {
                // With the zip library gone, the form is expected to fetch it again, byte for byte
                // the server's copy.
                File.Delete(Stand.App + "/ICSharpCode.SharpZipLib.dll");
                File.WriteAllText(Stand.App + "/PVHUD_Updater.exe", "");
                Directory.CreateDirectory(Stand.Folder + "/Custom");
                Directory.CreateDirectory(Stand.App + "/PVHUD");
            });
            Assert.Equal(File.ReadAllBytes(Stand.Www + "/updates.example/TELVEVIK/ICSharpCode.SharpZipLib.dll"), File.ReadAllBytes(Stand.App + "/ICSharpCode.SharpZipLib.dll"));
            Assert.False(File.Exists(Stand.App + "/PVHUD_Updater.exe"));
            Assert.False(Directory.Exists(Stand.Folder + "/Custom"));
            Assert.False(Directory.Exists(Stand.App + "/PVHUD"));
            Assert.True(File.Exists(Stand.Folder + "/Pversion.txt"));

            // page1.txt appears only after start, to show that close removes it anyway.
            File.WriteAllText(Stand.Folder + "/page1.txt", "");
            main.Close();
            Assert.False(File.Exists(Stand.Folder + "/Pversion.txt"));
            Assert.False(File.Exists(Stand.Folder + "/page1.txt"));
        }

        [Fact]
        public void Unreachable_server_is_told_and_the_program_exits()
        {
            // Starting and stopping a listener gives a loopback port nothing listens on, so every
            // request through this proxy is refused.
            TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            closed.Stop();
            // The proxy in use is saved so it can be restored below for the tests that follow.
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("http://" + closed.LocalEndpoint);
            frmMain main = null;
            List<string> said = null;
            // Under Mono an exception in the form's Load reaches Application.ThreadException.
            Exception error = null;
            // Catches any exception that escapes to Application.ThreadException; the last assert
            // shows none did.
            ThreadExceptionEventHandler failed = (s, e) => error = e.Exception;
            Application.ThreadException += failed;
            // The error box is recorded and closed; after that, the form is expected to be
            // disposed.
            Stand.OnOwnThread(() => said = Stand.Answer(() => main = Stand.Start(), Stand.Close));
            Application.ThreadException -= failed;
            WebRequest.DefaultWebProxy = proxy;

            Assert.Equal(new[] { "Could not connect to dropbox server" }, said);
            Assert.True(main.IsDisposed);
            Assert.Null(error);
        }

        [Fact]
        public void Failed_download_installs_nothing_and_unlocks_the_form()
        {
            // The release page's link now names an archive the server lacks, so the download gets
            // a 404.
            string page = Stand.Www + "/hud.example/pvhud_dl.html";
            string text = File.ReadAllText(page);
            File.WriteAllText(page, text.Replace("pvhud.zip", "missing.zip"));
            try
            {
                frmMain main = Stand.Start();
                // Both dialogs are closed as they come; said[1], the second, holds the failure
                // message.
                List<string> said = Stand.Answer(() =>
                {
                    Stand.Click(main, "btnInstall");
                    // The first download runs apart from the click, so messages are pumped until
                    // the form enables itself again.
                    Stand.Pump(() => main.Enabled);
                }, Stand.Close, Stand.Close);

                Assert.Equal("Could not download the hud files", said[1]);
                Assert.Equal("0", main.lblYv.Text);
                Assert.Equal("Install", Stand.Find<Button>(main, "btnInstall").Text);
                Assert.False(File.Exists(Stand.Folder + "/HUDversion.txt"));
            }
            finally
            {
                // Restored in finally, because later tests read the same copied web folder.
                File.WriteAllText(page, text);
            }
        }

        [Fact]
        public void Locked_hud_files_stop_install_and_uninstall()
        {
            string locked = Stand.Folder + "/scripts/locked.res";
            List<string> said = new List<string>();
            try
            {
                // Each phase runs under OnOwnThread, whose assert fails the test if the phase
                // threw.
                Stand.OnOwnThread(() =>
                {
                    frmMain main = Stand.Installed();
                    // spectator.res is listed as kept, so the install must put its edited text
                    // back even though it stops.
                    File.WriteAllText(Stand.Folder + "/Settings.xml", "<PVHUD><Keep><KFile>/resource/ui/spectator.res</KFile></Keep></PVHUD>");
                    File.WriteAllText(Stand.Folder + "/resource/ui/spectator.res", "edited");
                    // An older version makes the click an update.
                    File.WriteAllText(Stand.Folder + "/HUDversion.txt", "2.10");
                    File.WriteAllText(locked, "");
                    // Once locked.res is immutable, deleting the old HUD files fails.
                    Lock(locked, "+i");
                    said.AddRange(Stand.Answer(() => Stand.Click(main, "btnInstall")));
                });
                // The install stops before it extracts or records anything, and puts the kept file back.
                Assert.Equal("2.10", File.ReadAllText(Stand.Folder + "/HUDversion.txt"));
                Assert.False(File.Exists(Stand.Folder + "/resource/ui/Teammenu.res"));
                Assert.Equal("edited", File.ReadAllText(Stand.Folder + "/resource/ui/spectator.res"));

                Stand.OnOwnThread(() =>
                {
                    // The form is built directly, without Stand.Start, so the custom folder and
                    // the locked file stay for the uninstall.
                    frmMain main = new frmMain();
                    main.Show();
                    said.AddRange(Stand.Answer(() => Stand.Click(main, "btnUninstall")));
                });
                Assert.True(File.Exists(Stand.Folder + "/HUDversion.txt"));
                Assert.True(File.Exists(Stand.Folder + "/HUDfiles.zip"));
                // Install and uninstall each report the failure once.
                Assert.Equal(2, said.Count(message => message == "Unable to delete old hud files, try closing TF2 first."));
            }
            finally
            {
                if (File.Exists(locked)) //a failure before the lock is not hidden by a failed unlock
                {
                    Lock(locked, "-i");
                }
            }
        }

        /// <summary>Makes a file one that not even root can delete (+i), or undoes that (-i).</summary>
        static void Lock(string file, string flag)
        {
            // A nonzero exit fails here rather than leaving a file later cleanup cannot delete.
            Process chattr = Process.Start("chattr", flag + " " + file);
            chattr.WaitForExit();
            Assert.Equal(0, chattr.ExitCode);
        }
    }
}
