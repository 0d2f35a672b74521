/*
 * Checks the main form: switching modes, which view shows and the window size in each mode, saving
 * settings on close and restoring them on the next start, dropping text onto the form, and the
 * About box. Each test resets saved settings first, so forms open as on a first run. Private
 * controls and handlers are reached by reflection through FormDriver.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Pelretor.DralaVo.Tests.FormDriver;

namespace Pelretor.DralaVo.Tests
{
	public class MainFormTests
	{
		public MainFormTests()
		{
			ResetSettings();
		}

		[Fact]
		public void StartsInSimpleModeAndEachModeShowsItsViewAlone()
		{
			using (MainForm form = ShowMainForm())
			{
				Control[] views = { Get<Control>(form, "_simpleConvert"), Get<Control>(form, "_extendedConvert"), Get<Control>(form, "_classicConvert") };
				ToolStripMenuItem[] modes = { Get<ToolStripMenuItem>(form, "_chooseSimpleMode"), Get<ToolStripMenuItem>(form, "_chooseExtendedMode"), Get<ToolStripMenuItem>(form, "_chooseClassicMode") };
				// Expected window heights for simple, extended and classic modes, in that order.
				// The width is 336 in every mode.
				int[] heights = { 218, 192, 233 };
				ToolStripButton setButtons = Get<ToolStripButton>(form, "_setButtons");
				Assert.True(views[0].Visible && !views[1].Visible && !views[2].Visible);
				Assert.Equal("DralaVo", form.Text);

				// Modes are clicked from classic down to simple, so the loop also proves switching
				// back to the starting mode.
				for (int mode = 2; mode >= 0; mode--)
				{
					modes[mode].PerformClick();
					for (int other = 0; other < 3; other++)
					{
						Assert.Equal(other == mode, views[other].Visible);
						Assert.Equal(other == mode, modes[other].Checked);
					}
					Assert.Equal(new Size(336, heights[mode]), form.Size);
					// The custom-buttons toolbar button is enabled only in simple mode.
					Assert.Equal(mode == 0, setButtons.Enabled);
				}
			}
		}

		[Fact]
		public void SettingsAreSavedOnCloseAndRestoredOnStart()
		{
			// This form is not in a using block: its Close must save the settings that the next
			// MainForm reads.
			MainForm form = ShowMainForm();
			Converter converter = Get<Converter>(form, "_converter");
			converter.AddConversion(new Conversion(81, "Data", 9001, "byte", 1, 0, false));
			converter.AddConversion(new Conversion(81, "Data", 9002, "kilobyte", 1024, 0, false));
			Get<SimpleConvert>(form, "_simpleConvert").UserButtons = "Miles:51_53,Bytes:9002_9001";
			ClassicConvert classic = Get<ClassicConvert>(form, "_classicConvert");
			classic.SetConversions(converter);
			classic.SelectedCategory = 81;
			// Selected units are written as from:to, with each side a category=unit entry. Here
			// the pair is kilobyte to byte in category 81.
			classic.SelectedUnits = "81=9002:81=9001";
			Get<ToolStripMenuItem>(form, "_chooseClassicMode").PerformClick();
			form.Location = new Point(40, 30);
			form.Close();

			using (MainForm restored = ShowMainForm())
			{
				Assert.Equal(new Point(40, 30), restored.Location);
				Assert.True(Get<ToolStripMenuItem>(restored, "_chooseClassicMode").Checked);
				Assert.True(Get<Control>(restored, "_classicConvert").Visible);
				Assert.Equal(new Size(336, 233), restored.Size);
				Assert.Equal("kilobyte", Get<Converter>(restored, "_converter")[9002].UnitName);
				// StartsWith lets the restored list go on past the two buttons set here.
				Assert.StartsWith("Miles:51_53,Bytes:9002_9001,", Get<SimpleConvert>(restored, "_simpleConvert").UserButtons);
				ClassicConvert restoredClassic = Get<ClassicConvert>(restored, "_classicConvert");
				Assert.Equal(81, restoredClassic.SelectedCategory);
				Assert.Equal("kilobyte", ((Conversion)Get<ComboBox>(restoredClassic, "_from").SelectedItem).UnitName);
				Assert.Equal("byte", ((Conversion)Get<ComboBox>(restoredClassic, "_to").SelectedItem).UnitName);
				// After the form closes at a point far off every screen, the next form must not
				// open there.
				restored.Location = new Point(-5000, -5000);
				restored.Close();
			}
			using (MainForm offScreen = ShowMainForm())
			{
				Assert.NotEqual(new Point(-5000, -5000), offScreen.Location);
			}
		}

		[Fact]
		public void DroppedNumberGoesToTheVisibleViewAndJunkIsRefused()
		{
			using (MainForm form = ShowMainForm())
			{
				DragEventArgs number = Drag("12.5");
				// The handlers are called directly with built event args. DragEnter sets Effect to
				// Copy for text that reads as a number and to None for other text.
				Call(form, "MainForm_DragEnter", form, number);
				Assert.Equal(DragDropEffects.Copy, number.Effect);
				Call(form, "MainForm_DragDrop", form, number);
				Assert.Equal("12.5", Get<TextBox>(Get<SimpleConvert>(form, "_simpleConvert"), "_convertFrom").Text);

				DragEventArgs junk = Drag("twelve");
				Call(form, "MainForm_DragEnter", form, junk);
				Assert.Equal(DragDropEffects.None, junk.Effect);

				// In classic mode, the drop lands in the classic view's box instead of the simple
				// one.
				Get<ToolStripMenuItem>(form, "_chooseClassicMode").PerformClick();
				DragEventArgs classic = Drag("7");
				Call(form, "MainForm_DragEnter", form, classic);
				Assert.Equal(DragDropEffects.Copy, classic.Effect);
				Call(form, "MainForm_DragDrop", form, classic);
				Assert.Equal("7", Get<TextBox>(Get<ClassicConvert>(form, "_classicConvert"), "_convertFrom").Text);
			}
		}

		[Fact]
		public void AboutShowsTheVersionAndTheOwnersIcon()
		{
			using (MainForm form = ShowMainForm())
			{
				string text = null;
				Image icon = null;
				WhileModal(() => Get<ToolStripButton>(form, "_aboutDralaVo").PerformClick(),
					On<AboutDralaVo>(about =>
					{
						text = Get<Label>(about, "_aboutText").Text;
						icon = Get<PictureBox>(about, "_appIcon").Image;
						about.Close();
					}));
				// The About text must carry the assembly's informational version, with its {0}
				// placeholder filled in.
				Assert.Contains("Version " + typeof(MainForm).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion, text);
				Assert.DoesNotContain("{0}", text);
				Assert.NotNull(icon);
			}
		}

		private static DragEventArgs Drag(string text)
		{
			// Copy and Move are allowed and the effect starts as None, so an Effect of Copy
			// afterwards can only have been set by DragEnter.
			return new DragEventArgs(new DataObject(DataFormats.Text, text), 0, 0, 0, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.None);
		}
	}
}
