/*
 * Checks how LMSQuantity formats values: SI prefixes, the time format, scientific suffixes and
 * plain unitless output. Each fact sets the invariant culture first, so the decimal point is a
 * dot.
 */
using System.Globalization;
using System.Threading;
using CommonDataStructures.SISystem;
using Xunit;

namespace Tests.CommonDataStructuresTests
{
	public class LMSQuantityTests
	{
		[Fact]
		public void ValueGetsTheSIPrefixOfItsPowerOfTen()
		{
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
			LMSQuantity q = new LMSQuantity(0.0000025, "m");
			Assert.Equal("2.5 \u00b5m", q.ToString(EnumDataFormat.eSI));
			// 2.5e-6 has the exponent -6, which is the micro prefix.
			Assert.Equal(-6, q.MagExponent);
			Assert.Equal("5 mm", q.CreateFullString(0.005, 0));
		}

		[Fact]
		public void TimeFormatFoldsDaysIntoHoursAndPadsTheSmallerUnits()
		{
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
			LMSQuantity q = new LMSQuantity(90061.5, "s");
			// 90061.5 s is 25 h (90000 s), 1 min and 1.5 s. Minutes get two digits and seconds
			// three decimals.
			Assert.Equal("25h01m1.500s", q.ToString(EnumDataFormat.eTimeFormat));
		}

		[Fact]
		public void UnitlessValuesOutsideTheNiceRangeGetAScientificSuffix()
		{
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
			LMSQuantity q = new LMSQuantity(2500000.0, "");
			Assert.Equal("2.5 10E6", q.ToString(EnumDataFormat.eSI));
		}

		[Fact]
		public void UnitlessZeroAndNegativeValuesArePrintedPlainly()
		{
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
			Assert.Equal("-2.5", new LMSQuantity(-2.5, "").ToString(EnumDataFormat.eSI));
			Assert.Equal("0", new LMSQuantity(0.0, "").ToStringPrecision(2));
		}
	}
}
