/*
 * Checks the Converter on its own, without forms: the numbers Convert and Formula give, which unit
 * pairs can convert, the text round trip of custom conversions and a built-in conversion's text
 * form. xUnit builds a fresh test instance per test, so each test gets its own _converter.
 */
using Xunit;

namespace Pelretor.DralaVo.Tests
{
	public class ConverterTests
	{
		private readonly Converter _converter = new Converter();

		[Fact]
		public void ConvertsPlainOffsetAndInverseUnits()
		{
			// 10 miles at 1609.344 metres each is 16093.44 metres, or 16.09344 kilometres. The
			// last Assert argument is the number of decimal places compared.
			Assert.Equal(16.09344, _converter.Convert(10, 51, 53), 9);
			Assert.Equal(100, _converter.Convert(212, 26, 25), 9);
			Assert.Equal(20, _converter.Convert(5, 210, 32), 9);
			Assert.Equal(0.3732417216, _converter.Convert(1, 149, 19), 12);
		}

		[Fact]
		public void FormulaShowsTheAlgebraOfConvert()
		{
			double factor = 5.0 / 9;
			double move = -32 * factor;
			// Formula prints the offset as a subtraction of its absolute value. For 212: 212 × 5/9
			// = 117.78, minus 17.78 (from -32 × 5/9), gives 100.
			Assert.Equal("x " + factor.ToString() + " - " + System.Math.Abs(move).ToString(), _converter.Formula(26, 25));
			Assert.Equal(212 * factor + move, _converter.Convert(212, 26, 25), 12);
		}

		[Fact]
		public void ConversionExistsOnlyWithinOneCategory()
		{
			Assert.True(_converter.ConversionExists(51, 53));
			Assert.False(_converter.ConversionExists(51, 19));
			Assert.False(_converter.ConversionExists(51, 8999));
		}

		[Fact]
		public void CustomConversionsRoundTripAndDropMalformedEntries()
		{
			_converter.AddConversion(new Conversion(81, "Data", 9001, "byte", 1, 0, false));
			_converter.AddConversion(new Conversion(81, "Data", 9002, "kilobyte", 1024, 0, false));
			_converter.AddConversion(new Conversion(81, "Data", 9003, "nibble", 0.5, 0.25, true));
			string saved = null;
			Converter restored = new Converter();
			FormDriver.InCulture("de-DE", () =>
			{
				saved = _converter.CustomConversions;
				// Saving and loading both run under a comma-decimal culture, so factors such as
				// 0.5 must still round trip. The junk entry appended after a '|' must be dropped,
				// which leaves three conversions in category 81.
				restored.CustomConversions = saved + "|not,a,conversion";
			});
			Assert.Equal("kilobyte", restored[9002].UnitName);
			Assert.Equal("Data", restored[9002].CategoryName);
			Assert.Equal(2048, restored.Convert(2, 9002, 9001), 9);
			Assert.Equal(3, restored.CategoryConversions(81).Length);
			Assert.Equal(0.5, restored[9003].Factor);
			Assert.Equal(0.25, restored[9003].Offset);
			Assert.True(restored[9003].Inverse);
		}

		[Fact]
		public void BuiltInConversionToStringLoadsItsNames()
		{
			Assert.Equal("1,Length,51,mile,1609.344,0, ", _converter[51].ToString());
		}
	}
}
