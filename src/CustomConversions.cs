/*
 * A dialog for editing user-defined categories and units on a shared Converter. On load it lists
 * each distinct category found among the converter's conversions. Selecting a category lists only
 * its custom units. Adding a category opens CustomCategory and adds a list entry with the next
 * free custom ID. Adding a unit opens CustomConversion and passes the result straight to
 * AddConversion. Each removal asks for confirmation and then calls RemoveCategory or RemoveUnit
 * before updating the list. Because changes reach the converter as they are made, closing always
 * reports OK.
 */
using System;
using System.Windows.Forms;
using Pelretor.DralaVo.Properties;

namespace Pelretor.DralaVo
{
    public partial class CustomConversions : Form
    {
        #region Fields

        Converter _converter;

        #endregion

        #region Constructor / Destructor

        public CustomConversions(Converter converter)
        {
            _converter = converter;
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// This returns the converter's CustomConversions text rather than a description of the
        /// form.
        /// </summary>
        public override string ToString()
        {
            return _converter.CustomConversions;
        }

        #endregion

        #region Event Handlers

        private void CustomConversions_FormClosed(object sender,
                                                  FormClosedEventArgs e)
        {
            // The dialog has no cancel path: however it closes, the edits already applied to the
            // converter stand.
            DialogResult = DialogResult.OK;
        }

        private void CustomConversions_Load(object sender, EventArgs e)
        {
            // The list holds category IDs already added, so each category appears once however
            // many conversions it has.
            System.Collections.Generic.List<int> categories =
                new System.Collections.Generic.List<int>();

            // Both list boxes are sorted, so item positions follow the displayed names, not the
            // order of insertion.
            _chooseCategory.DisplayMember = "Name";
            foreach (Conversion conversion in _converter.Conversions)
            {
                if (!categories.Contains(conversion.Category))
                {
                    _chooseCategory.Items.Add(new CategoryItem(conversion.Category,
                                                          conversion.CategoryName));
                    categories.Add(conversion.Category);
                }
            }
            // This selects the first category, which fires _chooseCategory_SelectedIndexChanged to
            // fill the unit list. At least one category must have been found for this to succeed.
            _chooseCategory.SelectedIndex = 0;
        }

        private void _chooseCategory_SelectedIndexChanged(object sender,
                                                          EventArgs e)
        {
            // The unit list is rebuilt from scratch on each selection change, and each Conversion
            // is shown by its UnitName.
            _chooseConversion.Items.Clear();
            _chooseConversion.DisplayMember = "UnitName";
            // Only categories with IDs at or above Converter.CustomCategoryStart can be removed,
            // and built-in ones leave the button disabled.
            _removeCategory.Enabled = (_chooseCategory.SelectedItem != null &&
               ((CategoryItem)_chooseCategory.SelectedItem).ID >= Converter.CustomCategoryStart);
            if (_chooseCategory.SelectedItem != null)
            {
                foreach (Conversion conversion in _converter.Conversions)
                {
                    // Only custom units are listed, so a built-in category shows just the units
                    // the user added to it.
                    if (conversion.IsCustom && conversion.Category ==
                        ((CategoryItem)_chooseCategory.SelectedItem).ID)
                    {
                        _chooseConversion.Items.Add(conversion);
                    }
                }
            }
        }

        private void _addCategory_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            CustomCategory category = new CustomCategory(_converter);
            if (category.ShowDialog() == DialogResult.OK)
            {
                // Items.Add on a sorted list returns the item's sorted position. Selecting that
                // position fires the category handler, which empties the unit list for the new
                // category.
                int newIndex = _chooseCategory.Items.Add(new CategoryItem(
                                         NextCategory, category.CategoryName));
                _chooseCategory.SelectedIndex = newIndex;
            }
            // Forms shown with ShowDialog are not disposed when they close, so the dialog is
            // disposed here.
            category.Dispose();

            Cursor = Cursors.Default;
        }

        private void _removeCategory_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this,
                                Resources.Z_ConfirmRemoveCategory,
                                Resources.Z_ConfirmRemoveCategoryCaption,
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                Cursor = Cursors.WaitCursor;

                // The new selection index is computed before removal: the removed item's index,
                // clamped to the last index that remains. For example, with 5 items, removing
                // index 4 gives min(4, 3) = 3, while removing index 1 keeps index 1, which then
                // holds the next item. With a single item the result is -1, which clears the
                // selection.
                int newIndex = Math.Min(_chooseCategory.SelectedIndex, 
                                        _chooseCategory.Items.Count - 2);
                // The converter is updated first, while SelectedItem still refers to the category
                // being removed.
                _converter.RemoveCategory(((CategoryItem)
                                           _chooseCategory.SelectedItem).ID);
                _chooseCategory.Items.RemoveAt(_chooseCategory.SelectedIndex);
                _chooseCategory.SelectedIndex = newIndex;

