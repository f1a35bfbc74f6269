using Xunit;
using ZwCADHost;
using ZwSoft.ZwCAD.DatabaseServices;
using ZWBHP_Ribbon;

namespace ZWBHP.Tests
{
    public class RibbonTests
    {
        [Fact]
        public void RibbonButtonRunsItsCommandInTheHost()
        {
            Plugin.Start();
            new RibbonCommandHandler("ONB").Execute(null);
            // These inputs are given before the queued ribbon command runs, so it reads them when
            // RunQueued executes it.
            Host.Input(Plugin.Text("IDS_Draw"), "0,0", "10,5");
            Host.RunQueued();
            Hatch h = Assert.Single(Plugin.All<Hatch>());
            Assert.Equal(Plugin.Text("IDS_Layers_Horizontal"), h.Layer);
        }
    }
}
