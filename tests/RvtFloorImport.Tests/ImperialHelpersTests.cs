using GalviNor;
using Xunit;

namespace RvtFloorImport.Tests
{
    public class ImperialHelpersTests
    {
        [Theory]
        [InlineData(12.0, 16, 12, 0, 0)]        // whole inches: no fraction
        [InlineData(9.4488, 16, 9, 7, 16)]      // 240 mm to the nearest 16th
        [InlineData(118.125, 16, 118, 1, 8)]    // 2/16 reduced to 1/8
        [InlineData(0.5, 8, 0, 1, 2)]           // 4/8 reduced to 1/2
        [InlineData(11.97, 16, 12, 0, 0)]       // rounds up into the next inch
        [InlineData(130.0625, 8, 130, 1, 8)]    // a half step rounds up
        public void GetImperialFractions_RoundsToNearestFractionAndReduces(double inches, int fracBase, int whole, int num, int den)
        {
            Assert.Equal(new[] { whole, num, den }, ImperialHelpers.GetImperialFractions((decimal)inches, fracBase));
        }

        [Theory]
        [InlineData(118.125, false, "118 1/8\"")]
        [InlineData(0.5, false, "1/2\"")]
        [InlineData(12.0, false, "12\"")]
        [InlineData(0.0, false, "0\"")]
        [InlineData(118.125, true, "9'  10 1/8\"")]   // feet and inches
        [InlineData(8.25, true, "8 1/4\"")]          // under a foot: inches only
        [InlineData(23.98, true, "2'")]              // rounds up into the next foot
        public void ToImperialString_WritesInchesOrFeetAndInches(double inches, bool feetAndInches, string expected)
        {
            Assert.Equal(expected, ImperialHelpers.ToImperialString((decimal)inches, 16, feetAndInches));
        }
    }
}
