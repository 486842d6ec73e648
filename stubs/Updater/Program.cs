// Stand-in for the separate updater program (PVHUD_Updater.exe) that frmMain.Pversion downloads
// and starts: it only records the arguments it was started with in PVHUD_Updater.exe.args
// beside itself.
using System.IO;
using System.Reflection;

static class Program
{
    static void Main(string[] args)
    {
        File.WriteAllText(Assembly.GetEntryAssembly().Location + ".args", string.Join(" ", args));
    }
}
