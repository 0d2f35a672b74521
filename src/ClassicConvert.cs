/*
 * Lets the user pick a measurement category and two units, type or drop a number, and see it
 * converted with the formula shown, using a Converter passed in through SetConversions.
 * SetConversions must run first: it fills the category list and selects its first entry, which
 * fires the category handler that fills both unit lists and picks their units from per-category
 * memories or defaults. Changing either unit or the input text reruns the conversion, and each
 * unit change is stored per category in two dictionaries that SelectedUnits writes out as text and
 * reads back. Input is screened per keystroke against a prefix pattern, and GetNumber completes
 * partial text so that it still parses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Pelretor.DralaVo {
    public class ClassicConvert : UserControl {
        private IContainer components;
        private TextBox _result;
        private Label _givesLabel;
        private ComboBox _to;
        private Label _toLabel;
        private ComboBox _from;
        private Label _fromLabel;
        private TextBox _convertFrom;
        private Label _ofLabel;
        private ComboBox _category;
        private Label _convertingLabel;
        private TextBox _formula;
        private Label _formulaLabel;
        private ToolTip _toolTip;
        /// <summary>
        /// Set only by SetConversions; every handler that fills the lists or converts dereferences
        /// it, so the control must not be used before that call.
        /// </summary>
        private Converter _converter;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The three combo boxes are sorted drop-down lists, so an item's index is its place in
        /// sorted order, not its place in the converter's list. Drag events are hooked on both the
        /// input box and the control itself.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this._result = new System.Windows.Forms.TextBox();
            this._givesLabel = new System.Windows.Forms.Label();
            this._to = new System.Windows.Forms.ComboBox();
            this._toLabel = new System.Windows.Forms.Label();
            this._from = new System.Windows.Forms.ComboBox();
            this._fromLabel = new System.Windows.Forms.Label();
            this._convertFrom = new System.Windows.Forms.TextBox();
            this._ofLabel = new System.Windows.Forms.Label();
            this._category = new System.Windows.Forms.ComboBox();
            this._convertingLabel = new System.Windows.Forms.Label();
            this._formula = new System.Windows.Forms.TextBox();
            this._formulaLabel = new System.Windows.Forms.Label();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // _result
            // 
            this._result.Location = new System.Drawing.Point(88, 117);
            this._result.Name = "_result";
            this._result.ReadOnly = true;
            this._result.Size = new System.Drawing.Size(230, 20);
            this._result.TabIndex = 19;
            // 
            // _givesLabel
            // 
            this._givesLabel.AutoSize = true;
            this._givesLabel.Location = new System.Drawing.Point(12, 120);
            this._givesLabel.Name = "_givesLabel";
            this._givesLabel.Size = new System.Drawing.Size(57, 13);
            this._givesLabel.TabIndex = 18;
            this._givesLabel.Text = "Gives you:";
            // 
            // _to
            // 
            this._to.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._to.DisplayMember = "UnitName";
            this._to.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._to.FormattingEnabled = true;
            this._to.Location = new System.Drawing.Point(88, 90);
            this._to.Name = "_to";
            this._to.Size = new System.Drawing.Size(230, 21);
            this._to.Sorted = true;
            this._to.TabIndex = 17;
            this._toolTip.SetToolTip(this._to, "Select the unit you want to convert to.");
            this._to.SelectedIndexChanged += new System.EventHandler(this._to_SelectedIndexChanged);
            // 
            // _toLabel
            // 
            this._toLabel.AutoSize = true;
            this._toLabel.Location = new System.Drawing.Point(12, 93);
            this._toLabel.Name = "_toLabel";
            this._toLabel.Size = new System.Drawing.Size(23, 13);
            this._toLabel.TabIndex = 16;
            this._toLabel.Text = "To:";
            // 
            // _from
            // 
            this._from.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._from.DisplayMember = "UnitName";
            this._from.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._from.FormattingEnabled = true;
            this._from.Location = new System.Drawing.Point(88, 63);
            this._from.Name = "_from";
            this._from.Size = new System.Drawing.Size(230, 21);
            this._from.Sorted = true;
            this._from.TabIndex = 15;
            this._toolTip.SetToolTip(this._from, "Select the unit of the measurement (to convert from).");
            this._from.SelectedIndexChanged += new System.EventHandler(this._from_SelectedIndexChanged);
            // 
            // _fromLabel
            // 
            this._fromLabel.AutoSize = true;
            this._fromLabel.Location = new System.Drawing.Point(12, 66);
            this._fromLabel.Name = "_fromLabel";
            this._fromLabel.Size = new System.Drawing.Size(33, 13);
            this._fromLabel.TabIndex = 14;
            this._fromLabel.Text = "From:";
            // 
            // _convertFrom
            // 
            this._convertFrom.Location = new System.Drawing.Point(88, 37);
            this._convertFrom.Name = "_convertFrom";
            this._convertFrom.Size = new System.Drawing.Size(230, 20);
            this._convertFrom.TabIndex = 13;
            this._toolTip.SetToolTip(this._convertFrom, "Enter the value of the measurement you want to convert.");
            this._convertFrom.TextChanged += new System.EventHandler(this._convertFrom_TextChanged);
            this._convertFrom.DragDrop += new System.Windows.Forms.DragEventHandler(this.ClassicConvert_DragDrop);
            this._convertFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._convertFrom_KeyPress);
            this._convertFrom.DragEnter += new System.Windows.Forms.DragEventHandler(this.ClassicConvert_DragEnter);
            // 
            // _ofLabel
            // 
            this._ofLabel.AutoSize = true;
            this._ofLabel.Location = new System.Drawing.Point(12, 40);
            this._ofLabel.Name = "_ofLabel";
            this._ofLabel.Size = new System.Drawing.Size(21, 13);
            this._ofLabel.TabIndex = 12;
            this._ofLabel.Text = "Of:";
            // 
            // _category
            // 
            this._category.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._category.DisplayMember = "Name";
            this._category.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._category.FormattingEnabled = true;
            this._category.Location = new System.Drawing.Point(88, 12);
            this._category.Name = "_category";
            this._category.Size = new System.Drawing.Size(230, 21);
            this._category.Sorted = true;
            this._category.TabIndex = 11;
            this._toolTip.SetToolTip(this._category, "Choose what sort of measurement you want to convert.");
            this._category.SelectedIndexChanged += new System.EventHandler(this._category_SelectedIndexChanged);
            // 
            // _convertingLabel
            // 
            this._convertingLabel.AutoSize = true;
            this._convertingLabel.Location = new System.Drawing.Point(12, 15);
            this._convertingLabel.Name = "_convertingLabel";
            this._convertingLabel.Size = new System.Drawing.Size(70, 13);
            this._convertingLabel.TabIndex = 10;
            this._convertingLabel.Text = "Converting a:";
            // 
            // _formula
            // 
            this._formula.Location = new System.Drawing.Point(88, 143);
            this._formula.Name = "_formula";
            this._formula.ReadOnly = true;
            this._formula.Size = new System.Drawing.Size(230, 20);
            this._formula.TabIndex = 21;
            // 
            // _formulaLabel
            // 
            this._formulaLabel.AutoSize = true;
            this._formulaLabel.Location = new System.Drawing.Point(12, 146);
            this._formulaLabel.Name = "_formulaLabel";
            this._formulaLabel.Size = new System.Drawing.Size(73, 13);
            this._formulaLabel.TabIndex = 20;
            this._formulaLabel.Text = "Formula used:";
            // 
            // ClassicConvert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._formula);
            this.Controls.Add(this._formulaLabel);
            this.Controls.Add(this._result);
            this.Controls.Add(this._givesLabel);
            this.Controls.Add(this._to);
            this.Controls.Add(this._toLabel);
            this.Controls.Add(this._from);
            this.Controls.Add(this._fromLabel);
            this.Controls.Add(this._convertFrom);
            this.Controls.Add(this._ofLabel);
            this.Controls.Add(this._category);
            this.Controls.Add(this._convertingLabel);
            this.Name = "ClassicConvert";
            this.Size = new System.Drawing.Size(330, 175);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.ClassicConvert_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.ClassicConvert_DragEnter);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// A complete number: optional leading minus, optional digits, an optional point, at least
        /// one digit, and an optional exponent whose digits are also required. "-.5e-10" matches;
        /// "5." and "5e" do not, which is why GetNumber pads such text before matching.
        /// </summary>
        Regex _numberRegEx = new Regex(@"^[-]?[0-9]*\.?[0-9]+([eE][-]?[0-9]+)?$");

        /// <summary>
        /// Same shape with every digit run optional, so it accepts any prefix a user may be typing,
        /// such as "-", "." or "5e-", and also the empty string.
        /// </summary>
        Regex _partialRegEx = new Regex(@"^[-]?[0-9]*\.?[0-9]*([eE][-]?[0-9]*)?$");

        // Category - selected from unit keys
        Dictionary<int, int> _fromSelections = new Dictionary<int, int>();
        /// <summary>
        /// Same mapping for the target unit list; both are written by the unit handlers and the
        /// SelectedUnits setter, and read by the category handler.
        /// </summary>
        Dictionary<int, int> _toSelections = new Dictionary<int, int>();

        public ClassicConvert() {
            InitializeComponent();
        }

        /// <summary>
        /// Adds one Category per distinct category ID, named from the first conversion that carries
        /// it. Because the list is sorted, index 0 is the first name alphabetically, and selecting
        /// it fires the category handler. With no conversions, setting SelectedIndex to 0 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void SetConversions(Converter converter) {
            _converter = converter;
            _category.Items.Clear();
            _category.DisplayMember = "Name";
            List<int> ids = new List<int>();
            foreach (Conversion conversion in _converter.Conversions) {
                Category category = new Category(conversion.Category, conversion.CategoryName);
                if (!ids.Contains(category.ID)) {
                    ids.Add(category.ID);
                    _category.Items.Add(category);
                }
            }
            _category.SelectedIndex = 0;
        }

        public int SelectedCategory {
            get {
                // With nothing selected the getter reports category 1.
                return (_category.SelectedItem == null) ? 1 :
                    ((Category)_category.SelectedItem).ID;
            }
            // Selects the first item with a matching ID, firing the category handler if the index
            // changes; an unknown ID leaves the selection as it was.
            set {
                for (int i = 0; i < _category.Items.Count; i++) {
                    if (((Category)_category.Items[i]).ID == value) {
                        _category.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        public string SelectedUnits {
            get {

                // Example a=5,b=23:x=43,x=45
                // 5 and 23 are units in category a
                // 43 and 45 are units in category x

                StringBuilder value = new StringBuilder("");

                foreach (int category in _fromSelections.Keys) {
                    if (value.Length > 0) {
                        value.Append(',');
                    }
                    value.Append(category.ToString() + '=' + _fromSelections[category].ToString());
                }

                // An empty memory gives ":". The builder is then non-empty, so the to part starts
                // with a comma: from 3=5 and to 3=6 give "3=5:,3=6", and the setter's
                // RemoveEmptyEntries drops that empty piece.
                value.Append(':');

                foreach (int category in _toSelections.Keys) {
                    if (value.Length > 0) {
                        value.Append(',');
                    }
                    value.Append(category.ToString() + '=' + _toSelections[category].ToString());
                }

                return value.ToString();
            }
            set {

                // Example a=5,b=23:x=43,x=45

                string[] pair = value.Trim().Split(
                    new char[] { ':' }, 
                    StringSplitOptions.RemoveEmptyEntries
                    );
                // Empty pieces are dropped, so text lacking a non-empty part on each side of the
                // colon, including ":", is ignored and leaves both memories untouched.
                if (pair.Length == 2) {

                    // Clearing comes before parsing, so a from part whose pairs all fail to parse
                    // wipes every remembered from unit.
                    _fromSelections.Clear();
                    foreach(string s in pair[0].Trim().Split(
                        new char[] { ',' }, 
                        StringSplitOptions.RemoveEmptyEntries
                        )) {
                        string[] categoryUnit = s.Trim().Split(
                            new char[] { '=' }, 
                            StringSplitOptions.RemoveEmptyEntries
                            );
                        if (categoryUnit.Length == 2) {
                            // A non-integer side makes int.Parse throw and a repeated category
                            // makes Add throw; the empty catch skips that pair, so only integer
                            // pairs are kept and the first pair for a category wins.
                            try {
                                _fromSelections.Add(int.Parse(categoryUnit[0]), int.Parse(categoryUnit[1]));
                            } catch { }
                        }
                    }

                    _toSelections.Clear();
                    foreach(string s in pair[1].Trim().Split(
                        new char[] { ',' }, 
                        StringSplitOptions.RemoveEmptyEntries
                        )) {
                        string[] categoryUnit = s.Trim().Split(
                            new char[] { '=' }, 
                            StringSplitOptions.RemoveEmptyEntries
                            );
                        if (categoryUnit.Length == 2) {
                            try {
                                _toSelections.Add(int.Parse(categoryUnit[0]), int.Parse(categoryUnit[1]));
                            } catch { }
                        }
                    }

                    // Update on new values
                    _category_SelectedIndexChanged(this, new EventArgs());

                }
            }
        }

        /// <summary>
        /// Public so another control can forward its drag events and get the same text check and
        /// drop behaviour.
        /// </summary>
        public void DoDragEnter(object sender, DragEventArgs e) {
            ClassicConvert_DragEnter(sender, e);
        }

        public void DoDragDrop(object sender, DragEventArgs e) {
            ClassicConvert_DragDrop(sender, e);
        }

        /// <summary>
        /// Returns NaN for empty text or text that cannot be made to match _numberRegEx. The
        /// padding below completes the prefixes the key filter allows, so text still being typed
        /// converts instead of being cleared by the TextChanged handler; only lowercase 'e' is
        /// padded.
        /// </summary>
        private double GetNumber(string number) {
            double result = double.NaN;
            if (number.Length > 0) {

                // Prepare for conversion by adding 0 if necessary
                // Properly formatted could be: .5e-10

                if (number[0] == 'e') {
                    // "e5" becomes "0e5", read as 0; a trailing 'e' below gets a 0, so "5e" reads
                    // as 5.
                    number = '0' + number;
                }

                if (number[number.Length - 1] == 'e') {
                    number = number + '0';
                }

                // A point with no digit after it gets a 0, so "." becomes ".0" and "-." becomes
                // "-.0".
                int point = number.IndexOf('.');
                if (point >= 0) {
                    if (point == number.Length - 1) {
                        number = number + '0';
                    } else if (number[point + 1] == 'e' || number[point + 1] == '-') {
                        // A point followed directly by 'e' or '-' gets a 0 after it: "5.e3"
                        // becomes "5.0e3", and "5.-3" becomes "5.0-3", which the minus step then
                        // turns into "5.0e-3".
                        number = number.Substring(0, point + 1) + '0' + number.Substring(point + 1);
                    }
                }

                // A minus beyond index 0 that does not follow an 'e' is read as an exponent sign,
                // so "5-3" becomes "5e-3". A trailing minus gets a 0, so "5e-" becomes "5e-0" and
                // a lone "-" becomes "-0".
                int minus = number.LastIndexOf('-');
                if (minus >= 0) {
                    if (minus == number.Length - 1) {
                        number = number + '0';
                    }
                    // Only the last minus is examined, so "-5e-3" is left alone. The key filter
                    // refuses a minus typed after a digit, so forms like "5-3" arrive only by
                    // paste or drop.
                    if (minus > 0 && number[minus - 1] != 'e') {
                        number = number.Substring(0, minus) + 'e' + number.Substring(minus);
                    }
                }

                // The patterns only accept '.' as the decimal point, so the text is read in the
                // invariant culture. A number beyond the range of a double gives NaN.
                result = (_numberRegEx.IsMatch(number) && double.TryParse(number, NumberStyles.Float, CultureInfo.InvariantCulture, out result)) ? result : double.NaN;
            }
            return result;
        }

        /// <summary>
        /// Allows a copy drop only when the source offers copy and carries text that, trimmed,
        /// parses through GetNumber; otherwise no drop effect is shown.
        /// </summary>
        private void ClassicConvert_DragEnter(object sender, DragEventArgs e) {
            if ((e.AllowedEffect & DragDropEffects.Copy) != DragDropEffects.Copy) {
                e.Effect = DragDropEffects.None;
                return;
            }
            if (!e.Data.GetDataPresent(DataFormats.Text)) {
                e.Effect = DragDropEffects.None;
                return;
            }
            string number = e.Data.GetData(DataFormats.Text).ToString().Trim();
            if (double.IsNaN(GetNumber(number))) {
                e.Effect = DragDropEffects.None;
                return;
            }
            e.Effect = DragDropEffects.Copy;
        }

        private void ClassicConvert_DragDrop(object sender, DragEventArgs e) {
            // Assigning Text fires the TextChanged handler, which converts the value or clears the
            // box.
            _convertFrom.Text = e.Data.GetData(DataFormats.Text).ToString().Trim();
        }

        private void _convertFrom_KeyPress(object sender, KeyPressEventArgs e) {
            // 22 and 3 are the characters Ctrl+V and Ctrl+C send; other control characters, such
            // as Ctrl+X, fall to the last branch and are blocked. Pasted text skips the pattern
            // check and is judged only by the TextChanged handler.
            if (e.KeyChar == '\b' || e.KeyChar == 22 || e.KeyChar == 3) {
                // Allow control (back space, copy, paste)
            } else if (e.KeyChar >= '0' && e.KeyChar <= '9' ||
                e.KeyChar == '.' ||
                e.KeyChar == '-' || e.KeyChar == 'e') {
                // Builds the text as it would be with the key replacing the selection and refuses
                // the key if that is not a valid prefix: with "5e" and the caret at the end, '-'
                // gives "5e-" and is accepted, '.' gives "5e." and is refused.
                string value = _convertFrom.Text.Substring(0, _convertFrom.SelectionStart) + e.KeyChar +
                    _convertFrom.Text.Substring(_convertFrom.SelectionStart + _convertFrom.SelectionLength);
                e.Handled = (!_partialRegEx.IsMatch(value));
            } else {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Converts only once both unit lists have a selection, which skips the call made while the
        /// category handler has set the from list but the freshly cleared to list is still empty.
        /// The result uses the "G" format of the current culture.
        /// </summary>
        private void _convertFrom_TextChanged(object sender, EventArgs e) {
            if (double.IsNaN(GetNumber(_convertFrom.Text.ToLower()))) {
                _convertFrom.Text = "";
            } else if (_from.SelectedItem != null && _to.SelectedItem != null) {
                double value = GetNumber(_convertFrom.Text.ToLower());
                value = _converter.Convert(
                    value,
                    ((Conversion)_from.SelectedItem).Unit,
                    ((Conversion)_to.SelectedItem).Unit 
                    );
                _result.Text = value.ToString("G");
                _formula.Text = _converter.Formula(
                    ((Conversion)_from.SelectedItem).Unit,
                    ((Conversion)_to.SelectedItem).Unit
                    );
            }
        }

        /// <summary>
        /// Setting each SelectedIndex below fires the unit handlers, which convert and record the
        /// choice.
        /// </summary>
        private void _category_SelectedIndexChanged(object sender, EventArgs e) {

            // Select correct units for this category

            int category = ((Category)_category.SelectedItem).ID;

            _from.Items.Clear();
            _to.Items.Clear();

            foreach (Conversion conversion in _converter.Conversions) {
                if (conversion.Category == category) {
                    _from.Items.Add(conversion);
                    _to.Items.Add(conversion);
                }
            }

            int selectedFrom = -1;
            foreach (int key in _fromSelections.Keys) {
                if (key == category) {
                    selectedFrom = _fromSelections[key];
                    break;
                }
            }

            // The from unit is the remembered one for this category or, with none remembered, the
            // first unit in sorted order whose Factor is 1. If none matches, the from list stays
            // unselected and selectedFrom keeps its earlier value.
            for (int i = 0; i < _from.Items.Count; i++) {
                if (
                    selectedFrom >= 0 && ((Conversion)_from.Items[i]).Unit == selectedFrom ||
                    selectedFrom < 0 && ((Conversion)_from.Items[i]).Factor == 1   
                    ) {
                    _from.SelectedIndex = i;
                    selectedFrom = ((Conversion)_from.Items[i]).Unit;
                    break;
                }
            }

            int selectedTo = -1;
            foreach (int key in _toSelections.Keys) {
                if (key == category) {
                    selectedTo = _toSelections[key];
                    break;
                }
            }
            // With no remembered target, the default is the unit whose ID is one above the from
            // unit's: from unit 12 makes the loop look for unit 13.
            if (selectedTo < 0) {
                selectedTo = selectedFrom + 1;
            }

            for (int i = 0; i < _to.Items.Count; i++) {
                if (((Conversion)_to.Items[i]).Unit == selectedTo) {
                    selectedTo = -1;
                    _to.SelectedIndex = i;
                    break;
                }
            }
            // The loop sets selectedTo to -1 on a match, so a value still at 0 or above means no
            // item matched and the first item is taken.
            if (selectedTo >= 0) {
                _to.SelectedIndex = 0;
            }

        }

        private void _from_SelectedIndexChanged(object sender, EventArgs e) {
            // Converts first, then records the unit under its own category, so defaults picked by
            // the category handler are remembered too and appear in SelectedUnits.
            _convertFrom_TextChanged(sender, new EventArgs());
            _fromSelections[((Conversion)_from.SelectedItem).Category] = ((Conversion)_from.SelectedItem).Unit;
        }

        private void _to_SelectedIndexChanged(object sender, EventArgs e) {
            _convertFrom_TextChanged(sender, new EventArgs());
            _toSelections[((Conversion)_to.SelectedItem).Category] = ((Conversion)_to.SelectedItem).Unit;
        }

        /// <summary>
        /// Item for the category list: DisplayMember shows Name, and ID is the key that the unit
        /// lists and selection memories use.
        /// </summary>
        private class Category {
            private int _id;
            private string _name;

            public Category(int id, string name) {
                _id = id;
                _name = name;
            }

            public int ID {
                get { return _id; }
            }

            public string Name {
                get { return _name; }
            }

            // Mono sorts a list by ToString() even when DisplayMember is set.
            public override string ToString() {
                return _name;
            }
        }
    }
}
