/*
 * Tests for the settings dialog opened from an installed form: what its controls write to
 * Settings.xml, how the reinstall after Apply honours the keep and delete lists and the menu and
 * crosshair choices, and how the dialog loads, resets and cancels. Apply and AddFile nest
 * Stand.Answer calls: the outer one answers the settings dialog, and inside it another answers the
 * file dialog by typing a path and pressing Open. Every test begins with Stand.Installed, so the
 * HUD files exist before the dialog is used.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TELVEVIK.Tests
{
    public class SettingsTests : FormTest
    {
        /// <summary>Opens the settings dialog from the main form, lets set change it, then presses Apply.</summary>
        static void Apply(frmMain main, Action<Form> set)
        {
            // The settings dialog is the first modal dialog the click opens; any later ones are
            // closed by Answer's default.
            Stand.Answer(() => Stand.Click(main, "btnSettings"), settings =>
            {
                // Tab 1 is selected so the controls on that page are shown before set works with
                // them.
                Stand.Find<TabControl>(settings, "tc").SelectedIndex = 1;
                set(settings);
                Stand.Click(settings, "btnApply");
            });
        }

        /// <summary>Presses an Add button and types name into the file dialog; returns what the dialogs said.</summary>
        static List<string> AddFile(Form settings, string button, string name)
        {
            // The file dialog is answered below; a message box the form shows after it is closed,
            // and its text follows the dialog title Open in the returned list.
            return Stand.Answer(() => Stand.Click(settings, button), dialog =>
            {
                // The name box is taken as the first ComboBox that can be typed into, which skips
                // drop-down-only ones.
                dialog.Controls.OfType<ComboBox>().First(box => box.DropDownStyle != ComboBoxStyle.DropDownList).Text = name;
                dialog.Controls.OfType<Button>().First(open => open.Text == "Open").PerformClick();
            });
        }

        [Fact]
        public void Kept_file_survives_the_reinstall()
        {
            frmMain main = Stand.Installed();
            // The edit is made after install and spectator.res is put on the keep list, so the
            // reinstall from Apply must leave the edited text in place.
            File.WriteAllText(Stand.Folder + "/resource/ui/spectator.res", "edited");

            Apply(main, settings => AddFile(settings, "btnKAdd", "ui/spectator.res"));

            Assert.Equal("edited", File.ReadAllText(Stand.Folder + "/resource/ui/spectator.res"));
            // No Keep folder remains in the HUD folder after the reinstall.
            Assert.False(Directory.Exists(Stand.Folder + "/Keep"));
        }

        [Fact]
        public void Apply_writes_the_settings_and_the_reinstall_applies_them()
        {
            frmMain main = Stand.Installed();

            Apply(main, settings =>
            {
                // With rbMMTF2 chosen, both menu files are expected to be gone after the
                // reinstall.
                Stand.Find<RadioButton>(settings, "rbMMTF2").Checked = true;
                Stand.Find<CheckBox>(settings, "cbCrosshair").Checked = true;
                // The 1920x1080 preset fills the crosshair boxes; the hudlayout.res assert below
                // shows xpos c-7, ypos c-7, wide 14, tall 13.
                Stand.Find<ComboBox>(settings, "cbResolution").SelectedItem = "1920x1080";
                // cbTeam and cbClass are expected to remove Teammenu.res and ClassSelection.res.
                Stand.Find<CheckBox>(settings, "cbTeam").Checked = true;
                Stand.Find<CheckBox>(settings, "cbClass").Checked = true;
                // sourcescheme.res goes on the delete list, while spectator.res, not listed,
                // stays.
                AddFile(settings, "btnDAdd", "sourcescheme.res");
            });

            Assert.False(File.Exists(Stand.Folder + "/resource/GameMenu.res"));
            Assert.False(File.Exists(Stand.Folder + "/resource/ui/MainMenuOverride.res"));
            Assert.False(File.Exists(Stand.Folder + "/resource/ui/Teammenu.res"));
            Assert.False(File.Exists(Stand.Folder + "/resource/ui/ClassSelection.res"));
            Assert.False(File.Exists(Stand.Folder + "/resource/sourcescheme.res"));
            Assert.True(File.Exists(Stand.Folder + "/resource/ui/spectator.res"));
            // The crosshair block is matched whole, tabs and newlines included, with visible 1
            // from cbCrosshair.
            Assert.Contains("\t\t\"visible\"\t\t\"1\"\n\t\t\"xpos\"\t\t\t\"c-7\"\n\t\t\"ypos\"\t\t\t\"c-7\"\n\t\t\"wide\"\t\t\t\"14\"\n\t\t\"tall\"\t\t\t\"13\"\n\t}",
                File.ReadAllText(Stand.Folder + "/scripts/hudlayout.res"));
        }

        [Fact]
        public void Settings_round_trip_through_apply_load_reset_and_cancel()
        {
            frmMain main = Stand.Installed();
            // Overwritten before Apply; putting hudlayout.res on the keep list below must bring
            // this text back after the reinstall.
            File.WriteAllText(Stand.Folder + "/scripts/hudlayout.res", "edited");
            Apply(main, settings =>
            {
                // rbMMText makes each menu file equal its .alt copy after the reinstall.
                Stand.Find<RadioButton>(settings, "rbMMText").Checked = true;
                Stand.Find<CheckBox>(settings, "cbCrosshair").Checked = true;
                // Typed crosshair values, which the reopened dialog must load unchanged.
                Stand.Find<TextBox>(settings, "txtXpos").Text = "c-9";
                Stand.Find<TextBox>(settings, "txtYpos").Text = "c-8";
                Stand.Find<TextBox>(settings, "txtWide").Text = "16";
                Stand.Find<TextBox>(settings, "txtTall").Text = "17";
                Stand.Find<CheckBox>(settings, "cbTeam").Checked = true;
                Stand.Find<CheckBox>(settings, "cbClass").Checked = true;
                AddFile(settings, "btnDAdd", "sourcescheme.res");
                // spectator.res is put on both lists, and the file is expected to be gone
                // afterwards.
                AddFile(settings, "btnDAdd", "ui/spectator.res");
                AddFile(settings, "btnKAdd", "ui/spectator.res");
                // A full path with backslashes under the program's custom\pvhud folder is stored
                // from the HUD folder down, as \scripts\hudlayout.res.
                AddFile(settings, "btnKAdd", Stand.App + @"\custom\pvhud\scripts\hudlayout.res");
            });
            // Kept to show that reset and cancel do not rewrite Settings.xml.
            string written = File.ReadAllText(Stand.Folder + "/Settings.xml");
            Assert.Equal(File.ReadAllText(Stand.Folder + "/resource/GameMenu.res.alt"), File.ReadAllText(Stand.Folder + "/resource/GameMenu.res"));
            Assert.Equal(File.ReadAllText(Stand.Folder + "/resource/ui/MainMenuOverride.res.alt"), File.ReadAllText(Stand.Folder + "/resource/ui/MainMenuOverride.res"));
            // Kept files are put back before the files to delete are removed.
            Assert.Equal("edited", File.ReadAllText(Stand.Folder + "/scripts/hudlayout.res"));
            Assert.False(File.Exists(Stand.Folder + "/resource/sourcescheme.res"));
            Assert.False(File.Exists(Stand.Folder + "/resource/ui/spectator.res"));

            List<object> loaded = null, reset = null;
            Stand.Answer(() => Stand.Click(main, "btnSettings"), settings =>
            {
                loaded = State(settings);
                // Reset puts back the defaults in the dialog only, and Cancel then discards them.
                Stand.Click(settings, "btnReset");
                reset = State(settings);
                Stand.Click(settings, "btnCancel");
            });

            // A bare name gains a resource prefix: ui/spectator.res loads as
            // \resource/ui/spectator.res. The delete list comes first, then the | separator, then
            // the keep list.
            Assert.Equal(new object[] { false, false, true, true, "c-9", "c-8", "16", "17", true, true,
                "\\resource/sourcescheme.res", "\\resource/ui/spectator.res", "|", "\\resource/ui/spectator.res", @"\scripts\hudlayout.res" }, loaded);
            // Defaults: the default menu, crosshair off, boxes c-7, c-6, 12, 13, both checkboxes
            // off and both lists empty, so only the separator is left.
            Assert.Equal(new object[] { true, false, false, false, "c-7", "c-6", "12", "13", false, false, "|" }, reset);
            Assert.Equal(written, File.ReadAllText(Stand.Folder + "/Settings.xml"));
        }

        /// <summary>The settings dialog's controls in order: menu, crosshair, defaults, then both lists.</summary>
        static List<object> State(Form settings)
        {
            List<object> state = new List<object>();
            foreach (string name in new[] { "rbMMDefault", "rbMMTF2", "rbMMText", "cbCrosshair", "txtXpos", "txtYpos", "txtWide", "txtTall", "cbTeam", "cbClass" })
            {
                Control control = Stand.Find<Control>(settings, name);
                // A TextBox gives its text and the rest their Checked flag; any name that is not a
                // TextBox, RadioButton or CheckBox fails the CheckBox cast.
                state.Add(control is TextBox ? control.Text : (object)(control is RadioButton ? ((RadioButton)control).Checked : ((CheckBox)control).Checked));
            }
            state.AddRange(Items(settings, "lvDelete"));
            // The separator keeps the two lists apart, so an empty list still shows in the result.
            state.Add("|");
            state.AddRange(Items(settings, "lvKeep"));
            return state;
        }

        static List<string> Items(Form settings, string list)
        {
            // Only the item text is compared, in list order.
            return Stand.Find<ListView>(settings, list).Items.Cast<ListViewItem>().Select(item => item.Text).ToList();
        }

        [Fact]
        public void Presets_fill_the_crosshair_boxes()
        {
            frmMain main = Stand.Installed();
            List<string> boxes = new List<string>();
            bool face = false;

            Stand.Answer(() => Stand.Click(main, "btnSettings"), settings =>
            {
                ComboBox presets = Stand.Find<ComboBox>(settings, "cbResolution");
                // Each preset's four values are added in turn: 1680x1050 gives c-7, c-6, 13, 12,
                // and 640x480 gives c-7, c-6, 12, 13.
                foreach (string preset in new[] { "1680x1050", "640x480" })
                {
                    presets.SelectedItem = preset;
                    boxes.AddRange(new[] { "txtXpos", "txtYpos", "txtWide", "txtTall" }.Select(name => Stand.Find<TextBox>(settings, name).Text));
                }
                // The 16x16 choice is expected to make the pvhface picture visible.
                presets.SelectedItem = "16x16";
                face = Stand.Find<PictureBox>(settings, "pvhface").Visible;
                // Cancel is pressed so nothing picked here is applied.
                Stand.Click(settings, "btnCancel");
            });

            Assert.Equal(new[] { "c-7", "c-6", "13", "12", "c-7", "c-6", "12", "13" }, boxes);
            Assert.True(face);
        }

        [Fact]
        public void Lists_take_files_of_the_hud_once_and_remove_them()
        {
            frmMain main = Stand.Installed();
            List<string> said = new List<string>();
            List<string> delete = null, keep = null;

            Stand.Answer(() => Stand.Click(main, "btnSettings"), settings =>
            {
                Stand.Find<TabControl>(settings, "tc").SelectedIndex = 1;
                // Each AddFile adds the dialog title Open, followed by the text of any message box
                // the form showed.
                said.AddRange(AddFile(settings, "btnDAdd", "ui/spectator.res"));
                said.AddRange(AddFile(settings, "btnDAdd", Stand.App + @"\custom\pvhud\scripts\hudlayout.res"));
                // The same file a second time is refused with a duplicate message.
                said.AddRange(AddFile(settings, "btnDAdd", "ui/spectator.res"));
                // PVHUD.exe lies outside the HUD folder, so both lists refuse it as an invalid
                // directory.
                said.AddRange(AddFile(settings, "btnDAdd", Stand.App + "/PVHUD.exe"));
                said.AddRange(AddFile(settings, "btnKAdd", Stand.App + "/PVHUD.exe"));
                said.AddRange(AddFile(settings, "btnKAdd", "sourcescheme.res"));
                // Removing the first delete entry, spectator.res, leaves only hudlayout.res, and
                // removing the single keep entry empties that list.
                Stand.Find<ListView>(settings, "lvDelete").Items[0].Selected = true;
                Stand.Click(settings, "btnDRemove");
                Stand.Find<ListView>(settings, "lvKeep").Items[0].Selected = true;
                Stand.Click(settings, "btnKRemove");
                delete = Items(settings, "lvDelete");
                keep = Items(settings, "lvKeep");
                Stand.Click(settings, "btnCancel");
            });

            Assert.Equal(new[] { "Open", "Open", "Open", "This file has already been added to the list", "Open", "Invalid directory", "Open", "Invalid directory", "Open" }, said);
            Assert.Equal(new[] { @"\scripts\hudlayout.res" }, delete);
            Assert.Empty(keep);
        }
    }
}
