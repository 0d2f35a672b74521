/*
 * Checks the three conversion views inside a shown main form. It covers the simple view's fixed
 * and user buttons, how its box reads and cleans typed text, the extended view's unit-name
 * completion, and the classic view's category, unit, formula and remembered-selection handling.
 * Keys go through FormDriver.Type, so a key the box refuses never reaches its text.
 */
using System.Windows.Forms;
using Xunit;
using static Pelretor.DralaVo.Tests.FormDriver;

namespace Pelretor.DralaVo.Tests
{
	public class ViewTests
	{
		public ViewTests()
		{
			ResetSettings();
		}

		[Fact]
		public void SimpleButtonsConvertTheTypedValue()
		{
			using (MainForm form = ShowMainForm())
			{
				SimpleConvert simple = Get<SimpleConvert>(form, "_simpleConvert");
				TextBox box = Get<TextBox>(simple, "_convertFrom");
				// The box refuses the x key, leaving 10.
				Type(box, "1x0");
				Assert.Equal("10", box.Text);
				// The fixed buttons convert in place and back: 10 miles is 16.09344 km, and
				// converting that back gives 10.
				Get<Button>(simple, "_mi_km").PerformClick();
				Assert.Equal("16.09344", box.Text);
				Get<Button>(simple, "_km_mi").PerformClick();
				Assert.Equal("10", box.Text);

				simple.UserButtons = "Miles:51_53";
				Button user = Get<Button>(simple, "_userDef1");
				Assert.Equal("Miles", user.Text);
				Assert.Equal("mile to kilometre", Get<ToolTip>(simple, "_toolTip").GetToolTip(user));
				user.PerformClick();
				Assert.Equal("16.09344", box.Text);
			}
		}

		[Fact]
		public void SimpleBoxKeepsOnlyTextThatReadsAsANumber()
		{
			using (MainForm form = ShowMainForm())
			{
				SimpleConvert simple = Get<SimpleConvert>(form, "_simpleConvert");
				TextBox box = Get<TextBox>(simple, "_convertFrom");
				Button unassigned = Get<Button>(simple, "_userDef6");
				// Clicking an unassigned user button still rewrites the box as the number it
				// reads. For example, 2-3 reads as 2e-3, giving 0.002, and a lone e5 or point
				// gives 0. Text that does not parse, or overflows like 1e999, is cleared.
				string[,] cases = { { "1.", "1" }, { "e5", "0" }, { "2-3", "0.002" }, { ".", "0" }, { "12abc", "" }, { "1e999", "" } };
				for (int i = 0; i < cases.GetLength(0); i++)
				{
					box.Text = cases[i, 0];
					unassigned.PerformClick();
					Assert.Equal(cases[i, 1], box.Text);
				}
				box.Text = "";
				// The second e is refused as a key, but a minus right after the exponent e is
				// kept.
				Type(box, "1e-2e");
				Assert.Equal("1e-2", box.Text);
				box.Text = "";
				Type(box, "-.5");
				Assert.Equal("-.5", box.Text);

				// Under a comma-decimal culture, 1.5 is still read with a point: 1.5 miles gives
				// 2.414016 km.
				InCulture("de-DE", () =>
				{
					box.Text = "1.5";
					Get<Button>(simple, "_mi_km").PerformClick();
					Assert.Equal("2.414016", box.Text);
				});
			}
		}

		[Fact]
		public void ExtendedCompletesUnitNamesAndConverts()
		{
			using (MainForm form = ShowMainForm())
			{
				Get<ToolStripMenuItem>(form, "_chooseExtendedMode").PerformClick();
				ExtendedConvert extended = Get<ExtendedConvert>(form, "_extendedConvert");
				TextBox value = Get<TextBox>(extended, "_convertFrom");
				ComboBox from = Get<ComboBox>(extended, "_fromUnits");
				ComboBox to = Get<ComboBox>(extended, "_toUnits");
				TextBox result = Get<TextBox>(extended, "_result");
				value.Text = "";
				Type(value, "10");

				Type(from, "mile");
				Assert.Equal("mile", from.Text);
				// Leaving the from box fills the to list with units of mile's category and picks
				// the first entry, so a result already shows.
				Leave(from);
				Conversion first = (Conversion)to.Items[0];
				Assert.Equal(1, first.Category);
				Assert.Equal(first.UnitName, to.Text);
				Assert.Equal(Get<Converter>(form, "_converter").Convert(10, 51, first.Unit).ToString("G"), result.Text);

				to.Text = "";
				// A prefix completes to the full unit name and the result follows at once: 10
				// miles is 16.09344 km, and -.5 miles is -0.804672.
				Type(to, "kilom");
				Assert.Equal("kilometre", to.Text);
				Assert.Equal("16.09344", result.Text);
				value.Text = "";
				Type(value, "-.5");
				Assert.Equal("-.5", value.Text);
				Assert.Equal("-0.804672", result.Text);
				// Overflowing input is cleared from the box.
				value.Text = "1e999";
				Assert.Equal("", value.Text);

				from.Text = "";
				// An unknown unit name empties both unit lists and the result.
				Type(from, "zzz");
				Assert.Empty(from.Items);
				Assert.Empty(to.Items);
				Assert.Equal("", result.Text);
			}
		}

