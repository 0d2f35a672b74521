/*
 * A Windows Forms unit-conversion window hosts three converter panels (simple, extended and
 * classic) and shows one at a time. All three panels share a single Converter. On load it restores
 * the window position, the last mode, the custom conversions, the simple-mode buttons and the
 * classic selections from user settings. On closing and closed it writes them back and saves them.
 * Drag-and-drop on the form is forwarded to whichever panel's mode item is checked. UserButtons
 * keeps the simple-mode buttons as comma-joined "name:conversion" entries, where a conversion is
 * two converter indices joined by an underscore.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;
using Pelretor.DralaVo.Properties;

namespace Pelretor.DralaVo
{
    public class MainForm : Form
    {
        /// <summary>
        /// Values are persisted as plain ints in the ScreenType setting (Simple = 0, Extended = 1,
        /// Classic = 2), so reordering the members changes what saved settings mean.
        /// </summary>
        private enum Mode
        {
            Simple,
            Extended,
            Classic
        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Loaded values are read in MainForm_Load and written back on close; nothing is persisted
        /// until Save runs in MainForm_FormClosed.
        /// </summary>
        private Pelretor.DralaVo.Properties.Settings _userSettings;

        /// <summary>
        /// One converter instance is shared by all three panels and by the custom buttons and
        /// conversions dialogs, so changes made through a dialog reach every panel once
        /// SetConversions is called again.
        /// </summary>
        private Converter _converter;
        private SimpleConvert _simpleConvert;

        private ToolStrip _mainTools;
        private ToolStripDropDownButton _modeChanger;
        private ToolStripMenuItem _chooseSimpleMode;
        private ToolStripMenuItem _chooseExtendedMode;
        private ToolStripButton _setButtons;
        private ToolStripButton _setConversions;
        private ToolStripButton _aboutDralaVo;
        private ToolStripSeparator _separator1;
        private ToolStripSeparator _separator2;

        private ExtendedConvert _extendedConvert;
        private ToolStripMenuItem _chooseClassicMode;
        private ClassicConvert _classicConvert;

        public MainForm()
        {
            _userSettings = new Pelretor.DralaVo.Properties.Settings();
            _converter = new Converter();
            InitializeComponent();
        }

        // **** Initialisation ****

        private void MainForm_Load(object sender, EventArgs e)
        {
            // The saved position is used only if some screen contains it, and it is then clamped
            // so the whole window fits on that screen. Example: on bounds 0,0 to 1920x1080 with a
            // 336x218 window, a saved point of (1800, 1000) becomes (1584, 862). If no screen
            // contains the point, the location stays at its default.
            foreach (Screen screen in Screen.AllScreens)
            {
                if (screen.Bounds.Contains(_userSettings.ScreenPosition))
                {
                    Point screenPosition = new Point();
                    screenPosition.X = Math.Max(screen.Bounds.X, Math.Min(_userSettings.ScreenPosition.X, screen.Bounds.Right - Size.Width));
                    screenPosition.Y = Math.Max(screen.Bounds.Y, Math.Min(_userSettings.ScreenPosition.Y, screen.Bounds.Bottom - Size.Height));
                    _userSettings.ScreenPosition = screenPosition;
                    this.Location = _userSettings.ScreenPosition;
                    break;
                }
            }

            // Any other stored value, Simple included, leaves the designer state, in which the
            // simple mode item starts checked.
            if (_userSettings.ScreenType == (int)Mode.Extended)
            {
                _chooseExtendedMode_Click(sender, new EventArgs());
            }
            else if (_userSettings.ScreenType == (int)Mode.Classic)
            {
                _chooseClassicMode_Click(sender, new EventArgs());
            }

            // Custom conversions are loaded into the converter first, so each panel's
            // SetConversions receives a converter that already holds them. The classic selections
            // are applied after that panel's conversions are set.
            _converter.CustomConversions = _userSettings.CustomConversions;
            _simpleConvert.SetConversions(_converter);
            _simpleConvert.UserButtons = _userSettings.SimpleButtons;
            _extendedConvert.SetConversions(_converter);
            _classicConvert.SetConversions(_converter);
            _classicConvert.SelectedCategory = _userSettings.ClassicCategory;
            _classicConvert.SelectedUnits = _userSettings.ClassicSnapshot;
        }

        // **** Reset these on exit ****

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The mode is derived from the checked menu items, falling back to Classic when
            // neither Simple nor Extended is checked.
            _userSettings.ScreenType = (_chooseSimpleMode.Checked ? (int)Mode.Simple : (_chooseExtendedMode.Checked ? (int)Mode.Extended : (int)Mode.Classic));
            _userSettings.ScreenPosition = this.Location;
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // FormClosing has already stored the mode and position by the time this runs, so this
            // single Save persists both groups of settings.
            _userSettings.SimpleButtons = _simpleConvert.UserButtons;
            _userSettings.CustomConversions = _converter.CustomConversions;
            _userSettings.ClassicSnapshot = _classicConvert.SelectedUnits;
            _userSettings.ClassicCategory = _classicConvert.SelectedCategory;
            _userSettings.Save();
        }


        // **** Only enable drag and drop conversion when on valid control ****

        private void MainForm_DragEnter(object sender, DragEventArgs e)
        {
            // The mode click handlers keep exactly one mode item checked. If none were checked,
            // the drag event would go unhandled.
            if (_chooseSimpleMode.Checked)
            {
                _simpleConvert.DoDragEnter(sender, e);
            }
            else if (_chooseExtendedMode.Checked)
            {
                _extendedConvert.DoDragEnter(sender, e);
            }
            else if (_chooseClassicMode.Checked)
            {
                _classicConvert.DoDragEnter(sender, e);
            }
        }

        private void MainForm_DragDrop(object sender, DragEventArgs e)
        {
            if (_chooseSimpleMode.Checked)
            {
                _simpleConvert.DoDragDrop(sender, e);
            }
            else if (_chooseExtendedMode.Checked)
            {
                _extendedConvert.DoDragDrop(sender, e);
            }
            else if (_chooseClassicMode.Checked)
            {
                _classicConvert.DoDragDrop(sender, e);
            }
        }

        // **** Mode Selector ****

        private void _chooseSimpleMode_Click(object sender, EventArgs e)
        {
            // Each mode handler shows its own panel, checks its own item and clears the other two.
            // It also sets a fixed per-mode window size (Simple 336x218, Extended 336x192, Classic
            // 336x233). Button editing is enabled only in simple mode, since it edits the simple
            // panel's buttons.
            _simpleConvert.Visible = true;
            _chooseSimpleMode.Checked = true;
            _extendedConvert.Visible = false;
            _chooseExtendedMode.Checked = false;
            _classicConvert.Visible = false;
            _chooseClassicMode.Checked = false;
            this.Size = new Size(336, 218);
            _setButtons.Enabled = true;
        }

        private void _chooseExtendedMode_Click(object sender, EventArgs e)
        {
            _extendedConvert.Visible = true;
            _chooseExtendedMode.Checked = true;
            _simpleConvert.Visible = false;
            _chooseSimpleMode.Checked = false;
            _classicConvert.Visible = false;
            _chooseClassicMode.Checked = false;
            this.Size = new Size(336, 192);
            _setButtons.Enabled = false;
        }

        private void _chooseClassicMode_Click(object sender, EventArgs e)
        {
            _classicConvert.Visible = true;
            _chooseClassicMode.Checked = true;
            _simpleConvert.Visible = false;
            _chooseSimpleMode.Checked = false;
            _extendedConvert.Visible = false;
            _chooseExtendedMode.Checked = false;
            this.Size = new Size(336, 233);
            _setButtons.Enabled = false;
        }

        // ** Button Tools **

        private void _setButtons_Click(object sender, EventArgs e)
        {
            // The wait cursor covers building the dialog. The buttons are replaced only on OK, and
            // the dialog is disposed on either outcome.
            this.Cursor = Cursors.WaitCursor;
            CustomButtons customButtons = new CustomButtons(_converter, _simpleConvert.UserButtons);
            if (customButtons.ShowDialog(this) == DialogResult.OK)
            {
                _simpleConvert.UserButtons = customButtons.ToString();
            }
            customButtons.Dispose();
            this.Cursor = Cursors.Default;
        }

        private void _setConversions_Click(object sender, EventArgs e)
        {
            // After OK every panel reloads its conversions. The simple buttons are then passed
            // through Validate, which drops any button whose conversion no longer exists in the
            // converter.
            CustomConversions customConversions = new CustomConversions(_converter);
            if (customConversions.ShowDialog(this) == DialogResult.OK)
            {
                _simpleConvert.SetConversions(_converter);
                _extendedConvert.SetConversions(_converter);
                _classicConvert.SetConversions(_converter);
                UserButtons userButtons = new UserButtons(_simpleConvert.UserButtons);
                userButtons.Validate(_converter);
                _simpleConvert.UserButtons = userButtons.ToString();
            }
            customConversions.Dispose();
        }

        private void _aboutDralaVo_Click(object sender, EventArgs e)
        {
            AboutDralaVo aboutDralaVo = new AboutDralaVo();
            aboutDralaVo.ShowDialog(this);
            aboutDralaVo.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes designer-held components only during explicit disposal, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this._mainTools = new ToolStrip();
            this._modeChanger = new ToolStripDropDownButton();
            this._chooseSimpleMode = new ToolStripMenuItem();
            this._chooseExtendedMode = new ToolStripMenuItem();
            this._chooseClassicMode = new ToolStripMenuItem();
            this._separator1 = new ToolStripSeparator();
            this._setButtons = new ToolStripButton();
            this._setConversions = new ToolStripButton();
            this._separator2 = new ToolStripSeparator();
            this._aboutDralaVo = new ToolStripButton();
            this._classicConvert = new ClassicConvert();
            this._extendedConvert = new ExtendedConvert();
            this._simpleConvert = new SimpleConvert();
            this._mainTools.SuspendLayout();
            this.SuspendLayout();
            //
            // _mainTools
            //
            this._mainTools.Items.AddRange(new ToolStripItem[] {
                this._modeChanger,
                this._separator1,
                this._setButtons,
                this._setConversions,
                this._separator2,
                this._aboutDralaVo});
            resources.ApplyResources(this._mainTools, "_mainTools");
            this._mainTools.Name = "_mainTools";
            //
            // _modeChanger
            //
            this._modeChanger.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._modeChanger.DropDownItems.AddRange(new ToolStripItem[] {
                this._chooseSimpleMode,
                this._chooseExtendedMode,
                this._chooseClassicMode});
            resources.ApplyResources(this._modeChanger, "_modeChanger");
            this._modeChanger.Name = "_modeChanger";
            //
            // _chooseSimpleMode
            //
            this._chooseSimpleMode.Checked = true;
            this._chooseSimpleMode.CheckState = CheckState.Checked;
            this._chooseSimpleMode.Name = "_chooseSimpleMode";
            resources.ApplyResources(this._chooseSimpleMode, "_chooseSimpleMode");
            this._chooseSimpleMode.Click += new EventHandler(this._chooseSimpleMode_Click);
            //
            // _chooseExtendedMode
            //
            this._chooseExtendedMode.Name = "_chooseExtendedMode";
            resources.ApplyResources(this._chooseExtendedMode, "_chooseExtendedMode");
            this._chooseExtendedMode.Click += new EventHandler(this._chooseExtendedMode_Click);
            //
            // _chooseClassicMode
            //
            this._chooseClassicMode.Name = "_chooseClassicMode";
            resources.ApplyResources(this._chooseClassicMode, "_chooseClassicMode");
            this._chooseClassicMode.Click += new EventHandler(this._chooseClassicMode_Click);
            //
            // _separator1
            //
            this._separator1.Name = "_separator1";
            resources.ApplyResources(this._separator1, "_separator1");
            //
            // _setButtons
            //
            this._setButtons.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._setButtons, "_setButtons");
            this._setButtons.Name = "_setButtons";
            this._setButtons.Click += new EventHandler(this._setButtons_Click);
            //
            // _setConversions
            //
            this._setConversions.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._setConversions, "_setConversions");
            this._setConversions.Name = "_setConversions";
            this._setConversions.Click += new EventHandler(this._setConversions_Click);
            //
            // _separator2
            //
            this._separator2.Name = "_separator2";
            resources.ApplyResources(this._separator2, "_separator2");
            //
            // _aboutDralaVo
            //
            this._aboutDralaVo.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._aboutDralaVo, "_aboutDralaVo");
            this._aboutDralaVo.Name = "_aboutDralaVo";
            this._aboutDralaVo.Click += new EventHandler(this._aboutDralaVo_Click);
            //
            // _classicConvert
            //
            resources.ApplyResources(this._classicConvert, "_classicConvert");
            this._classicConvert.Name = "_classicConvert";
            this._classicConvert.SelectedCategory = 1;
            this._classicConvert.SelectedUnits = ":";
            //
            // _extendedConvert
            //
            resources.ApplyResources(this._extendedConvert, "_extendedConvert");
            this._extendedConvert.Name = "_extendedConvert";
            //
            // _simpleConvert
            //
            this._simpleConvert.AllowDrop = true;
            resources.ApplyResources(this._simpleConvert, "_simpleConvert");
            this._simpleConvert.Name = "_simpleConvert";
            this._simpleConvert.UserButtons = ":,:,:,:,:,:";
            //
            // MainForm
            //
            this.AllowDrop = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._classicConvert);
            this.Controls.Add(this._extendedConvert);
            this.Controls.Add(this._mainTools);
            this.Controls.Add(this._simpleConvert);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Load += new EventHandler(this.MainForm_Load);
            this.DragDrop += new DragEventHandler(this.MainForm_DragDrop);
            this.FormClosed += new FormClosedEventHandler(this.MainForm_FormClosed);
            this.DragEnter += new DragEventHandler(this.MainForm_DragEnter);
            this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
            this._mainTools.ResumeLayout(false);
            this._mainTools.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }

    public class UserButtons
    {
        /// <summary>
        /// Each entry is kept as its raw "name:conversion" text and split again on every access.
        /// </summary>
        private List<string> _buttons = new List<string>();

        public UserButtons()
        {
        }

        /// <summary>
        /// Only entries containing exactly one colon are kept. Example: "A:1_2,bad,B:" keeps
        /// "A:1_2" and "B:". The designer default ":,:,:,:,:,:" yields six entries, each with an
        /// empty name and an empty conversion.
        /// </summary>
        public UserButtons(string definedButtons)
        {
            string[] pairs = definedButtons.Split(',');
            for (int pairIndex = 0; pairIndex < pairs.Length; pairIndex++)
            {
                string[] split = pairs[pairIndex].Split(':');
                if (split.Length == 2)
                {
                    _buttons.Add(pairs[pairIndex]);
                }
            }
        }

        /// <summary>
        /// Callers must pass a name and conversion free of ',' and ':', because the constructor
        /// splits on those characters when the string is read back.
        /// </summary>
        public void Add(string name, string conversion)
        {
            _buttons.Add(name + ":" + conversion);
        }

        /// <summary>
        /// Joins the entries with commas, producing the same format the string constructor parses.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < _buttons.Count; i++)
            {
                if (sb.Length > 0)
                {
                    sb.Append(',');
                }
                sb.Append(_buttons[i]);
            }
            return sb.ToString();
        }

        public int Count
        {
            get
            {
                return _buttons.Count;
            }
        }

        /// <summary>
        /// No bounds check is made, so an index outside 0..Count-1 throws.
        /// </summary>
        public string Name(int index)
        {
            string[] split = _buttons[index].Split(':');
            return split[0];
        }

        /// <summary>
        /// An empty conversion part, as in the ":" placeholder, is reported as null rather than as
        /// an empty string.
        /// </summary>
        public string Conversion(int index)
        {
            string[] split = _buttons[index].Split(':');
            string result = split[1];
            if (result.Length > 0)
            {
                return result;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Looks up both unit names through the converter's indexer and formats them into the
        /// tooltip resource. Example: "Km:3_7" uses converter[3] and converter[7]. An entry with no
        /// underscore, or any parse or lookup failure, returns an empty string.
        /// </summary>
        public string FullName(int index, Converter converter)
        {
            string result = "";
            try
            {
                string[] split = _buttons[index].Split(':');
                String[] indicies = split[1].Split('_');
                if (indicies.Length > 1)
                {
                    result = string.Format(Resources.Z_CustomToolTip, converter[int.Parse(indicies[0])].UnitName, converter[int.Parse(indicies[1])].UnitName);
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Removes entries that lack exactly one colon, that do not parse as two indices, or that
        /// name a conversion the converter lacks. Placeholder ":" entries are removed too, because
        /// int.Parse fails on an empty string. After each RemoveAt, i is decremented so the entry
        /// that shifts into that slot is still checked.
        /// </summary>
        public void Validate(Converter converter)
        {
            for (int i = 0; i < _buttons.Count; i++)
            {
                string[] split = _buttons[i].Split(':');
                if (split.Length == 2)
                {
                    try
                    {
                        string[] index = split[1].Split('_');
                        if (!converter.ConversionExists(int.Parse(index[0]), int.Parse(index[1])))
                        {
                            _buttons.RemoveAt(i);
                            i--;
                        }
                    }
                    catch
                    {
                        _buttons.RemoveAt(i);
                        i--;
                    }
                }
                else
                {
                    _buttons.RemoveAt(i);
                    i--;
                }
            }
        }
    }

    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Visual styles and the text-rendering default must be set before any window is
            // created, which is why they come before Application.Run.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
