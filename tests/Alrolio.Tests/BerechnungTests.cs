/*
 * Checks the Berechnung formulas on small worked values, and the Beaufort bands of
 * ConvertWindSpeedToBft, including their boundaries.
 */
using System;
using Xunit;

namespace Alrolio.Tests
{
	public class BerechnungTests
	{
		readonly Berechnung _calc = new Berechnung();

		[Fact]
		public void FormulasGiveTheExamplesOfTheirComments()
		{
			Assert.Equal(180, _calc.RadToDeg(Math.PI), 10);
			Assert.Equal(Math.PI * (10000 - 625) / 320, _calc.ZwischenErg(10, 5), 10);
			// With 0 as the second argument the subtracted term vanishes: π·10⁴/320 = π·1000/32.
			Assert.Equal(Math.PI * 1000 / 32, _calc.ZwischenErg(10, 0), 10);
			Assert.Equal(5, _calc.RealeZugKraft(10, 60));
			Assert.Equal(0.02, _calc.BruchSichDehnung(0.25, 50, 200, 10, 5));
			Assert.Equal(2000, _calc.MaxZuglast(5, 0.25));
			// Dividing by a zero second argument gives infinity, not an exception.
			Assert.Equal(double.PositiveInfinity, _calc.MaxZuglast(5, 0));
			Assert.Equal(3000, _calc.ZugLastAmStamm(2000, 1.5));
			Assert.Equal(1.5, _calc.StandSich(3, 2));
			// 0/0 gives NaN rather than throwing.
			Assert.True(double.IsNaN(_calc.StandSich(0, 0)));
			Assert.Equal(60, _calc.TensionRupture(2, 3));
		}

		/// <summary>
		/// Each band includes its upper bound: 1.54 is still 1 while 1.56 is already 2, and 32.6 is
		/// 11 while 32.7 is 12.
		/// </summary>
		[Theory]
		[InlineData(0.2, 0)]
		[InlineData(0.3, 1)]
		[InlineData(1.5, 1)]
		[InlineData(1.54, 1)]
		[InlineData(1.56, 2)]
		[InlineData(7.9, 4)]
		[InlineData(32.6, 11)]
		[InlineData(32.7, 12)]
		[InlineData(-4, 3)]
		public void BeaufortBandsEndAtTheirInclusiveUpperBound(double speed, int bft)
		{
			Assert.Equal(bft, _calc.ConvertWindSpeedToBft(speed));
		}
	}
}
