using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Net;
using ICSharpCode.SharpZipLib.Zip;
using IWshRuntimeLibrary; 

namespace TELVEVIK
{
    public partial class frmMain : Form
    {
        System.Net.WebClient client = new System.Net.WebClient();
        String folder = Application.StartupPath + @"\custom\pvhud";
        String hudfolder = Application.StartupPath + @"\custom";
        Thread thrDownload;
        Stream strResponse;
        Stream strLocal;
        HttpWebRequest webRequest;
        HttpWebResponse webResponse;
        private delegate void UpdateProgessCallback(Int64 BytesRead, Int64 TotalBytes);
        static Int32 PercentProgress;
        String starturl, url;
        bool Downloaded = false;

        public frmMain()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Runs on every load before anything else. A title that differs from the published version
        /// replaces this process with the updater, and -auto is passed through.
        /// </summary>
        public void Pversion() //checks first if PVHUDv2 needs to be updated
        {
            try
            {
                client.DownloadFile("http://updates.example/TELVEVIK/Pversion.txt", folder + "/Pversion.txt");
            }
            catch
            {
                MessageBox.Show("Could not connect to dropbox server", "Error");
                // The load handler checks IsDisposed after this call so it can stop.
                Application.Exit();
                return;
            }

            // This is an exact string compare against the form title "PVHUD 2.02". Pversion.txt
            // must hold "2.02" with no trailing newline or spaces, or the updater runs on every
            // start.
            if (this.Text != "PVHUD " + File.ReadAllText(folder + @"/Pversion.txt"))
            {
                client.DownloadFile("http://updates.example/TELVEVIK/PVHUD_Updater.exe", Application.StartupPath + @"/PVHUD_Updater.exe");

                if (Array.IndexOf(Environment.GetCommandLineArgs(), "-auto") != -1)
                {
                    Process.Start(Application.StartupPath + @"/PVHUD_Updater.exe", "-auto");
                }
                else
                {
                    Process.Start(Application.StartupPath + @"/PVHUD_Updater.exe");
                }

                // Environment.Exit ends the process at once instead of closing the form, so this
                // exe is not left running beside the updater it just started.
                Environment.Exit(1);
            }
        }

        /// <summary>
        /// Runs both on load and on closing, so temporary files from this session are cleared on
        /// exit and again on the next start.
        /// </summary>
        public void fileflush()
        {
            if (Directory.Exists(folder) == false) //makes the pvhud directory
            {
                Directory.CreateDirectory(folder);
            }

            if (File.Exists(folder + @"/Pversion.txt") == true) //deletes leftover files from previous install
            {
                File.Delete(folder + @"/Pversion.txt");
            }
            if (File.Exists(folder + @"/page1.txt") == true)
            {
                File.Delete(folder + @"/page1.txt");
            }
            if (Directory.Exists(folder + @"/Custom") == true) //cuts out the auto install stuff
            {
                Directory.Delete(folder + @"/Custom", true);
            }
            if (Directory.Exists(Application.StartupPath + @"/PVHUD") == true) //for some reason, the HUD handler folder "PVHUD" sometimes gets left out after install
            {
                Directory.Delete(Application.StartupPath + @"/PVHUD", true);
            }
            // Install's FastZip needs this library beside the exe.
            if (File.Exists(Application.StartupPath + @"/ICSharpCode.SharpZipLib.dll") == false) //downloads required library
            {
                client.DownloadFile("http://updates.example/TELVEVIK/ICSharpCode.SharpZipLib.dll", Application.StartupPath + @"/ICSharpCode.SharpZipLib.dll");
            }
            try
            {
                // Deleting the updater can fail while it is still running. The error is ignored,
                // and the delete is tried again on the next load or close.
                if (File.Exists(Application.StartupPath + @"/PVHUD_Updater.exe") == true) //the updater cant be deleted right away but needs to be deleted so the process is carried onto next time
                {
                    File.Delete(Application.StartupPath + @"/PVHUD_Updater.exe");
                }
            }
            catch
            {
            }
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            fileflush();
            Pversion();
            if (IsDisposed == true) //the program was told to exit
            {
                return;
            }

            if (File.Exists(folder + @"/HUDversion.txt") == true)
            {
                lblYv.Text = File.ReadAllText(folder + @"/HUDversion.txt");
                btnUninstall.Enabled = true;
                btnSettings.Enabled = true;
            }

            lblLv.Text = HUDversion();
            // The versions are compared as text, not as numbers, so "2.1" and "2.10" count as
            // different.
            if (lblLv.Text != lblYv.Text)
            {
                btnInstall.Text = "Update";
                // "0" is both the designer default and what uninstall writes, and it means no
                // install is recorded.
                if (lblYv.Text == "0")
                {
                    btnInstall.Text = "Install";
                }
                lblYv.ForeColor = Color.Red;
                if (Array.IndexOf(Environment.GetCommandLineArgs(), "-auto") != -1)
                {
                    Updatehud();
                }
            }
            else
            {
                // With -auto and an up-to-date hud, the game starts at once and the form exits
                // without showing.
                if (Array.IndexOf(Environment.GetCommandLineArgs(), "-auto") != -1)
                {
                    Process.Start("steam://rungameid/440");
                    Application.Exit();
                }
            }       
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            fileflush();
        }

