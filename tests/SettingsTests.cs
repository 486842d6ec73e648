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
            Stand.Answer(() => Stand.Click(main, "btnSettings"), settings =>
            {
                Stand.Find<TabControl>(settings, "tc").SelectedIndex = 1;
                set(settings);
                Stand.Click(settings, "btnApply");
            });
        }

        /// <summary>Presses an Add button and types name into the file dialog; returns what the dialogs said.</summary>
        static List<string> AddFile(Form settings, string button, string name)
        {
            return Stand.Answer(() => Stand.Click(settings, button), dialog =>
            {
                dialog.Controls.OfType<ComboBox>().First(box => box.DropDownStyle != ComboBoxStyle.DropDownList).Text = name;
                dialog.Controls.OfType<Button>().First(open => open.Text == "Open").PerformClick();
            });
        }

        [Fact]
        public void Text_menu_replaces_the_main_menu()
        {
            frmMain main = Stand.Installed();

            Apply(main, settings => Stand.Find<RadioButton>(settings, "rbMMText").Checked = true);

            Assert.Equal(File.ReadAllText(Stand.Folder + "/resource/GameMenu.res.alt"), File.ReadAllText(Stand.Folder + "/resource/GameMenu.res"));
            Assert.Equal(File.ReadAllText(Stand.Folder + "/resource/ui/MainMenuOverride.res.alt"), File.ReadAllText(Stand.Folder + "/resource/ui/MainMenuOverride.res"));
        }

        [Fact]
        public void Kept_file_survives_the_reinstall()
        {
            frmMain main = Stand.Installed();
            File.WriteAllText(Stand.Folder + "/resource/ui/spectator.res", "edited");

            Apply(main, settings => AddFile(settings, "btnKAdd", "ui/spectator.res"));

            Assert.Equal("edited", File.ReadAllText(Stand.Folder + "/resource/ui/spectator.res"));
            Assert.False(Directory.Exists(Stand.Folder + "/Keep"));
        }
    }
}
