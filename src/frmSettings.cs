/*
 * Lets the user edit the settings stored in Settings.xml under the folder field and apply them.
 * Load reads the file node by node into the controls; Apply writes every control back in a fixed
 * element layout, asks the open main form to Install, and closes. Choosing a preset fills the four
 * crosshair text boxes. The Delete and Keep lists hold paths relative to folder, picked through
 * the shared dialog fd and accepted only under its resource or scripts subfolders. Reset restores
 * the controls but leaves the file alone until Apply runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace TELVEVIK
{
    public partial class frmSettings : Form
    {
        /// <summary>
        /// Base directory for the settings file and for every listed path; it is built from the
        /// executable's startup path, so it moves with the program.
        /// </summary>
        private string folder = Application.StartupPath + "\\custom\\pvhud";

        public frmSettings()
        {
            InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Rewrites the whole file on each Apply rather than patching it; the element names written
        /// here must stay the same as the names frmSettings_Load matches when reading.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            string type;
            // The Text option is also the fallback: if neither of the first two radio buttons is
            // checked, the file gets TEXT.
            if (rbMMDefault.Checked == true)
            {
                type = "PVHUD";
            } 
            else if (rbMMTF2.Checked == true)
            {
                type = "TF2";
            }
            else
            {
                type = "TEXT";
            }

            XmlWriter w = XmlWriter.Create(folder + "/Settings.xml", settings);
            w.WriteStartDocument();
            w.WriteStartElement("PVHUD");
            w.WriteStartElement("MainMenu");
            w.WriteElementString("Type", type);
            w.WriteEndElement();

            w.WriteStartElement("Crosshair");
            // bool.ToString yields "True" or "False"; Load checks the box back only on the exact
            // string "True".
            w.WriteElementString("Enabled", cbCrosshair.Checked.ToString());
            // The four crosshair values are written exactly as typed or as filled in by a preset,
            // with no parsing.
            w.WriteElementString("Xpos", txtXpos.Text);
            w.WriteElementString("Ypos", txtYpos.Text);
            w.WriteElementString("Wide", txtWide.Text);
            w.WriteElementString("Tall", txtTall.Text);
            w.WriteEndElement();

            w.WriteStartElement("Defaults");
            w.WriteElementString("TeamSelection", cbTeam.Checked.ToString());
            w.WriteElementString("ClassSelection", cbClass.Checked.ToString());
            w.WriteEndElement();
            
            w.WriteStartElement("Delete");
            // Each list item becomes one DFile element holding its folder-relative path; an empty
            // list still writes an empty Delete element.
            foreach(ListViewItem lvi in lvDelete.Items)
            {
                w.WriteElementString("DFile", lvi.Text);
            }
            w.WriteEndElement();

            w.WriteStartElement("Keep");
            foreach(ListViewItem lvi in lvKeep.Items)
            {
                w.WriteElementString("KFile", lvi.Text);
            }
            w.WriteEndElement();
            // Closes the root PVHUD element; the five inner sections each close their own.
            w.WriteEndElement();

            w.WriteEndDocument();
            w.Flush();
            w.Close();

            // Install runs only after the writer has been flushed and closed, so the new file is
            // complete on disk by then.
            frmMain mainMenu = (frmMain)Application.OpenForms["frmMain"];
            mainMenu.Install();
            this.Close();
        }

        /// <summary>
        /// Selecting the 640x480 preset first fills the four crosshair boxes with defaults (that
        /// item falls to the final else of the preset handler), and any values read from the file
        /// then overwrite them.
        /// </summary>
        private void frmSettings_Load(object sender, EventArgs e)
        {
            // These stay as raw strings until reading ends and are mapped to controls afterwards;
            // an element missing from the file, or a missing file, leaves its string empty.
            string mainMenu = "";
            string enabled = "";
            string team = "";
            string pclass = "";
            cbResolution.SelectedItem = "640x480";
            if (File.Exists(folder + "/Settings.xml"))
            {
                XmlReader r = XmlReader.Create(folder + "/Settings.xml");
                
                while (r.Read())
                {
                    // On a matching start element, Read moves to its text node, whose Value is the
                    // content. Matching is by element name only, so a Type element is recognised
                    // wherever it appears.
                    if (r.NodeType == XmlNodeType.Element && r.Name == "Type")
                    {
                        r.Read();
                        mainMenu = r.Value;
                    }


                    if (r.NodeType == XmlNodeType.Element && r.Name == "Enabled")
                    {
                        r.Read();
                        enabled = r.Value;
                    }

                    if (r.NodeType == XmlNodeType.Element && r.Name == "Xpos")
                    {
                        r.Read();
                        txtXpos.Text = r.Value;
                    }

                    if (r.NodeType == XmlNodeType.Element && r.Name == "Ypos")
                    {
                        r.Read();
                        txtYpos.Text = r.Value;
                    }

                    if (r.NodeType == XmlNodeType.Element && r.Name == "Wide")
                    {
                        r.Read();
                        txtWide.Text = r.Value;
                    }

                    if (r.NodeType == XmlNodeType.Element && r.Name == "Tall")
                    {
                        r.Read();
                        txtTall.Text = r.Value;
                    }

                    if (r.NodeType == XmlNodeType.Element && r.Name == "TeamSelection")
                    {
                        r.Read();
                        team = r.Value;
                    }

                    if (r.NodeType == XmlNodeType.Element && r.Name == "ClassSelection")
                    {
                        r.Read();
                        pclass = r.Value;
                    }

                    // The first Read reaches the text that becomes one list item; the second steps
                    // past it, so the loop test looks at the next node. Later DFile elements,
                    // which come after whitespace in indented output, are picked up by the outer
                    // loop.
                    while (r.NodeType == XmlNodeType.Element && r.Name == "DFile")
                    {
                        r.Read();
                        lvDelete.Items.Add(new ListViewItem(r.Value));
                        r.Read();
                    }

                    while (r.NodeType == XmlNodeType.Element && r.Name == "KFile")
                    {
                        r.Read();
                        lvKeep.Items.Add(new ListViewItem(r.Value));
                        r.Read();
                    }
                }
                r.Close();
            }

            // Any value other than TF2 or TEXT, including an empty one, selects the PVHUD default,
            // matching the three strings Apply writes.
            if (mainMenu == "TF2")
            {
                rbMMTF2.Checked = true;
            }else if(mainMenu == "TEXT"){
                rbMMText.Checked = true;
            }else{
                rbMMDefault.Checked = true;
            }

            // Boxes are only ever set here, never cleared, so anything other than "True" leaves
            // them at their designer state, which is unchecked.
            if (team == "True")
            {
                cbTeam.Checked = true;
            }

            if (pclass == "True")
            {
                cbClass.Checked = true;
            }

            if (enabled == "True")
            {
                cbCrosshair.Checked = true;
            }


        }

        /// <summary>
        /// Restores control defaults only; Settings.xml keeps its old contents until Apply is
        /// pressed.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            rbMMDefault.Checked = true;
            cbCrosshair.Checked = false;
            // Re-selecting the preset also resets the four crosshair fields; the handler is called
            // here too, since the SelectedIndexChanged event fires only if the selection changes.
            cbResolution.SelectedItem = "640x480";
            cbResolution_SelectedIndexChanged(cbResolution, EventArgs.Empty);
            lvDelete.Items.Clear();
            lvKeep.Items.Clear();
            cbTeam.Checked = false;
            cbClass.Checked = false;
        }

        /// <summary>
        /// Maps the selected preset to four crosshair strings that Apply stores verbatim. For
        /// example, 1920x1080 gives c-7, c-7, 14, 13, while an item with no branch of its own, such
        /// as 640x480, takes the else values c-7, c-6, 12, 13. The 16x16 item changes no text box
        /// and only shows the picture.
        /// </summary>
        private void cbResolution_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbResolution.SelectedItem == "1680x1050")
            {
                txtXpos.Text = "c-7";
                txtYpos.Text = "c-6";
                txtWide.Text = "13";
                txtTall.Text = "12";
            }
            else if (cbResolution.SelectedItem == "1440x900")
            {
                txtXpos.Text = "c-6";
                txtYpos.Text = "c-6";
                txtWide.Text = "12";
                txtTall.Text = "12";
            }
            else if (cbResolution.SelectedItem == "1280x800")
            {
                txtXpos.Text = "c-6";
                txtYpos.Text = "c-7";
                txtWide.Text = "12";
                txtTall.Text = "13";
            }
            else if (cbResolution.SelectedItem == "1280x768")
            {
                txtXpos.Text = "c-6";
                txtYpos.Text = "c-7";
                txtWide.Text = "12";
                txtTall.Text = "14";
            }
            else if (cbResolution.SelectedItem == "720x480")
            {
                txtXpos.Text = "c-7";
                txtYpos.Text = "c-6";
                txtWide.Text = "12";
                txtTall.Text = "13";
            }
            else if (cbResolution.SelectedItem == "1920x1080")
            {
                txtXpos.Text = "c-7";
                txtYpos.Text = "c-7";
                txtWide.Text = "14";
                txtTall.Text = "13";
            }
            else if (cbResolution.SelectedItem == "1600x900")
            {
                txtXpos.Text = "c-7";
                txtYpos.Text = "c-7";
                txtWide.Text = "14";
                txtTall.Text = "14";
            }
            else if (cbResolution.SelectedItem == "1360x768")
            {
                txtXpos.Text = "c-6";
                txtYpos.Text = "c-7";
                txtWide.Text = "12";
                txtTall.Text = "14";
            }
            else if (cbResolution.SelectedItem == "1280x720")
            {
                txtXpos.Text = "c-7";
                txtYpos.Text = "c-7";
                txtWide.Text = "12";
                txtTall.Text = "12";
            }
            else if (cbResolution.SelectedItem == "1400x1050")
            {
                txtXpos.Text = "c-7";
                txtYpos.Text = "c-6";
                txtWide.Text = "13";
                txtTall.Text = "12";
            }
            else if (cbResolution.SelectedItem == "1280x1024")
            {
                txtXpos.Text = "c-7";
                txtYpos.Text = "c-7";
                txtWide.Text = "13";
                txtTall.Text = "13";
            }
            else if (cbResolution.SelectedItem == "1280x960")
            {
                txtXpos.Text = "c-7";
                txtYpos.Text = "c-7";
                txtWide.Text = "13";
                txtTall.Text = "14";
            }
            else if (cbResolution.SelectedItem == "1024x768")
            {
                txtXpos.Text = "c-6";
                txtYpos.Text = "c-7";
                txtWide.Text = "12";
                txtTall.Text = "14";
            }
            else if (cbResolution.SelectedItem == "800x600")
            {
                txtXpos.Text = "c-6";
                txtYpos.Text = "c-6";
                txtWide.Text = "12";
                txtTall.Text = "12";
            }
            else if (cbResolution.SelectedItem == "720x576")
            {
                txtXpos.Text = "c-7";
                txtYpos.Text = "c-6";
                txtWide.Text = "13";
                txtTall.Text = "13";
            }
            else if (cbResolution.SelectedItem == "16x16")
            {
                pvhface.Visible = true;
            }
            else
            {
                txtXpos.Text = "c-7";
                txtYpos.Text = "c-6";
                txtWide.Text = "12";
                txtTall.Text = "13";
            }
        }

        private void btnDAdd_Click(object sender, EventArgs e)
        {
            fd.InitialDirectory = folder + "\\resource";
            fd.FileName = "";
            if (fd.ShowDialog() != DialogResult.Cancel)
            {
                // Duplicates are checked before the subfolder test, so a repeated path gets the
                // duplicate message even if it would also fail the directory check.
                ListViewItem dup = lvDelete.FindItemWithText(fd.FileName.ToLower().Replace(folder.ToLower(), ""));
                if (dup == null)
                {
                    // Only files below the resource or scripts subfolders are accepted; both
                    // branches store the same relative form, and anything else only shows a
                    // message.
                    if (fd.FileName.ToLower().StartsWith(folder.ToLower() + "\\resource"))
                    {
                        lvDelete.Items.Add(new ListViewItem(fd.FileName.ToLower().Replace(folder.ToLower(), "")));
                    }
                    else if (fd.FileName.ToLower().StartsWith(folder.ToLower() + "\\scripts"))
                    {
                        lvDelete.Items.Add(new ListViewItem(fd.FileName.ToLower().Replace(folder.ToLower(), "")));
                    }
                    else
                    {
                        MessageBox.Show("Invalid directory", "Error");
                    }
                }
                else
                {
                    MessageBox.Show("This file has already been added to the list", "Error");
                }
            }
        }

        /// <summary>
        /// Removes every selected item; if nothing is selected, the list is left as it is.
        /// </summary>
        private void btnDRemove_Click(object sender, EventArgs e)
        {
            foreach(ListViewItem lvi in lvDelete.SelectedItems)
            {
                lvDelete.Items.Remove(lvi);
            }
        }

        /// <summary>
        /// Mirrors the Delete handler for the Keep list; neither handler looks at the other list,
        /// so one path can appear in both.
        /// </summary>
        private void btnKAdd_Click(object sender, EventArgs e)
        {
            fd.InitialDirectory = folder + "\\resource";
            fd.FileName = "";
            if (fd.ShowDialog() != DialogResult.Cancel)
            {
                ListViewItem dup = lvKeep.FindItemWithText(fd.FileName.ToLower().Replace(folder.ToLower(), ""));
                if (dup == null)
                {
                    if (fd.FileName.ToLower().StartsWith(folder.ToLower() + "\\resource"))
                    {
                        lvKeep.Items.Add(new ListViewItem(fd.FileName.ToLower().Replace(folder.ToLower(), "")));
                    }
                    else if (fd.FileName.ToLower().StartsWith(folder.ToLower() + "\\scripts"))
                    {
                        lvKeep.Items.Add(new ListViewItem(fd.FileName.ToLower().Replace(folder.ToLower(), "")));
                    }
                    else
                    {
                        MessageBox.Show("Invalid directory", "Error");
                    }
                }
                else
                {
                    MessageBox.Show("This file has already been added to the list", "Error");
                }
            }
        }

        private void btnKRemove_Click(object sender, EventArgs e)
        {
            foreach(ListViewItem lvi in lvKeep.SelectedItems)
            {
                lvKeep.Items.Remove(lvi);
            }
        }

        /// <summary>
        /// Hides the picture that the 16x16 preset makes visible.
        /// </summary>
        private void pvhface_Click(object sender, EventArgs e)
        {
            pvhface.Visible = false;
        }
    }
}
