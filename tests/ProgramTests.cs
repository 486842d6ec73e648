/*
 * Runs the built program as its own process, each time in a fresh copy of its folder, against the
 * shared served files. One test serves a newer Pversion.txt and expects exit code 1 and the
 * updater's record of the "-auto" argument. The other test lays an older HUDversion.txt and
 * expects the served HUD to be installed.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

namespace TELVEVIK.Tests
{
    /// <summary>The built program run as its own process, in a copy of its folder.</summary>
    public class ProgramTests
    {
        [Fact]
        public void Newer_version_starts_the_updater_and_exits()
        {
            string app = Stand.CopyApp();
            string pversion = Stand.Www + "/updates.example/TELVEVIK/Pversion.txt";
            File.WriteAllText(pversion, "2.03");
            try
            {
                Process program = Stand.Run(app, "-auto");
                Assert.True(program.WaitForExit(60000));
                Assert.Equal(1, program.ExitCode);
            }
            finally
            {
                // Www is shared by every test, so the served version is put back even when an
                // assertion fails.
                File.WriteAllText(pversion, "2.02");
            }

            // The updater writes its file on its own, possibly after the program has exited, so
            // the test waits for it.
            Stand.Pump(() => File.Exists(app + "/PVHUD_Updater.exe.args"));
            Assert.Equal("-auto", File.ReadAllText(app + "/PVHUD_Updater.exe.args"));
        }

        [Fact]
        public void Auto_updates_an_old_hud()
        {
            string app = Stand.CopyApp();
            Directory.CreateDirectory(app + "/custom/pvhud");
            File.WriteAllText(app + "/custom/pvhud/HUDversion.txt", "2.10");

            // The last step, launching the game through steam://, fails under Mono: the HUD is checked instead.
            Process program = Stand.Run(app, "-auto");
            // hudlayout.res marks that the HUD files have been laid down.
            Stand.Pump(() => File.Exists(app + "/custom/pvhud/scripts/hudlayout.res"));
            if (!program.WaitForExit(10000))
            {
                program.Kill();
            }

            Assert.Equal(Stand.Latest, File.ReadAllText(app + "/custom/pvhud/HUDversion.txt"));
        }
    }
}