                Cursor = Cursors.Default;
            }
        }

        private void _chooseConversion_SelectedIndexChanged(object sender,
                                                            EventArgs e)
        {
            // Removal is allowed only while a unit is selected.
            _removeConversion.Enabled = (_chooseConversion.SelectedItem != null);
        }

        private void _addConversion_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            // A category must be selected. The new unit takes that category's ID and name, with
            // NextConversion as its unit ID.
            CustomConversion conversion =
                    new CustomConversion(_converter,
                             ((CategoryItem)_chooseCategory.SelectedItem).ID);

            if (conversion.ShowDialog() == DialogResult.OK)
            {
                Conversion newConv =
                        new Conversion(
                               ((CategoryItem)_chooseCategory.SelectedItem).ID,
                               ((CategoryItem)_chooseCategory.SelectedItem).Name,
                               NextConversion,
                               conversion.UnitName,
                               conversion.Factor,
                               conversion.Offset,
                               conversion.Inverse);
                _converter.AddConversion(newConv);
                // The sorted insert position is returned and then selected.
                int newIndex = _chooseConversion.Items.Add(newConv);
                _chooseConversion.SelectedIndex = newIndex;
            }
            conversion.Dispose();

            Cursor = Cursors.Default;
        }

        private void _removeConversion_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this,
                                Resources.Z_ConfirmRemoveConversion,
                                Resources.Z_ConfirmRemoveConversionCaption,
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                Cursor = Cursors.WaitCursor;

                // This uses the same clamping as for categories. When the last unit goes, newIndex
                // is -1, and the selection is left unset instead.
                int newIndex = Math.Min(_chooseConversion.SelectedIndex,
                                        _chooseConversion.Items.Count - 2);
                _converter.RemoveUnit(((Conversion)
                                       _chooseConversion.SelectedItem).Unit);
                _chooseConversion.Items.RemoveAt(_chooseConversion.SelectedIndex);
                if (newIndex >= 0)
                {
                    _chooseConversion.SelectedIndex = newIndex;
                }

                Cursor = Cursors.Default;
            }
        }

        #endregion

        #region Private Properties

        /// <summary>
        /// Returns the smallest ID at or above Converter.CustomCategoryStart that no listed
        /// category uses, so gaps are filled first. For example, with listed IDs S, S+1 and S+3,
        /// where S is the start, it returns S+2. It reads the list box rather than the converter,
        /// so categories added this session without units still count.
        /// </summary>
        private int NextCategory
        {
            get
            {
                System.Collections.Generic.List<int> items =
                                new System.Collections.Generic.List<int>();
                foreach (CategoryItem item in _chooseCategory.Items)
                {
                    if (item.ID >= Converter.CustomCategoryStart && 
                        !items.Contains(item.ID))
                    {
                        items.Add(item.ID);
                    }
                }
                int i = Converter.CustomCategoryStart;
                while (items.Contains(i))
                {
                    i++;
                }
                return i;
            }
        }

        /// <summary>
        /// Returns the smallest unit ID at or above Converter.CustomConversionStart that no
        /// conversion in the converter uses. For example, with unit IDs S and S+2 it returns S+1.
        /// </summary>
        private int NextConversion
        {
            get
            {
                System.Collections.Generic.List<int> items =
                                new System.Collections.Generic.List<int>();
                foreach (Conversion item in _converter.Conversions)
                {
                    if (item.Unit >= Converter.CustomConversionStart &&
                        !items.Contains(item.Unit))
                    {
                        items.Add(item.Unit);
                    }
                }
                int i = Converter.CustomConversionStart;
                while (items.Contains(i))
                {
                    i++;
                }
                return i;
            }
        }

        #endregion

        #region Private Class

        /// <summary>
        /// Pairs a category ID with the name the list box shows, and both are fixed at
        /// construction.
        /// </summary>
        internal class CategoryItem
        {
            private int _id;
            private string _name = "";

            public CategoryItem(int id, string name)
            {
                _id = id;
                _name = name;
            }

            public int ID
            {
                get
                {
                    return _id;
                }
            }

            public string Name
            {
                get
                {
                    return _name;
                }
            }
        }

        #endregion
    }
}
