/*
 * A user control that converts the number in its text box in place. Typed keys are checked against
 * a pattern for partial numbers, and GetNumber completes the text before parsing it. Each button's
 * Tag holds "from_to" unit numbers that are passed to the converter, and a button with no Tag only
 * reformats the value. SetConversions has to run before a tagged button is clicked and before
 * UserButtons is set, because those paths use the converter.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

using Pelretor.DralaVo.Properties;

namespace Pelretor.DralaVo
{
	/// <summary>
	/// Stuff the user wants to see on a regular basis.
	/// </summary>
	public partial class SimpleConvert : UserControl
	{
		public SimpleConvert()
		{
			InitializeComponent();
		}

		private Converter _converter;

		public void SetConversions(Converter converter)
		{
		    _converter = converter;
		}

		public string UserButtons
		{
			get
			{
				// Reads the six buttons _userDef1 to _userDef6 in order, writing an empty string
				// when a button has no Tag.
				UserButtons buttons = new UserButtons();
				for (int i = 1; i <= 6; i++)
				{
					Button button = (Button) Controls["_userDef" + i.ToString()];
					buttons.Add(button.Text, button.Tag == null ? "" : (string) button.Tag);
				}

				return buttons.ToString();
			}
			set
			{
				UserButtons buttons = new UserButtons(value);
				// Slots past the end of the string are emptied, so a dropped button disappears.
				for (int i = 0; i < 6; i++)
				{
					Button button = (Button) Controls["_userDef" + (i + 1).ToString()];
					bool used = i < buttons.Count;
					button.Text = used ? buttons.Name(i) : "";
					button.Tag = used ? buttons.Conversion(i) : null;
					_toolTip.SetToolTip(button, used ? buttons.FullName(i, _converter) : "");
				}
			}
		}

		public void DoDragEnter(object sender, DragEventArgs e)
		{
			SimpleConvert_DragEnter(sender, e);
		}

		public void DoDragDrop(object sender, DragEventArgs e)
		{
			SimpleConvert_DragDrop(sender, e);
		}

		/// <summary>
		/// Completes partial input before parsing, e.g. "1.-2" becomes "1.0-2" and then "1.0e-2",
		/// which is 0.01, and "e" becomes "0e0", which is 0. Empty text gives NaN.
		/// </summary>
		private double GetNumber(string number)
		{
			double result = Double.NaN;

			if (number.Length > 0)
			{
				if (number[0] == 'e')
				{
					number = '0' + number;
				}
				if (number[number.Length - 1] == 'e')
				{
					number = number + '0';
				}

				int idx = number.IndexOf('.');
				if (idx >= 0)
				{
					if (idx == number.Length - 1)
					{
						number = number + '0';
					}
					else if (number[idx + 1] == 'e' || number[idx + 1] == '-')
					{
						number = number.Substring(0, idx + 1) + '0' + number.Substring(idx + 1);
					}
				}

				// Found again because the earlier steps may have inserted characters.
				idx = number.LastIndexOf('-');
				// A trailing minus gets a 0, so "-" becomes "-0". A minus after the first character
				// is read as an exponent sign, so an "e" is inserted before it unless one is already
				// there.
				if (idx >= 0)
				{
					if (idx == number.Length - 1)
					{
						number = number + '0';
					}

					if (idx > 0 && number[idx - 1] != 'e')
					{
						number = number.Substring(0, idx) + 'e' + number.Substring(idx);
					}
				}

				// Parses in the invariant culture, as the patterns only accept '.' as the decimal
				// point. A number beyond the range of a double gives NaN.
				result = (_numberRegEx.IsMatch(number) && Double.TryParse(number, NumberStyles.Float, CultureInfo.InvariantCulture, out result) ? result : Double.NaN);
			}

			return result;
		}

		private void SimpleConvert_DragEnter(object sender, DragEventArgs e)
		{
			// A drop is offered only as a copy, of text that GetNumber can read.
			if ((e.AllowedEffect & DragDropEffects.Copy) != DragDropEffects.Copy)
			{
				e.Effect = DragDropEffects.None;
			}
			else if (!e.Data.GetDataPresent(DataFormats.Text))
			{
				e.Effect = DragDropEffects.None;
			}
			else
			{
				string number = e.Data.GetData(DataFormats.Text).ToString().Trim();
				if (Double.IsNaN(GetNumber(number)))
				{
					e.Effect = DragDropEffects.None;
				}
				else
				{
					e.Effect = DragDropEffects.Copy;
				}
			}
		}

		private void SimpleConvert_DragDrop(object sender, DragEventArgs e)
		{
			_convertFrom.Text = e.Data.GetData(DataFormats.Text).ToString().Trim();
		}

		private void _convertFrom_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Characters 8, 22 and 3 are backspace, Ctrl+V and Ctrl+C, so they are let through
			// unchecked; pasted text is checked in _convertFrom_TextChanged instead.
			if (e.KeyChar != 8 && e.KeyChar != 22 && e.KeyChar != 3)
			{
				if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '.' || e.KeyChar == '-' || e.KeyChar == 'e')
				{
					// This is the text as it would be once the key replaces the selection, so a
					// key is refused when it would break the partial pattern.
					string number =
						_convertFrom.Text.Substring(0, _convertFrom.SelectionStart) +
						e.KeyChar +
						_convertFrom.Text.Substring(_convertFrom.SelectionStart + _convertFrom.SelectionLength);
					e.Handled = !_partialRegEx.IsMatch(number);
				}
				else
				{
					e.Handled = true;
				}
			}
		}

		private void _convertFrom_TextChanged(object sender, EventArgs e)
		{
			// Text that GetNumber cannot read, such as a paste, clears the box.
			if (_convertFrom.Text.Length > 0 && Double.IsNaN(GetNumber(_convertFrom.Text.ToLower())))
			{
				_convertFrom.Text = "";
			}
		}

		private void _convert_Click(object sender, EventArgs e)
		{
			// The result replaces the input, so the buttons can be pressed one after another to
			// chain conversions.
			if (_convertFrom.Text.Length > 0)
			{
				double value = GetNumber(_convertFrom.Text.ToLower());
				if (!Double.IsNaN(value))
				{
					if (((Button) sender).Tag == null)
					{
						_convertFrom.Text = value.ToString("G", CultureInfo.InvariantCulture);
					}
					else
					{
						// A Tag of "45_49" converts from unit 45 to unit 49.
						string[] units = ((string) ((Button) sender).Tag).Split('_');
						value = _converter.Convert(value, Int32.Parse(units[0]), Int32.Parse(units[1]));
						_convertFrom.Text = value.ToString("G", CultureInfo.InvariantCulture);
					}
				}
			}
		}
	}
}
