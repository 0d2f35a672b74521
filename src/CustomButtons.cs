/*
 * Lets the user define up to six conversion buttons, each a pair of units plus a name, using a
 * from list, a to list and a name box per row. The constructor parses the stored definitions into
 * a UserButtons object. Load fills the from lists and restores each row, which in turn refills
 * that row's to list through the from selection handler. OK rebuilds the definitions from the
 * rows. Callers then read the result through ToString.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
namespace Pelretor.DralaVo
{
    public partial class CustomButtons : Form
    {
        /// <summary>
        /// Supplies the Conversions that fill every from list, and the same-category subset shown
        /// in each to list.
        /// </summary>
        Converter _converter;
        /// <summary>
        /// Holds the parsed definitions while loading. OK replaces it with entries built from the
        /// filled-in rows.
        /// </summary>
        UserButtons _userButtons;

        public CustomButtons(Converter converter, string userButtons)
        {
            _converter = converter;
            _userButtons = new UserButtons(userButtons);
            InitializeComponent();
        }

        /// <summary>
        /// Gives the serialized button definitions. After OK this reflects the dialog's rows, not
        /// the text passed to the constructor.
        /// </summary>
        public override string ToString()
        {
            return _userButtons.ToString();
        }

        private void CustomButtons_Load(object sender, EventArgs e)
        {
            _errors.Clear();
            // The placeholder has unit 0, meaning no conversion. OK skips any row whose from or to
            // unit is 0.
            _from1.Items.Add(new Conversion(0, 0, 0.0));
            _from2.Items.Add(new Conversion(0, 0, 0.0));
            _from3.Items.Add(new Conversion(0, 0, 0.0));
            _from4.Items.Add(new Conversion(0, 0, 0.0));
            _from5.Items.Add(new Conversion(0, 0, 0.0));
            _from6.Items.Add(new Conversion(0, 0, 0.0));
            foreach (Conversion conversion in _converter.Conversions)
            {
                _from1.Items.Add(conversion);
                _from2.Items.Add(conversion);
                _from3.Items.Add(conversion);
                _from4.Items.Add(conversion);
                _from5.Items.Add(conversion);
                _from6.Items.Add(conversion);
            }
            // Row numbers run from 1 and stored entries from index 0. The name is written last in
            // each pass because selecting in the from and to lists fires handlers that clear the
            // name box.
            for (int button = 1; button <= _userButtons.Count; button++)
            {
                string text = _userButtons.Conversion(button - 1);
                if (text != null)
                {
                    try
                    {
                        // Stored text has the form "from_to". For example, "5_12" selects unit 5
                        // in the from list and unit 12 in the to list.
                        string[] unit = text.Split(new char[] { '_' });
                        int from = int.Parse(unit[0]);
                        int to = int.Parse(unit[1]);
                        ComboBox fromCombo  = (ComboBox)Controls["_from" + button.ToString()];
                        for (int i = 0; i < fromCombo.Items.Count; i++)
                        {
                            if (((Conversion)fromCombo.Items[i]).Unit == from)
                            {
                                // This fires the from handler, which rebuilds the to list for the
                                // selected category. The to search below must therefore run after
                                // it.
                                fromCombo.SelectedIndex = i;
                                break;
                            }
                        }
                        ComboBox toCombo = (ComboBox)Controls["_to" + button.ToString()];
                        for (int i = 0; i < toCombo.Items.Count; i++)
                        {
                            if (((Conversion)toCombo.Items[i]).Unit == to)
                            {
                                toCombo.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                    catch { }
                }
                ((TextBox)Controls["_name" + button.ToString()]).Text = _userButtons.Name(button - 1);
            }
        }

        /// <summary>
        /// Each row's handlers pair its own from, to and name controls. Clearing the name makes the
        /// user enter a new one after changing the conversion.
        /// </summary>
        private void _from1_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedFromIndexChanged(_from1, _to1);
            _name1.Clear();
        }

        private void _from2_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedFromIndexChanged(_from2, _to2);
            _name2.Clear();
        }

        private void _from3_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedFromIndexChanged(_from3, _to3);
            _name3.Clear();
        }

        private void _from4_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedFromIndexChanged(_from4, _to4);
            _name4.Clear();
        }

        private void _from5_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedFromIndexChanged(_from5, _to5);
            _name5.Clear();
        }

        private void _from6_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedFromIndexChanged(_from6, _to6);
            _name6.Clear();
        }

        /// <summary>
        /// Rebuilds the to list only when either list holds at most one entry, or when the to
        /// list's second item is in a different category from the new from unit. Switching between
        /// two units of the same category therefore keeps the current to choice.
        /// </summary>
        void SelectedFromIndexChanged(ComboBox from, ComboBox to)
        {
            if (from.Items.Count <= 1 || to.Items.Count <= 1 || ((Conversion)to.Items[1]).Category != ((Conversion)from.SelectedItem).Category)
            {
                Conversion conversion = (Conversion)from.SelectedItem;
                to.Items.Clear();
                to.Items.Add(new Conversion(0, 0, 0.0));
                // With the placeholder selected as from, the to list holds only its own
                // placeholder.
                if (conversion.Unit != 0)
                {
                    foreach (Conversion c in _converter.Conversions)
                    {
                        if (c.Category == conversion.Category)
                        {
                            to.Items.Add(c);
                        }
                    }
                }
                // This fires the row's to handler, which clears the name box.
                to.SelectedIndex = 0;
            }
        }

        private void _to1_SelectedIndexChanged(object sender, EventArgs e)
        {
            _name1.Clear();
        }

        private void _to2_SelectedIndexChanged(object sender, EventArgs e)
        {
            _name2.Clear();
        }

        private void _to3_SelectedIndexChanged(object sender, EventArgs e)
        {
            _name3.Clear();
        }

        private void _to4_SelectedIndexChanged(object sender, EventArgs e)
        {
            _name4.Clear();
        }

        private void _to5_SelectedIndexChanged(object sender, EventArgs e)
        {
            _name5.Clear();
        }

        private void _to6_SelectedIndexChanged(object sender, EventArgs e)
        {
            _name6.Clear();
        }

        /// <summary>
        /// Rows are packed in order. If only rows 2 and 5 are filled, they are saved as entries 0
        /// and 1, and on reload they appear in rows 1 and 2.
        /// </summary>
        private void _ok_Click(object sender, EventArgs e)
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomButtons));
            _userButtons = new UserButtons();
            _errors.Clear();
            bool nameMissing = false;
            for (int button = 1; button <= 6; button++)
            {
                ComboBox from = (ComboBox)Controls["_from" + button.ToString()];
                if (from.SelectedItem != null && ((Conversion)from.SelectedItem).Unit != 0)
                {
                    ComboBox to = (ComboBox)Controls["_to" + button.ToString()];
                    if (to.SelectedItem != null && ((Conversion)to.SelectedItem).Unit != 0)
                    {
                        TextBox name = (TextBox)Controls["_name" + button.ToString()];
                        if (name.Text.Length == 0)
                        {
                            // The entry is still added. The flag keeps the dialog open so the user
                            // can supply the name.
                            _errors.SetError(name, resources.GetString("_name" + button.ToString() + ".Error"));
                            nameMissing = true;
                        }
                        // For example, from unit 5 and to unit 12 are stored as "5_12", the form
                        // Load parses.
                        _userButtons.Add(name.Text, ((Conversion)from.SelectedItem).Unit.ToString() + "_" + ((Conversion)to.SelectedItem).Unit.ToString());
                    }
                }
            }
            // Without the OK result the form does not close. Cancel closes it through the button's
            // own DialogResult.
            if (!nameMissing)
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