		[Fact]
		public void ClassicConvertsTheChosenUnitsAndShowsTheFormula()
		{
			using (MainForm form = ShowMainForm())
			{
				Get<ToolStripMenuItem>(form, "_chooseClassicMode").PerformClick();
				ClassicConvert classic = Get<ClassicConvert>(form, "_classicConvert");
				ComboBox category = Get<ComboBox>(classic, "_category");
				ComboBox from = Get<ComboBox>(classic, "_from");
				ComboBox to = Get<ComboBox>(classic, "_to");
				// The classic view lists 18 categories with Angle first. Choosing Length starts on
				// metre to foot.
				Assert.Equal("Angle", category.GetItemText(category.Items[0]));
				Assert.Equal(18, category.Items.Count);

				Choose(category, "Length");
				Assert.Equal("metre", from.Text);
				Assert.Equal("foot", to.Text);
				TextBox box = Get<TextBox>(classic, "_convertFrom");
				Type(box, "10");
				Choose(from, "mile");
				Choose(to, "kilometre");
				Assert.Equal("16.09344", Get<TextBox>(classic, "_result").Text);
				box.Text = "";
				Type(box, "-.5");
				Assert.Equal("-.5", box.Text);
				Assert.Equal("-0.804672", Get<TextBox>(classic, "_result").Text);
				box.Text = "1e999";
				Assert.Equal("", box.Text);
				InCulture("de-DE", () =>
				{
					box.Text = "1.5";
					// The result is formatted in the current culture, while the typed 1.5 is still
					// read with a point.
					Assert.Equal((2.414016).ToString("G"), Get<TextBox>(classic, "_result").Text);
				});
				box.Text = "10";
				Assert.Equal(Get<Converter>(form, "_converter").Formula(51, 53), Get<TextBox>(classic, "_formula").Text);
				// SelectedUnits is from:to, with each side holding category=unit entries. The
				// Length entries record mile and kilometre.
				Assert.Contains("1=51", classic.SelectedUnits.Split(':')[0]);
				Assert.Contains("1=53", classic.SelectedUnits.Split(':')[1]);

				// Each category remembers its own chosen pair, so returning to Length restores
				// mile to kilometre.
				Choose(category, "Mass");
				Choose(category, "Length");
				Assert.Equal("mile", from.Text);
				Assert.Equal("kilometre", to.Text);
			}
		}

		[Fact]
		public void ClassicSelectedUnitsAreRestoredAndMalformedTextIgnored()
		{
			using (MainForm form = ShowMainForm())
			{
				ClassicConvert classic = Get<ClassicConvert>(form, "_classicConvert");
				ComboBox from = Get<ComboBox>(classic, "_from");
				ComboBox to = Get<ComboBox>(classic, "_to");
				classic.SelectedCategory = 9;
				Assert.Equal("Celsius", from.Text);
				Assert.Equal("Fahrenheit", to.Text);

				// Entries for other categories are accepted alongside, and category 9 switches to
				// Fahrenheit to kelvin.
				classic.SelectedUnits = "9=26,1=4:9=27";
				Assert.Equal("Fahrenheit", from.Text);
				Assert.Equal("kelvin", to.Text);

				// Text without a from:to pair is ignored, so the earlier choice survives switching
				// away and back.
				classic.SelectedUnits = "9=25";
				classic.SelectedUnits = "nonsense";
				classic.SelectedCategory = 1;
				classic.SelectedCategory = 9;
				Assert.Equal("Fahrenheit", from.Text);
				Assert.Equal("kelvin", to.Text);
			}
		}
	}
}
