using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Pelretor.DralaVo
{
    public partial class ExtendedConvert : UserControl
    {
        private Converter _converter;
        private Conversion _fromConversion;
        private bool _fromBlock;
        private bool _toBlock;

        public ExtendedConvert()
        {
            InitializeComponent();
        }

        public void SetConversions(Converter converter)
        {
            _converter = converter;
        }

        public void DoDragEnter(object sender, DragEventArgs e)
        {
            ExtendedConvert_DragEnter(sender, e);
        }

        public void DoDragDrop(object sender, DragEventArgs e)
        {
            ExtendedConvert_DragDrop(sender, e);
        }

        private Regex _numberRegEx = new Regex("^[-]?[0-9]*\\.?[0-9]+([eE][-]?[0-9]+)?$");
        /// <summary>
        /// Accepts every prefix of a valid number, including "", "-", "." and "1e-", so typing can
        /// pass through incomplete states that _numberRegEx would reject.
        /// </summary>
        private Regex _partialRegEx = new Regex("^[-]?[0-9]*\\.?[0-9]*([eE][-]?[0-9]*)?$");

        private double GetNumber(String number)
        {
            double result = double.NaN;
            if (number.Length > 0)
            {
                // A leading 'e' gets a zero mantissa: "e5" becomes "0e5".
                if (number[0] == 'e')
                    number = "0" + number;
                // A trailing 'e' gets a zero exponent so "1e" is a number: "1e" becomes "1e0".
                if (number[number.Length - 1] == 'e')
                    number += "0";
                int pos = number.IndexOf('.');
                if (pos >= 0)
                {
                    // A dot needs a digit after it to match _numberRegEx: "5." becomes "5.0",
                    // "." becomes ".0" and "5.e3" becomes "5.0e3".
                    if (pos == number.Length - 1)
                        number += "0";
                    else if (number[pos + 1] == 'e' || number[pos + 1] == '-')
                        number = number.Substring(0, pos + 1) + "0" + number.Substring(pos + 1);
                }
                // A minus past index 0 cannot be a leading sign, so it is read as a negative
                // exponent. A trailing one gets a zero digit, so "-" becomes "-0", and an 'e' is
                // put in front when missing: "2-3" becomes "2e-3".
                pos = number.LastIndexOf('-');
                if (pos >= 0)
                {
                    if (pos == number.Length - 1)
                        number += "0";
                    if (pos > 0 && number[pos - 1] != 'e')
                        number = number.Substring(0, pos) + 'e' + number.Substring(pos);
                }
                // Anything that still fails the full pattern, or lies beyond the range of a double,
                // gives NaN, which is the only failure signal callers check. An empty string also
                // gives NaN.
                result = _numberRegEx.IsMatch(number) && double.TryParse(number, NumberStyles.Float, CultureInfo.InvariantCulture, out result) ? result : double.NaN;
            }
            return result;
        }

        private void ExtendedConvert_DragEnter(object sender, DragEventArgs e)
        {
            if ((e.AllowedEffect & DragDropEffects.Copy) != DragDropEffects.Copy)
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            if (!e.Data.GetDataPresent(DataFormats.Text))
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            // Get the dragged text
            string strData = e.Data.GetData(DataFormats.Text).ToString().Trim();   
            if (Double.IsNaN(GetNumber(strData)))
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            e.Effect = DragDropEffects.Copy;
        }

        private void ExtendedConvert_DragDrop(object sender, DragEventArgs e)
        {
            // Get the dragged text
            _convertFrom.Text = e.Data.GetData(DataFormats.Text).ToString().Trim();
        }

        private void _convertFrom_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace, paste and copy are always valid
            if (e.KeyChar != 8 && e.KeyChar != 22 && e.KeyChar != 3)
            {
                // But the accepted ones must be considered
                if (e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == '.' || e.KeyChar == '-' || e.KeyChar == 'e')
                {
                    // They are only valid in this context
                    string testString = _convertFrom.Text.Substring(0, _convertFrom.SelectionStart) + e.KeyChar +
                        _convertFrom.Text.Substring(_convertFrom.SelectionStart + _convertFrom.SelectionLength);
                    // Tests the text as it would be after the key replaces the current selection,
                    // so a key that would break the partial pattern is swallowed.
                    e.Handled = !_partialRegEx.IsMatch(testString);
                }
                else
                    // Not a number, not a control key
                    e.Handled = true;
            }
        }

        private void _convertFrom_TextChanged(object sender, EventArgs e)
        {
            // Compute answer whenever convert from text is changed
            if (_convertFrom.Text.Length != 0 && Double.IsNaN(GetNumber(_convertFrom.Text.ToLower())))
            {
                // Setting Text raises TextChanged again, and the empty string skips the check on
                // the next pass.
                _convertFrom.Text = "";
                return;
            }
            if (_fromConversion != null && _toUnits.Items.Count > 0)
            {
                double result = GetNumber(_convertFrom.Text.ToLower());
                // Not really the right time to do the conversion based upon what
                // _toUnits has as text, but good enough
                result = _converter.Convert(result, _fromConversion.Unit, ((Conversion)_toUnits.Items[0]).Unit);
                _result.Text = result.ToString("G");
            }
        }

        private void _fromUnits_TextChanged(object sender, EventArgs e)
        {
            if (!_fromBlock) // Prevent recursive calls: manipulating the text here causes further text change events
            {
                _fromBlock = true;
                int start = _fromUnits.SelectionStart;
                // A caret at 0 with text present means the text was set programmatically, so the
                // whole text is taken as the typed prefix.
                if (start == 0 && _fromUnits.Text.Length > 0)
                    start = _fromUnits.Text.Length;
                string beginning = _fromUnits.Text.Substring(0, start).ToLower();
                _fromUnits.Items.Clear();
                _toUnits.Items.Clear();
                _toUnits.Text = "";
                _result.Text = "";
                // The source unit is reset on every edit, so the target list and result are
                // cleared with it and rebuilt when focus leaves.
                _fromConversion = null;

                // Because binds are two-way, because we can't seem to choose validation times, and because we can't
                // use the data source bind without making AutoC come and go, the below is required do make the
                // display member do what it says - display - while the contents of the Items does what it says - hold!
                _fromUnits.DisplayMember = "UnitName";
                _toUnits.DisplayMember = "UnitName";

                if (beginning.Length > 0) // List units that start with typed beginning
                {
                    foreach (Conversion c in _converter.Conversions)
                        if (c.UnitName.ToLower().StartsWith(beginning))
                            _fromUnits.Items.Add(c);
                }
                if (_fromConversion == null && _fromUnits.Items.Count > 0)
                {
                    _fromConversion = (Conversion)_fromUnits.Items[0];
                }
                // This replaces the typed prefix with the first match's full name. The caret is
                // then put back at the end of the prefix so typing continues from there.
                if (_fromConversion != null)
                    _fromUnits.Text = _fromConversion.UnitName;
                _fromUnits.SelectionStart = start;
                _fromUnits.SelectionLength = 0;
                // The guard is cleared only at the end, so the Text, Items and Selection changes
                // above do not re-enter this handler.
                _fromBlock = false;
            }
        }

        private void _fromUnits_Leave(object sender, EventArgs e)
        {
            // Target candidates are all units of the same category as the source, including the
            // source itself. They replace the list, so leaving the box again adds no duplicates.
            if (_fromConversion != null)
            {
                _toUnits.Items.Clear();
                foreach (Conversion c in _converter.Conversions)
                    if (c.Category == _fromConversion.Category)
                        _toUnits.Items.Add(c);
            }
            if (_toUnits.Items.Count > 0)
            {
                _toUnits.SelectedIndex = 0;
                // Selecting index 0 makes the first target current, so the value is converted at
                // once.
                _convertFrom_TextChanged(sender, new EventArgs());
            }
            _fromUnits.SelectionStart = 0;
            _fromUnits.SelectionLength = 0;
        }

        private void _fromUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void _toUnits_TextChanged(object sender, EventArgs e)
        {
            if (!_toBlock) // Prevent recursive calls: manipulating the text here causes further text change events
            {
                _toBlock = true;
                // The end of the selection is used because the completed name after the caret is
                // selected text, not typed text.
                int start = _toUnits.SelectionStart + _toUnits.SelectionLength;
                if (start == 0 && _toUnits.Text.Length > 0)
                    start = _toUnits.Text.Length;
                string beginning = _toUnits.Text.Substring(0, start).ToLower();
                _toUnits.Items.Clear();

                // Target suggestions are limited to the source unit's category. Nothing is listed
                // until a source unit is set.
                if (beginning.Length > 0 && _fromConversion != null) // List units that start with typed beginning
                {
                    foreach (Conversion c in _converter.Conversions)
                        if (c.Category == _fromConversion.Category && c.UnitName.ToLower().StartsWith(beginning))
                            _toUnits.Items.Add(c);
                }
                if (_toUnits.Items.Count > 0)
                {
                    _toUnits.Text = ((Conversion)_toUnits.Items[0]).UnitName;
                    _convertFrom_TextChanged(sender, new EventArgs());
                }
                _toUnits.SelectionStart = start; 
                _toBlock = false;
            }
        }

        private void _toUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
    }
}
