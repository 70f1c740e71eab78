/*
 * Checks the data that the Types enums carry in custom attributes: license name, price and note;
 * product lists; report filter and allowed charts; and Description text. Each value is read by
 * reflection from the enum member's field.
 */
using System.Linq;
using System.Reflection;
using Lantelin.Cloud.Core.Tools;
using Lantelin.Cloud.Core.Types;
using Xunit;

namespace Lantelin.Cloud.Core.Tests
{
    public class TypesTests
    {
        /// <summary>
        /// Finds the field for an enum member by its name, which is how the member's custom
        /// attributes are reached.
        /// </summary>
        static FieldInfo Member<T>(T value) => typeof(T).GetField(value.ToString());

        [Fact]
        public void LicenseAndProductsAreReadFromAttributes()
        {
            // LicenseAttribute supplies a name, a price and a note. For CloudButton, Note reads as
            // "" rather than null.
            var license = Member(LicenseType.CloudCombiUser).GetCustomAttribute<LicenseAttribute>();
            Assert.Equal("Cloud kombi licens", license.Name);
            Assert.Equal(79, license.Price);
            Assert.Equal("För anknytning med SIP och Mobil", license.Note);
            Assert.Equal("", Member(LicenseType.CloudButton).GetCustomAttribute<LicenseAttribute>().Note);

            // ProductAttribute can occur several times on one member, each with a description and
            // a count. The test expects them in this order.
            var products = Member(LicenseType.Butiksväxel).GetCustomAttributes<ProductAttribute>().ToList();
            Assert.Equal(new[] { "Telefonväxel", "Talsvarsmeny", "Ringgrupp med Köhantering" }, products.Select(p => p.Desc));
            Assert.Equal(new[] { 1, 1, 5 }, products.Select(p => p.Count));
        }

        [Fact]
        public void ReportFilterAndChartsAreReadFromAttributes()
        {
            // FilterRequired is false, so the queue filter is optional. SumCalls has no
            // AllowedChartTypeAttribute at all.
            var report = Member(ReportType.QueueCalls).GetCustomAttribute<ReportAttribute>();
            Assert.Equal("Filtrera på kö", report.FilterName);
            Assert.False(report.FilterRequired);
            Assert.Equal(new[] { ChartType.HalfRadialGauge },
                Member(ReportType.QueueCalls).GetCustomAttributes<AllowedChartTypeAttribute>().Select(a => a.Chart));
            Assert.Empty(Member(ReportType.SumCalls).GetCustomAttributes<AllowedChartTypeAttribute>());
        }

        [Fact]
        public void DescriptionFallsBackToTheMemberName()
        {
            // HallandsLän has a Description with a space and 'ä'. GatewaySweden has none, so its
            // member name is returned.
            Assert.Equal("Hallands län", DescriptionValue.GetDescription(KommunId.HallandsLän));
            Assert.Equal("GatewaySweden", DescriptionValue.GetDescription(KommunId.GatewaySweden));
        }
    }
}
