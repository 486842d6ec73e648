// Stand-in for the Windows Script Host COM library (IWshRuntimeLibrary), which is not on this
// machine: only the members frmMain.btnShortcut_Click calls. Save writes a plain-text record of
// the shortcut instead of a Windows .lnk file.
using System;
using System.IO;

namespace IWshRuntimeLibrary
{
    public class WshShell
    {
        public IWshCollection SpecialFolders
        {
            get { return new IWshCollection(); }
        }

        public object CreateShortcut(string PathLink)
        {
            return new IWshShortcut(PathLink);
        }
    }

    public class IWshCollection
    {
        public object Item(ref object Index)
        {
            return Environment.GetFolderPath((Environment.SpecialFolder)Enum.Parse(typeof(Environment.SpecialFolder), (string)Index));
        }
    }

    public class IWshShortcut
    {
        private readonly string fullName;

        public IWshShortcut(string PathLink)
        {
            fullName = PathLink;
        }

        public string Description { get; set; }
        public string TargetPath { get; set; }
        public string Arguments { get; set; }

        public void Save()
        {
            File.WriteAllLines(fullName, new[] { "TargetPath=" + TargetPath, "Arguments=" + Arguments, "Description=" + Description });
        }
    }
}
