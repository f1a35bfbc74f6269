using System;
using License;
using UserPC;
using Xunit;

namespace LibraryTests
{
    // Only codes that fail the check: none of them passes the hash.
    public class LicenseTests
    {
        [Fact]
        public void EmptyCodeIsInvalidAndValidateSaysEmpty()
        {
            var code = new CodeExploded(" \t");
            Assert.False(code.IsValid());
            Assert.Throws<EmptyCodeError>(() => code.Validate());
        }

        [Fact]
        public void CodeWithFewerThanFourPartsIsInvalid()
        {
            var code = new CodeExploded("1A2B-3C4D-K126");
            Assert.False(code.IsValid());
            Assert.Throws<InvalidCodeError>(() => code.Validate());
        }

        [Fact]
        public void CodeWithNonHexSeedThrowsFormatError()
        {
            Assert.Throws<FormatException>(() => new CodeExploded("XYZ-3C4D-K126-0000").IsValid());
        }

        [Fact]
        public void CodeWithTooShortFeaturePartIsInvalid()
        {
            Assert.False(new CodeExploded("1A2B-3C4D-K1-0000").IsValid());
        }

        [Fact]
        public void WronglyHashedCodeIsInvalid()
        {
            // The hash part is always four digits, so letters never match it.
            var code = new CodeExploded("1A2B-3C4D-K126-ABCD");
            Assert.False(code.IsValid());
            Assert.Throws<InvalidCodeError>(() => code.Validate());
        }

        [Fact]
        public void AppVerFactoryKnowsItsYears()
        {
            Assert.IsType<Ver2026>(AppVerFactory.FromString("2026"));
            Assert.Equal("Niepoprawna wersja ", Assert.Throws<Exception>(() => AppVerFactory.FromString("2030")).Message);
        }

        [Fact]
        public void CheckWithoutRegistryKeyLeavesUnknownState()
        {
            var reader = new LicenseReader(new Aktywator.ZWBoostPack2026());
            reader.Check();
            Assert.IsType<UnKnownState>(reader.GetState());
            Assert.IsType<LicUnknown>(reader.GetLicType());
            Assert.False(reader.GetState().IsActive());
        }
    }
}