        public String HUDversion()
        {
            client.DownloadFile("http://hud.example/pvhud_dl.html", folder + @"/page1.txt"); //download page
            // Worked example: a page holding "PVHUD v2.5, 12 MB" gives "2.5". The offset 7 is the
            // length of "PVHUD v", and the cut stops at the first comma after it. If the page has
            // no comma after that point, Remove throws.
            String latestversion = File.ReadAllText(folder + @"/page1.txt").Remove(0, File.ReadAllText(folder + @"/page1.txt").IndexOf("PVHUD v") + 7); //remove text before the version
            // Deleting the page means Download always fetches a fresh copy.
            File.Delete(folder + @"/page1.txt");
            return latestversion.Remove(latestversion.IndexOf(",")); //remove text after the version
        }

        private void Download() //when called by a thread - uses stream to download
        {
            using (WebClient downloader = new WebClient())
            {
                try
                {
                    if (File.Exists(folder + @"/page1.txt") == false)
                    {
                        client.DownloadFile("http://hud.example/pvhud_dl.html", folder + @"/page1.txt");
                    }
                    starturl = File.ReadAllText(folder + @"/page1.txt").Remove(0, File.ReadAllText(folder + @"/page1.txt").IndexOf("<a href=") + 9);
                    url = starturl.Remove(starturl.IndexOf("'>"));
                    webRequest = (HttpWebRequest)HttpWebRequest.Create(url);
                    if (webRequest.RequestUri.Host == "hud.example") //windows credentials go to the release site only, not to any host its page names
                    {
                        webRequest.Credentials = CredentialCache.DefaultCredentials;
                    }
                    webResponse = (HttpWebResponse)webRequest.GetResponse();
                    // This response is only used for the length and is closed before the body is
                    // read. ContentLength is -1 when the server sends none. Then UpdateProgress
                    // shows nothing and the check at 440 never sees a short file.
                    Int64 fileSize = webResponse.ContentLength;
                    webResponse.Close();
                    strResponse = downloader.OpenRead(url);
                    strLocal = new FileStream(folder + @"/HUDfiles.zip", FileMode.Create, FileAccess.Write, FileShare.None);
                    Int32 bytesSize = 0;
                    byte[] downBuffer = new byte[2048];
                    while ((bytesSize = strResponse.Read(downBuffer, 0, downBuffer.Length)) > 0)
                    {
                        strLocal.Write(downBuffer, 0, bytesSize);
                        // Invoke runs UpdateProgress on the UI thread and blocks this thread until
                        // it returns, so the bar gets one update per 2048-byte read.
                        this.Invoke(new UpdateProgessCallback(this.UpdateProgress), new object[] { strLocal.Length, fileSize });
                    }
                    // A server that sends no length reports -1, so this check never fails for it.
                    if (strLocal.Length < fileSize) //the connection was closed before the whole zip came
                    {
                        throw new IOException("The hud files were not fully downloaded");
                    }
                }
                catch //a failed download installs nothing, it only unlocks the form
                {
                    if (strLocal != null) //a partial zip is not left for the next install
                    {
                        strLocal.Close();
                        File.Delete(folder + @"/HUDfiles.zip");
                    }
                    this.Invoke(new MethodInvoker(delegate
                    {
                        pbMain.Visible = false;
                        this.Enabled = true;
                        MessageBox.Show("Could not download the hud files", "Error");
                    }));
                    return;
                }
                finally
                {
                    if (strResponse != null) //the using statement does not cover the streams
                    {
                        strResponse.Close();
                    }
                    if (strLocal != null)
                    {
                        strLocal.Close();
                    }
                }
                // This is only reached on success, because the catch returns.
                this.Invoke(new MethodInvoker(DownloadFinished)); //unlocks the form and changes some things when download finishes
            }
        }

