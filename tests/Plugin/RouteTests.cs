using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZWBHP_Vertical.Route;
using ZwSoft.ZwCAD.DatabaseServices;

namespace ZWBHP.Tests
{
    public class RouteTests
    {
        /// <summary>
        /// Expected widths come from the saved settings, so the tests follow whatever line width is
        /// configured.
        /// </summary>
        static double W => ZWBHP_Settings.LineWidth;

        /// <summary>
        /// Find also searches nested controls, and Single fails the test if the name is missing or
        /// repeated.
        /// </summary>
        static T Get<T>(Form f, string name) where T : Control => (T)f.Controls.Find(name, true).Single();

        [Fact]
        public void EvacuationRouteEndsInAnArrow()
        {
            Plugin.Start();
            // The empty answer ends the point prompts.
            Plugin.Run("EvacuationRoute", "0,0", "100,0", "100,50", "");
            Polyline pl = Assert.Single(Plugin.All<Polyline>());
            // The arrowhead: a vertex 4 units before the end, tapering from width + 4 to nothing.
            Assert.Equal("0,0 100,0 100,46 100,50", Drawn.Pts(pl));
            Assert.Equal((W, W, W + 4, 0.0), (pl.GetStartWidthAt(1), pl.GetEndWidthAt(1), pl.GetStartWidthAt(2), pl.GetEndWidthAt(2)));
            Assert.Equal(("0,146,63", Plugin.Text("IDS_Layers_EvacuationRoute")), (pl.Color.ToString(), pl.Layer));
        }

        [Fact]
        public void NewRouteDrawsBothEdgesFromTheUpperOne()
        {
            Plugin.Start();
            Plugin.OnForm<RouteConfig_dlg>(f =>
            {
                Get<ComboBox>(f, "CB_refLine").SelectedIndex = 1;
                Get<NumericUpDown>(f, "Width").Value = 300;
                Get<Button>(f, "B_Draw").PerformClick();
            });
            Plugin.Run("NewRoute", "0,0", "1000,0", "1000,500", "");
            // The picked path is the upper edge; the other lies the width to its right.
            Assert.Equal(new[] { "0,0 1000,0 1000,500", "0,-300 1300,-300 1300,500" }, Plugin.All<Polyline>().Select(Drawn.Pts));
            // Only the first segment's start width and the last segment's end width are checked
            // against the configured width.
            Assert.All(Plugin.All<Polyline>(), p => Assert.Equal(("246,237,14", W, W), (p.Color.ToString(), p.GetStartWidthAt(1), p.GetEndWidthAt(2))));
            Drawn.OnLayerInOneGroup("IDS_Layers_Horizontal");
        }

        [Fact]
        public void NewRouteRaisesTheWidthToTheMinimumAndWarnsBelowIt()
        {
            Plugin.Start();
            string label = null, warning = null;
            decimal raised = 0;
            Plugin.OnForm<RouteConfig_dlg>(f =>
            {
                Get<ComboBox>(f, "CB_refLine").SelectedIndex = 0;
                Get<ComboBox>(f, "CB_Direction").SelectedIndex = 1;
                Get<ComboBox>(f, "CB_Purpose").SelectedIndex = 1;
                Get<ComboBox>(f, "CB_Type").SelectedIndex = 1;
                Get<NumericUpDown>(f, "Width").Value = 100;
                Get<NumericUpDown>(f, "transporterWidth").Value = 80;
                // Two-way, for all, motorized: 2 * 80 + 200.
                label = Get<Label>(f, "Min_width").Text;
                // Reading Width after the label is filled shows the value was already raised from
                // 100 to the 360 minimum.
                raised = Get<NumericUpDown>(f, "Width").Value;
                // Setting it below the minimum again is what makes Draw show the warning.
                Get<NumericUpDown>(f, "Width").Value = 200;
                // The warning box opens over the dialog inside this handler: a timer closes it.
                Timer t = new Timer { Interval = 20, Enabled = true };
                t.Tick += (s, e) =>
                {
                    // Any other visible form is taken to be the warning box. Until one appears,
                    // the timer keeps ticking.
                    Form m = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x != f);
                    if (m == null) return;
                    // Disposed before closing, so a later tick cannot catch and close another
                    // form.
                    t.Dispose();
                    warning = m.Text;
                    m.Close();
                };
                Get<Button>(f, "B_Draw").PerformClick();
            });
            // One segment is enough: the edges lie half of 200 on either side of the picked path.
            Plugin.Run("NewRoute", "0,0", "1000,0", "");
            Assert.Equal((Plugin.Text("IDS_Route_MinWidth") + "360 cm", 360m), (label, raised));
            Assert.Equal(Plugin.Text("IDS_Warning"), warning);
            // The route is still drawn at the smaller width, the path in its middle.
            Assert.Equal(new[] { "0,100 1000,100", "0,-100 1000,-100" }, Plugin.All<Polyline>().Select(Drawn.Pts));
        }
    }
}
