using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace TELVEVIK.Tests
{
    public class MainFormTests : FormTest
    {
        [Fact]
        public void Install_downloads_and_extracts_the_hud()
        {
            frmMain main = Stand.Installed();

            Assert.Equal(Stand.Latest, main.lblYv.Text);
            Assert.Equal(Stand.Latest, main.lblLv.Text);
            Assert.Equal(Stand.Latest, File.ReadAllText(Stand.Folder + "/HUDversion.txt"));
            Assert.True(File.Exists(Stand.Folder + "/resource/ui/MainMenuOverride.res"));
            Assert.True(File.Exists(Stand.Folder + "/scripts/hudlayout.res"));
            Assert.True(Stand.Find<Button>(main, "btnSettings").Enabled);
        }
    }
}