        private void DownloadFinished()
        {
            // The finished download's version goes into lblYv before Install, because Install
            // writes lblYv.Text to HUDversion.txt.
            lblYv.Text = lblLv.Text;
            lblYv.ForeColor = Color.Black;
            pbMain.Visible = false;
            this.Enabled = true;
            // After the first download, Updatehud takes the synchronous branch instead of starting
            // another thread.
            Downloaded = true;
            btnInstall.Text = "Reinstall";
            btnUninstall.Enabled = true;
            btnSettings.Enabled = true;
            Install(); //calls install as if user pressed install button
        }

        private void UpdateProgress(Int64 BytesRead, Int64 TotalBytes) //used by the custom stream download to update the progress bar
        {
            if (TotalBytes > 0) //no progress is shown when the server sends no length
            {
                // The multiplication stays in Int64, so large files do not overflow. Example: 1536
                // of 6144 bytes gives 25.
                PercentProgress = Convert.ToInt32((BytesRead * 100) / TotalBytes);
                pbMain.Value = PercentProgress;
            }
        }

        private void btnInstall_Click(object sender, EventArgs e) //calls updatehud
        {
            // StartupPath has no trailing separator, so this tests that the last directory is
            // exactly "tf", case-sensitively. It only warns; the install still runs.
            if (Application.StartupPath.EndsWith(@"\tf") == false) //since the hud handler makes custom files that should be located only in the tf directory, warn the user if it is not placed there 
            {
                MessageBox.Show("This exe must be located in your tf directory (steam/steamapps/common/team fortress 2/tf) in order to work properly", "Warning");
            }
            Updatehud();
        }

        private void Updatehud() //if the zip file is not on the machine, it needs to be downloaded, but if its already there, we dont
        {
            // Red on lblYv is the flag for a missing or outdated install. Load and uninstall set
            // it, and DownloadFinished clears it. While it is red, the zip is downloaded again
            // even if one exists.
            if (File.Exists(folder + @"/HUDfiles.zip") == false || lblYv.ForeColor == Color.Red) //the HUDfiles.zip is also used for an ozfortress.com installer, delete that before they clicked install and end up with the wrong hud
            {
                if (Downloaded == false) //if they havent downloaded the zip and its not on the machine, start a download
                {
                    // lblLv is refreshed so DownloadFinished records the version that is actually
                    // fetched.
                    lblLv.Text = HUDversion();
                    pbMain.Visible = true;
                    thrDownload = new Thread(Download);
                    thrDownload.Start();
                    // The form stays disabled until Download either fails and re-enables it, or
                    // finishes through DownloadFinished.
                    this.Enabled = false;
                }
                else //if they have already downloaded once, download it without the thread to make sure they dont try to mess with anything
                {
                    lblLv.Text = HUDversion();
                    if (File.Exists(folder + @"/page1.txt") == false)
                    {
                        client.DownloadFile("http://hud.example/pvhud_dl.html", folder + @"/page1.txt");
                    }
                    starturl = File.ReadAllText(folder + @"/page1.txt").Remove(0, File.ReadAllText(folder + @"/page1.txt").IndexOf("<a href=") + 9);
                    url = starturl.Remove(starturl.IndexOf("'>"));
                    client.DownloadFile(url, folder + @"/HUDfiles.zip");
                    DownloadFinished();
                }
            }
            else //if the download is finished from the update checker but they havent clicked install, dont redownload. just install.
            {
                Install();
            }
        }

