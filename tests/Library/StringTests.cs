using System.Globalization;
using System.Linq;
using Library;
using Xunit;

namespace LibraryTests
{
    public class StringTests
    {
        [Fact]
        public void GetBetweenTakesTextBetweenMarkers()
        {
            Assert.Equal("b", "a[b]c".getBetween("[", "]"));
            Assert.Equal("", "a[b".getBetween("[", "]"));
            Assert.Equal("c", "]a[c".getBetween("[", "]"));
        }

        [Fact]
        public void RemoveFirstAndRemove()
        {
            Assert.Equal("acabc", "abcabc".RemoveFirst("b"));
            Assert.Equal("abc", "abc".RemoveFirst("x"));
            Assert.Equal("acac", "abcabc".Remove("b"));
        }

        [Fact]
        public void WCMatchMatchesWholeStringWithWildcards()
        {
            Assert.True("E001.dwg".WCMatch("E??1.*"));
            Assert.False("E001.DWG".WCMatch("*.dwg"));
            Assert.False("E001xdwg".WCMatch("*.dwg"));
            Assert.False("xE001.dwg".WCMatch("E*"));
        }

        [Fact]
        public void ReverseReversesChars()
        {
            Assert.Equal("ćłóż", "żółć".Reverse());
        }

        [Fact]
        public void IsNumericAcceptsOnlyGroupsAndDecimalSeparator()
        {
            var pl = new NumberFormatInfo { NumberDecimalSeparator = ",", NumberGroupSeparator = " " };
            Assert.True("1 234,5".IsNumeric(pl));
            Assert.False("-1".IsNumeric(pl));
        }

        [Fact]
        public void SplitKeepsOnlyWholeChunks()
        {
            Assert.Equal(new[] { "ab", "cd" }, "abcde".Split(2).ToArray());
        }

        [Fact]
        public void RtosFormatsFixedPointWithoutGrouping()
        {
            Assert.Equal("1234,57", DORLEMEX_String.Rtos(1234.567, ",", 2));
        }

        [Fact]
        public void AsDoubleTakesCommaOrPointAndGivesZeroOnText()
        {
            Assert.Equal(1.5, "1,5".AsDouble());
            Assert.Equal(1.5, "1.5".AsDouble());
            Assert.Equal(0, "abc".AsDouble());
        }

        [Fact]
        public void MD5IsLowercaseHexOfUtf8()
        {
            Assert.Equal("884c73f2b5319ab2bbda84aacb14ec68", "zażółć".GetMD5());
        }
    }
}
