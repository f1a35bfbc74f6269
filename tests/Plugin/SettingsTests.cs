using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Xunit;
using ZWBHP.Settings;

namespace ZWBHP.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SettingsDialogSavesTheLineWidthAndScaleThatTheCommandsRead()
        {
            Plugin.Start();
            // The settings file is shared with other runs, so its content is kept here and written
            // back in finally.
            string saved = File.ReadAllText(ZWBHP_Settings.file);
            CultureInfo culture = CultureInfo.CurrentCulture;
            try
            {
                // Under a culture with a decimal point the file still gets the comma that is read back.
                CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
                Plugin.OnForm<Settings_dlg>(f =>
                {
                    ((NumericUpDown)f.Controls["num_lineWidth"]).Value = 7.5m;
                    ((ComboBox)f.Controls["CB_Scale"]).SelectedIndex = 2;
                    ((Button)f.Controls["B_Confirm"]).PerformClick();
                });
                Plugin.Run("ZWBHP:Settings");
                // Scale is stored as the combo box index, and the number uses a comma whatever the
                // current culture.
                Assert.Equal(new[] { "LineWidth:7,5", "Scale:2" }, File.ReadAllLines(ZWBHP_Settings.file));
                Assert.Equal(7.5, ZWBHP_Settings.LineWidth);
                // Index 2 is read back as a factor of 0.01.
                Assert.Equal(0.01, ZWBHP_Settings.ScaleFactor);
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
                File.WriteAllText(ZWBHP_Settings.file, saved);
            }
        }
    }
}
