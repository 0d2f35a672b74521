/*
 * Drives the custom-button and custom-conversion dialogs as a user would, then checks what they
 * leave behind in the simple, classic and extended views. FormDriver.WhileModal answers modal
 * dialogs, running its steps in order against the topmost form. A step that opens another dialog
 * uses Press, so that dialog appears on a later timer tick. The constructor resets saved settings,
 * so each test starts from the defaults.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Pelretor.DralaVo.Tests.FormDriver;

namespace Pelretor.DralaVo.Tests
{
	public class DialogTests
	{
		public DialogTests()
		{
			ResetSettings();
		}

		[Fact]
		public void SetButtonsAddsAQuickButtonAndInsistsOnAName()
		{
			using (MainForm form = ShowMainForm())
			{
				SimpleConvert simple = Get<SimpleConvert>(form, "_simpleConvert");
				// Entries take the form name:fromUnit_toUnit, separated by commas. They fill the
				// dialog's rows in order, so row one shows gram to ounce.
				simple.UserButtons = "Grams:139_140,Feet:2_1";
				ToolStripButton setButtons = Get<ToolStripButton>(form, "_setButtons");
				WhileModal(setButtons.PerformClick, On<CustomButtons>(dialog =>
				{
					Assert.Equal("gram", Get<ComboBox>(dialog, "_from1").Text);
					Assert.Equal("ounce", Get<ComboBox>(dialog, "_to1").Text);
					Assert.Equal("Grams", Get<TextBox>(dialog, "_name1").Text);
					Assert.Equal("(none)", Get<ComboBox>(dialog, "_from3").GetItemText(Get<ComboBox>(dialog, "_from3").Items[0]));

					Assert.Equal("Feet", Get<TextBox>(dialog, "_name2").Text);
					Choose(Get<ComboBox>(dialog, "_from2"), "kilogram");
					// Once a from unit is chosen, the to list keeps only units of that unit's
					// category, after its leading (none) entry.
					Assert.All(Get<ComboBox>(dialog, "_to2").Items.Cast<Conversion>().Skip(1), unit => Assert.Equal(6, unit.Category));
					Choose(Get<ComboBox>(dialog, "_from2"), "mile");
					Choose(Get<ComboBox>(dialog, "_to2"), "kilometre");
					Get<Button>(dialog, "_ok").PerformClick();
					// With an error, OK leaves DialogResult at None. The dialog stays open and
					// marks the second name box.
					Assert.Equal(DialogResult.None, dialog.DialogResult);
					Assert.NotEqual("", Get<ErrorProvider>(dialog, "_errors").GetError(Get<TextBox>(dialog, "_name2")));

					// Clearing row one and renaming row two lets OK close the dialog. The
					// remaining row then becomes the first button, and the second button is left
					// blank.
					Choose(Get<ComboBox>(dialog, "_from1"), "(none)");
					Get<TextBox>(dialog, "_name2").Text = "Miles";
					Get<Button>(dialog, "_ok").PerformClick();
				}));
				Button first = Get<Button>(simple, "_userDef1");
				Assert.Equal("Miles", first.Text);
				Assert.Equal("mile to kilometre", Get<ToolTip>(simple, "_toolTip").GetToolTip(first));
				Assert.Equal("", Get<Button>(simple, "_userDef2").Text);
				TextBox box = Get<TextBox>(simple, "_convertFrom");
				box.Text = "10";
				// A quick button converts the box's value in place: 10 miles becomes 16.09344.
				first.PerformClick();
				Assert.Equal("16.09344", box.Text);

				WhileModal(setButtons.PerformClick, On<CustomButtons>(dialog =>
				{
					Get<TextBox>(dialog, "_name1").Text = "Renamed";
					// Cancel discards the rename, so the button keeps its name.
					Get<Button>(dialog, "_cancel").PerformClick();
				}));
				Assert.Equal("Miles", first.Text);
			}
		}

		[Fact]
		public void SetConversionsAddsAndRemovesCustomCategoriesAndUnits()
		{
			using (MainForm form = ShowMainForm())
			{
				Converter converter = Get<Converter>(form, "_converter");
				converter.AddConversion(new Conversion(81, "Old", 9001, "foo", 1, 0, false));
				converter.AddConversion(new Conversion(81, "Old", 9002, "bar", 2, 0, false));
				SimpleConvert simple = Get<SimpleConvert>(form, "_simpleConvert");
				simple.SetConversions(converter);
				// FooBar refers to unit 9002, which this test later removes through the dialog.
				simple.UserButtons = "FooBar:9001_9002,Miles:51_53";

				WhileModal(Get<ToolStripButton>(form, "_setConversions").PerformClick,
					On<CustomConversions>(dialog => Press(Get<Button>(dialog, "_addCategory"))),
					On<CustomCategory>(dialog =>
					{
						// Three names are refused: an empty name, a built-in category name and an
						// existing custom one. Each keeps the dialog open with an error on the
						// name box.
						foreach (string refused in new[] { "", "Length", "Old" })
						{
							Get<TextBox>(dialog, "_categoryName").Text = refused;
							Get<Button>(dialog, "_ok").PerformClick();
							Assert.Equal(DialogResult.None, dialog.DialogResult);
							Assert.NotEqual("", Get<ErrorProvider>(dialog, "_errors").GetError(Get<TextBox>(dialog, "_categoryName")));
						}
						Get<TextBox>(dialog, "_categoryName").Text = "Data";
						Get<Button>(dialog, "_ok").PerformClick();
					}),
					On<CustomConversions>(dialog =>
					{
						Assert.Equal("Data", Get<ListBox>(dialog, "_chooseCategory").Text);
						Press(Get<Button>(dialog, "_addConversion"));
					}),
					On<CustomConversion>(dialog =>
					{
						// For the first unit of an empty category, the formula group starts
						// disabled.
						Assert.False(Get<GroupBox>(dialog, "_conversionGroup").Enabled);
						Get<TextBox>(dialog, "_unitName").Text = "byte";
						Get<Button>(dialog, "_ok").PerformClick();
					}),
					On<CustomConversions>(dialog => Press(Get<Button>(dialog, "_addConversion"))),
					On<CustomConversion>(dialog =>
					{
						// With byte now in the category, the formula label names it. A factor that
						// does not read as a number keeps the dialog open until it is corrected.
						Assert.Equal("byte = (value +", Get<RadioButton>(dialog, "_normal").Text);
						Get<TextBox>(dialog, "_unitName").Text = "kilobyte";
						Get<TextBox>(dialog, "_normalFactor").Text = "lots";
						Get<Button>(dialog, "_ok").PerformClick();
						Assert.Equal(DialogResult.None, dialog.DialogResult);
						Assert.NotEqual("", Get<ErrorProvider>(dialog, "_errors").GetError(Get<TextBox>(dialog, "_normalFactor")));
						Get<TextBox>(dialog, "_normalFactor").Text = "1024";
						Get<Button>(dialog, "_ok").PerformClick();
					}),
					On<CustomConversions>(dialog =>
					{
						Choose(Get<ListBox>(dialog, "_chooseCategory"), "Old");
						Choose(Get<ListBox>(dialog, "_chooseConversion"), "bar");
						Press(Get<Button>(dialog, "_removeConversion"));
					}),
					Answer("No"),
					On<CustomConversions>(dialog =>
					{
						// Answering No to the removal prompt keeps both units listed.
						Assert.Equal(2, Get<ListBox>(dialog, "_chooseConversion").Items.Count);
						Press(Get<Button>(dialog, "_removeConversion"));
					}),
					Answer("Yes"),
					On<CustomConversions>(dialog =>
					{
						// Yes removed bar from the converter itself, not only from the list.
						Assert.Null(converter[9002]);
						Press(Get<Button>(dialog, "_removeCategory"));
					}),
					Answer("No"),
					On<CustomConversions>(dialog =>
					{
						// No to removing the category keeps its remaining unit in the converter.
						Assert.NotNull(converter[9001]);
						Press(Get<Button>(dialog, "_removeCategory"));
					}),
					Answer("Yes"),
					On<CustomConversions>(dialog =>
					{
						// Yes removes every unit of category 81. Closing the dialog then ends the
						// step queue.
						Assert.Empty(converter.CategoryConversions(81));
						dialog.Close();
					}));

				// Buttons that named a removed unit are dropped and the others move up, so Miles
				// is first and the second slot is blank.
				Assert.Equal("Miles", Get<Button>(simple, "_userDef1").Text);
				Assert.Equal("", Get<Button>(simple, "_userDef2").Text);

				Get<ToolStripMenuItem>(form, "_chooseClassicMode").PerformClick();
				ClassicConvert classic = Get<ClassicConvert>(form, "_classicConvert");
				// The category and units made in the dialogs work in classic mode: 2 kilobytes at
				// factor 1024 gives 2048 bytes.
				Choose(Get<ComboBox>(classic, "_category"), "Data");
				Type(Get<TextBox>(classic, "_convertFrom"), "2");
				Choose(Get<ComboBox>(classic, "_from"), "kilobyte");
				Choose(Get<ComboBox>(classic, "_to"), "byte");
				Assert.Equal("2048", Get<TextBox>(classic, "_result").Text);

				Get<ToolStripMenuItem>(form, "_chooseExtendedMode").PerformClick();
				ExtendedConvert extended = Get<ExtendedConvert>(form, "_extendedConvert");
				Get<TextBox>(extended, "_convertFrom").Text = "2";
				// Typing a prefix and leaving the box picks kilobyte as the from unit. The to box
				// is cleared first, so the typed text alone decides its completion.
				Type(Get<ComboBox>(extended, "_fromUnits"), "kilob");
				Leave(Get<ComboBox>(extended, "_fromUnits"));
				Get<ComboBox>(extended, "_toUnits").Text = "";
				Type(Get<ComboBox>(extended, "_toUnits"), "byte");
				Assert.Equal("2048", Get<TextBox>(extended, "_result").Text);
			}
		}

		[Fact]
		public void CustomConversionChecksTheChosenFormulaAndUnusedName()
		{
			Converter converter = new Converter();
			converter.AddConversion(new Conversion(81, "Data", 9001, "byte", 1, 0, false));
			// The dialog is built directly on a converter for category 81, without the main form,
			// so the name check sees byte as taken.
			using (CustomConversion dialog = new CustomConversion(converter, 81))
			{
				dialog.Show();
				TextBox name = Get<TextBox>(dialog, "_unitName");
				ErrorProvider errors = Get<ErrorProvider>(dialog, "_errors");
				name.Text = "byte";
				Get<RadioButton>(dialog, "_inverse").Checked = true;
				// Only the factor of the chosen inverse formula is checked. The normal box's junk
				// gets no error, while the inverse box and the duplicate name do.
				Get<TextBox>(dialog, "_normalFactor").Text = "ignored";
				Get<TextBox>(dialog, "_inverseFactor").Text = "eight";
				Get<Button>(dialog, "_ok").PerformClick();
				Assert.Equal(DialogResult.None, dialog.DialogResult);
				Assert.NotEqual("", errors.GetError(name));
				Assert.NotEqual("", errors.GetError(Get<TextBox>(dialog, "_inverseFactor")));
				Assert.Equal("", errors.GetError(Get<TextBox>(dialog, "_normalFactor")));

				name.Text = "bits per byte";
				Get<TextBox>(dialog, "_inverseFactor").Text = "8";
				Get<Button>(dialog, "_ok").PerformClick();
				Assert.Equal(DialogResult.OK, dialog.DialogResult);
				Assert.True(dialog.Inverse);
				// A valid inverse factor closes with OK and exposes the parsed values.
				Assert.Equal(8, dialog.Factor);
			}
			InCulture("de-DE", () =>
			{
				// Category 82 has no units here. Under a comma-decimal culture the dialog still
				// starts with factor 1.
				using (CustomConversion first = new CustomConversion(converter, 82))
				{
					Assert.Equal(1, first.Factor);
				}
			});
		}
	}
}
