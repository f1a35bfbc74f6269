using Library.Controls;
using Xunit;

namespace LibraryTests
{
    public class ControlsTests
    {
        [Fact]
        public void FileLocalizatorNeedsAPath()
        {
            using (var loc = new FileLocalizator(null, FileLocalizator.Mode.Dir))
            {
                Assert.False(loc.IsValidLocalization());
                loc.SelectedPath = "C:\\Szablony\\";
                Assert.True(loc.IsValidLocalization());
            }
        }
    }
}
