/*
 * A dialog that collects a new unit's name and its conversion for one category of a Converter. The
 * constructor fills both radio texts with the name of the category's base unit. The user picks the
 * normal or the inverse form, and OK checks the name and the active pair of number fields.
 * DialogResult.OK is set only when every check passes. The caller then reads UnitName, Inverse,
 * Factor and Offset, and the last two read whichever pair of text boxes the checked radio button
 * selects.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Pelretor.DralaVo.Properties;

namespace Pelretor.DralaVo
{
    public partial class CustomConversion : Form
    {
        #region Fields

        Converter _converter;
        int _category;

        #endregion

        #region Constructor / Destructor

        public CustomConversion(Converter converter, int category)
        {
            _converter = converter;
            _category = category;

            InitializeComponent();
            // InitializeComponent attaches resource error texts to every field. Clearing them here
            // means no error icon shows until _ok_Click sets one.
            _errors.Clear();

            Conversion[] conversions = _converter.CategoryConversions(_category);
            // A category with no conversions has no base unit to relate to, so the new unit is
            // fixed at factor 1.0 and offset 0.0 and the choice is disabled. The fixed text is
            // written in the current culture, which Factor and Offset read it in.
            if (conversions.Length == 0)
            {
                _conversionGroup.Enabled = false;
                _normal.Checked = true;
                _normalFactor.Text = (1.0).ToString("F1");
                _normalOffset.Text = (0.0).ToString("F1");
                _normal.Text = "";
                _inverse.Text = "";
            }
            // The base unit is the first conversion with factor 1.0, offset 0.0 and no inversion.
            // Its name fills the {0} placeholder in both radio texts. If no conversion matches,
            // the texts keep their placeholders.
            foreach (Conversion conversion in conversions)
            {
                if (conversion.Factor == 1.0 &&
                    conversion.Offset == 0.0 &&
                    !conversion.Inverse)
                {
                    _normal.Text = String.Format(_normal.Text, conversion.UnitName);
                    _inverse.Text = String.Format(_inverse.Text, conversion.UnitName);
                    break;
                }
            }
        }

        #endregion

        #region Public Properties

        public string UnitName
        {
            get
            {
                return _unitName.Text;
            }
        }

        public bool Inverse
        {
            get
            {
                // Both radio buttons sit in _conversionGroup, so inverse simply means the normal
                // button is not checked.
                return !_normal.Checked;
            }
        }

        public double Factor
        {
            get
            {
                return Convert.ToDouble(_normal.Checked ?
                                        _normalFactor.Text :
                                        _inverseFactor.Text);
            }
        }

        public double Offset
        {
            get
            {
                return Convert.ToDouble(_normal.Checked ?
                                        _normalOffset.Text :
                                        _inverseOffset.Text);
            }
        }

        #endregion

        #region Event Handlers

        private void _normal_CheckedChanged(object sender, EventArgs e)
        {
            // Only the pair that belongs to the checked form is editable. The handler is attached
            // only to _normal, but it fires on uncheck too, so choosing _inverse also runs it.
            _normalFactor.Enabled = _normal.Checked;
            _normalOffset.Enabled = _normal.Checked;
            _inverseFactor.Enabled = !_normal.Checked;
            _inverseOffset.Enabled = !_normal.Checked;
        }

        private void _ok_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            ComponentResourceManager resources = new ComponentResourceManager(
                                          typeof(CustomConversion));

            // Every check runs rather than stopping at the first failure, so each bad field gets
            // its own error mark at once.
            bool invalid = false;
            _errors.Clear();

            // The name is rejected when it is empty or when it equals an existing unit name in
            // this category under case-sensitive ordinal comparison.
            if (_unitName.Text.Length == 0 ||
                UnitNameUsedInCategory)
            {
                _errors.SetError(_unitName, resources.GetString("_unitName.Error"));
                invalid = true;
            }
            // Only the active pair is validated, so the disabled pair may hold any text.
            if (_normal.Checked)
            {
                if (!IsValidNumber(_normalFactor.Text))
                {
                    _errors.SetError(_normalFactor,
                       resources.GetString("_normalFactor.Error"));
                    invalid = true;
                }
                if (!IsValidNumber(_normalOffset.Text))
                {
                    _errors.SetError(_normalOffset,
                       resources.GetString("_normalOffset.Error"));
                    invalid = true;
                }
            }
            else
            {
                if (!IsValidNumber(_inverseFactor.Text))
                {
                    _errors.SetError(_inverseFactor,
                       resources.GetString("_inverseFactor.Error"));
                    invalid = true;
                }
                if (!IsValidNumber(_inverseOffset.Text))
                {
                    _errors.SetError(_inverseOffset,
                       resources.GetString("_inverseOffset.Error"));
                    invalid = true;
                }
            }
            if (!invalid)
            {
                // Setting DialogResult closes the modal dialog. On failure the dialog stays open
                // and shows the errors.
                DialogResult = DialogResult.OK;
            }

            Cursor = Cursors.Default;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Empty text is never parsed and stays NaN, and a parse exception also yields NaN, so both
        /// count as invalid. For example, "" gives false, "abc" gives false, and "2" gives true.
        /// </summary>
        private bool IsValidNumber(string text)
        {
            double number = Double.NaN;
            try
            {
                if (text.Length > 0)
                {
                    number = Convert.ToDouble(text);
                }
            }
            catch
            {
                number = Double.NaN;
            }
            return !Double.IsNaN(number);

        }

        #endregion

        #region Private Properies

        /// <summary>
        /// The category's conversions are fetched fresh on every read and scanned until the first
        /// name match.
        /// </summary>
        private bool UnitNameUsedInCategory
        {
            get
            {
                bool found = false;
                foreach (Conversion conversion in
                         _converter.CategoryConversions(_category))
                {
                    if (conversion.UnitName == _unitName.Text)
                    {
                        found = true;
                        break;
                    }
                }
                return found;
            }
        }

        #endregion
    }
}
