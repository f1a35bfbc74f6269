using System.IO;
using System.Windows.Forms;
using Xunit;
using ZwCADHost;
using ZwSoft.ZwCAD.DatabaseServices;
using CadApp = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace ZWBHP.Tests
{
    public class StartTests
    {
        [Fact]
        public void NetloadReadsTheLicenceTextsAndHatchFolder()
        {
            Host.Netload(Path.Combine(Plugin.Dir, "ZWBHP.dll"));
            // No licence is installed here, so the start hands on the unknown state.
            Assert.IsType<License.UnKnownState>(ZWBHP_App.Lic);
            // A known resource string shows the text table was loaded while netloading.
            Assert.Equal("Tak", ZWBHP_cmd.texts.get("IDS_Yes"));
            dynamic app = CadApp.ZcadApplication;
            string support = app.Preferences.Files.SupportPath;
            Assert.EndsWith(ZWBHP_App.DataPath + @"\Hatches", support);
            // A second load must not add the hatch folder to the support path again.
            Host.Netload(Path.Combine(Plugin.Dir, "ZWBHP.dll"));
            Assert.Equal(support, (string)app.Preferences.Files.SupportPath);
        }

        [Fact]
        public void CommandsRefuseWithoutAnActiveLicence()
        {
            // Both a missing licence state and an expired one must block the command.
            foreach (License.LicenseStateComponent lic in new License.LicenseStateComponent[] { null, new License.ExpiredState() })
            {
                Plugin.Start(lic);
                string caption = null;
                // The refusal is a message box titled with the host name. It is closed at once so
                // the run can go on.
                Plugin.OnForm<Form>(f => { caption = f.Text; f.Close(); });
                Plugin.Run("ONB", "Rysuj", "0,0", "10,5");
                Assert.Equal("ZWCAD", caption);
                Assert.Empty(Plugin.All<Entity>());
            }
        }

        [Fact]
        public void CommandsRunWithAnExpiringLicence()
        {
            // An expiring licence still lets commands draw.
            Plugin.Start(new License.ExpiringState());
            Plugin.Run("ONB", "Rysuj", "0,0", "10,5");
            Assert.NotEmpty(Plugin.All<Hatch>());
        }
    }
}
