/*
 * Runs table-driven checks of GetRecomended on nullable decimals for several RPSPriceType ladders.
 * It also checks the VAT, percentage and rounding extension helpers.
 */
using System;
using System.Globalization;
using Lantelin.Cloud.Core.Extensions;
using Lantelin.Cloud.Core.RPS;
using Lantelin.Cloud.Core.Types;
using Xunit;

namespace Lantelin.Cloud.Core.Tests
{
    public class PriceTests
    {
        /// <summary>
        /// A cost above a type's ladder gives 999, as does a null cost. MMSprice gives 0 for a cost
        /// of 1.
        /// </summary>
        [Theory]
        [InlineData("0.5", RPSPriceType.SendingSMS, "0.15")]
        [InlineData("2", RPSPriceType.SendingSMS, "0.62")]
        [InlineData("15", RPSPriceType.SendingSMS, "999")]
        [InlineData(null, RPSPriceType.DataMegabytePrice, "999")]
        [InlineData("0.05", RPSPriceType.DataMegabytePrice, "0.3")]
        [InlineData("30", RPSPriceType.ReceiveCall, "999")]
        [InlineData("3", RPSPriceType.callinghome, "12.8")]
        [InlineData("1", RPSPriceType.MMSprice, "0")]
        public void RecommendedPriceFollowsTheTypesLadder(string cost, RPSPriceType type, string expected)
        {
            // The numbers arrive as strings because decimal cannot be an attribute argument. They
            // are parsed with the invariant culture, so "0.5" reads the same on any machine
            // locale.
            decimal? value = cost == null ? null : decimal.Parse(cost, CultureInfo.InvariantCulture);
            Assert.Equal(decimal.Parse(expected, CultureInfo.InvariantCulture), value.GetRecomended(type));
        }

        [Fact]
        public void VatAndPercentage()
        {
            // 200 plus 25% VAT is 250, and 80 plus 25% is 100. A null value gives 0 instead of
            // null.
            Assert.Equal(250, 200.0.AddVat(25));
            Assert.Equal(100, ((double?)80).AddProcentage(25));
            Assert.Equal(0, ((double?)null).AddProcentage(25));
        }

        [Fact]
        public void RoundToDecimalsAndToNearestStep()
        {
            Assert.Equal(1.23, 1.2345.Round(2));
            // Step 10 takes 25 down to 20, while step 5 takes 34 up to 35. Strings that are not
            // numbers throw a plain Exception.
            Assert.Equal(20, 25.RoundOff(10));
            Assert.Equal(35, 34.RoundOff(5));
            Assert.Throws<Exception>(() => "a".RoundOff("b"));
        }
    }
}