        public void Install()
        {
            // A Keep folder left over from an earlier run would otherwise have its files copied
            // back over this install.
            if (Directory.Exists(folder + @"/Keep") == true) //ensures no left over files
            {
                Directory.Delete(folder + @"/Keep", true);
            }

            String type = "";
            String enabled = "";
            String xpos = "";
            String ypos = "";
            String wide = "";
            String tall = "";
            String team = "";
            String classes = "";
            List<string> Dfiles = new List<string>();
            List<string> Kfiles = new List<string>();
            if (File.Exists(folder + @"/Settings.xml") == true)
            {
                // Each element's value is taken from the node after its start tag. When an element
                // repeats, the last one wins. DFile and KFile may repeat, and every one is
                // collected.
                using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(folder + @"/Settings.xml")) //reads settings file written by them
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType == System.Xml.XmlNodeType.Element && reader.Name == "Type")
                        {
                            reader.Read();
                            type = reader.Value;
                        }
                        if (reader.NodeType == System.Xml.XmlNodeType.Element && reader.Name == "Enabled")
                        {
                            reader.Read();
                            enabled = reader.Value;
                        }
                        if (reader.NodeType == System.Xml.XmlNodeType.Element && reader.Name == "Xpos")
                        {
                            reader.Read();
                            xpos = reader.Value;
                        }
                        if (reader.NodeType == System.Xml.XmlNodeType.Element && reader.Name == "Ypos")
                        {
                            reader.Read();
                            ypos = reader.Value;
                        }
                        if (reader.NodeType == System.Xml.XmlNodeType.Element && reader.Name == "Wide")
                        {
                            reader.Read();
                            wide = reader.Value;
                        }
                        if (reader.NodeType == System.Xml.XmlNodeType.Element && reader.Name == "Tall")
                        {
                            reader.Read();
                            tall = reader.Value;
                        }
                        if (reader.NodeType == System.Xml.XmlNodeType.Element && reader.Name == "TeamSelection")
                        {
                            reader.Read();
                            team = reader.Value;
                        }
                        if (reader.NodeType == System.Xml.XmlNodeType.Element && reader.Name == "ClassSelection")
                        {
                            reader.Read();
                            classes = reader.Value;
                        }
                        while (reader.NodeType == System.Xml.XmlNodeType.Element && reader.Name == "DFile")
                        {
                            reader.Read();
                            Dfiles.Add(reader.Value);
                            reader.Read();
                        }
                        while (reader.NodeType == System.Xml.XmlNodeType.Element && reader.Name == "KFile")
                        {
                            reader.Read();
                            Kfiles.Add(reader.Value);
                            reader.Read();
                        }
                    }
                    reader.Close();
                }
            }

            // Each path is appended straight to folder, so it must start with a separator.
            // Example: "/scripts/hudlayout.res" is copied to folder +
            // "/Keep/scripts/hudlayout.res", and its directory ".../Keep/scripts" is created
            // first.
            foreach (string element in Kfiles) //saves custom huds in the save dont override
            {
                if (File.Exists(folder + element) == true)
                {
                    String fname = folder + @"/Keep" + element;
                    fname = fname.Remove(fname.LastIndexOfAny(new[] { '\\', '/' }));
                    if (Directory.Exists(fname) == false)
                    {
                        Directory.CreateDirectory(fname);
                    }
                    File.Copy(folder + element, folder + @"/Keep" + element, true);
                }
            }

            try //unzipping people's hud files to the root tf folder messes up their files, so I delete the ones that it comes with. this can not override someone that has everything in a custom folder, but i have no fix for that
            {
                if (Directory.Exists(folder + @"/resource") == true)
                {
                    Directory.Delete(folder + @"/resource", true);
                }
                if (Directory.Exists(folder + @"/scripts") == true)
                {
                    Directory.Delete(folder + @"/scripts", true);
                }
            }
            catch
            {
                foreach (string element in Kfiles) //the install stops here, so saved hud files that were deleted go back
                {
                    String fname = folder + element;
                    if (File.Exists(folder + @"/Keep" + element) == true && File.Exists(fname) == false)
                    {
                        Directory.CreateDirectory(fname.Remove(fname.LastIndexOfAny(new[] { '\\', '/' })));
                        File.Copy(folder + @"/Keep" + element, fname);
                    }
                }
                MessageBox.Show("Unable to delete old hud files, try closing TF2 first.");
                Application.Exit();
                return;
            }

            FastZip zip = new FastZip();                                        //unzip file with HUD files and store it in PVHUD
            // Extraction goes into hudfolder, one level above folder. The steps below only find
            // files that the archive places under its pvhud directory.
            zip.ExtractZip(folder + @"/HUDfiles.zip", hudfolder, "");

            if (File.Exists(folder + @"/HUDversion.txt") == true)               //updates recorded version number to the one just downloaded
            {
                File.Delete(folder + @"/HUDversion.txt");
            }

            File.WriteAllText(folder + @"/HUDversion.txt", lblYv.Text);

            // Only "TF2" and "TEXT" change the menu files; any other type keeps the archive's
            // menus as extracted.
            if (type == "TF2")
            {
                if (File.Exists(folder + @"/resource/GameMenu.res") == true)
                {
                    File.Delete(folder + @"/resource/GameMenu.res");
                }
                if (File.Exists(folder + @"/resource/ui/MainMenuOverride.res") == true)
                {
                    File.Delete(folder + @"/resource/ui/MainMenuOverride.res");
                }

            }
            else if (type == "TEXT")
            {
                if (File.Exists(folder + @"/resource/GameMenu.res.alt") == true)
                {
                    File.Copy(folder + @"/resource/GameMenu.res.alt", folder + @"/resource/GameMenu.res" ,true);
                }
                if (File.Exists(folder + @"/resource/ui/MainMenuOverride.res.alt") == true)
                {
                    File.Copy(folder + @"/resource/ui/MainMenuOverride.res.alt", folder + @"/resource/ui/MainMenuOverride.res", true);
                }
            }

            if (team == "True" && File.Exists(folder + @"/resource/ui/Teammenu.res") == true)
            {
                File.Delete(folder + @"/resource/ui/Teammenu.res");
            }
            if (classes == "True" && File.Exists(folder + @"/resource/ui/ClassSelection.res") == true)
            {
                File.Delete(folder + @"/resource/ui/ClassSelection.res");
            }

            // Only the first "xHair" block up to its first "}" is edited. Each Replace matches the
            // default value with its exact tab spacing, so a layout spaced differently is left
            // unchanged. Example: xpos "c-20" turns "c-12" into "c-20".
            if (enabled == "True") //edited the xHair positions since they change with resolution and the crosshair stays off centre unless edited
            {
                String text = File.ReadAllText(folder + "/scripts/hudlayout.res");
                String cross = text.Remove(0, text.IndexOf("xHair"));
                cross = cross.Remove(cross.IndexOf("}") + 1);
                String cross2 = cross.Replace("\"visible\"\t\t\"0\"", "\"visible\"\t\t\"1\"");
                cross2 = cross2.Replace("\"xpos\"\t\t\t\"c-12\"", "\"xpos\"\t\t\t\"" + xpos + "\"");
                cross2 = cross2.Replace("\"ypos\"\t\t\t\"c-12\"", "\"ypos\"\t\t\t\"" + ypos + "\"");
                cross2 = cross2.Replace("\"wide\"\t\t\t\"23\"", "\"wide\"\t\t\t\"" + wide + "\"");
                cross2 = cross2.Replace("\"tall\"\t\t\t\"24\"", "\"tall\"\t\t\t\"" + tall + "\"");
                text = text.Replace(cross, cross2);
                File.WriteAllText(folder + "/scripts/hudlayout.res", text);
            }

            // Kept files go back after extraction and the menu and crosshair edits, so the user's
            // copies win over all of them.
            foreach (string element in Kfiles) //returns back the save hud files after install is done
            {
                if (File.Exists(folder + @"/Keep" + element) == true)
                {
                    File.Copy(folder + @"/Keep" + element, folder + element, true);
                }
            }
            if (Directory.Exists(folder + @"/Keep") == true) //cuts out the temp folder
            {
                Directory.Delete(folder + @"/Keep", true);
            }

            // Deletion runs last, so a path listed as both DFile and KFile ends up deleted.
            foreach (string element in Dfiles) //deletes files that the user specified for PVHUD to remove
            {
                if (File.Exists(folder + element) == true)
                {
                    File.Delete(folder + element);
                }
            }

            if (Array.IndexOf(Environment.GetCommandLineArgs(), "-auto") != -1) //used for when doubleclicking the shortcut, allows the exe to open tf2 without having to have clicked install
            {
                Process.Start("steam://rungameid/440");
                Application.Exit();
            }
        }

        private void btnUninstall_Click(object sender, EventArgs e) //deletes the hud and removes the zip stored
        {
            try                                                                 //HUD handler leaves behind files so I delete folders and files the hud could put there, so some things end up back where they were b4 installing
            {
                if (Directory.Exists(folder + @"/resource") == true)
                {
                    Directory.Delete(folder + @"/resource", true);
                }
                if (Directory.Exists(folder + @"/scripts") == true)
                {
                    Directory.Delete(folder + @"/scripts", true);
                }
            }
            catch
            {
                MessageBox.Show("Unable to delete old hud files, try closing TF2 first.");
                Application.Exit();
                return;
            }
            if (File.Exists(folder + @"/HUDversion.txt") == true)
            {
                File.Delete(folder + @"/HUDversion.txt");
            }
            // Removing the zip makes the next install download again.
            if (File.Exists(folder + @"/HUDfiles.zip") == true)
            {
                File.Delete(folder + @"/HUDfiles.zip");
            }
            lblYv.Text = "0";
            lblYv.ForeColor = Color.Red;
            btnUninstall.Enabled = false;
            btnSettings.Enabled = false;
            btnInstall.Text = "Install";
        }

        private void btnTF2_Click(object sender, EventArgs e) //launches tf2 directly
        {
            Process.Start("steam://rungameid/440");
            Application.Exit();
        }

        private void btnShortcut_Click(object sender, EventArgs e) //creates a desktop shortcut that starts the exe with -auto
        {
            object shDesktop = "Desktop";
            WshShell shell = new WshShell();
            string shortcutAddress = (string)shell.SpecialFolders.Item(ref shDesktop) + @"\Team Fortress 2.lnk";
            IWshRuntimeLibrary.IWshShortcut shortcut = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(shortcutAddress);
            shortcut.Description = "Updates PVHUD before launching TF2";
            // The shortcut points to PVHUD.exe in this directory, so it breaks if the exe is
            // renamed.
            shortcut.TargetPath = Application.StartupPath + @"/PVHUD.exe";
            shortcut.Arguments = "-auto";
            shortcut.Save();
        }

        private void btnForum_Click(object sender, EventArgs e) //displays the forums page
        {
            Process.Start("http://www.ozfortress.com/showthread.php?t=42719");
        }

        private void btnSettings_Click(object sender, EventArgs e) //calls setting form for customizations
        {
            Form frmSettings = new frmSettings();
            frmSettings.ShowDialog();
        }

        private void btnInfo_Click(object sender, EventArgs e) //opens information page on PVHUD in browser
        {
            Process.Start("http://hud.example/pvhud.html");
        }
    }
}
