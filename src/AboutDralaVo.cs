/*
 * An about box that, on load, copies its owner's icon into a picture box and puts the product
 * version into the about text. Clicking the help link opens the link's own text through the shell.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace Pelretor.DralaVo
{
    public class AboutDralaVo : Form
    {
        public AboutDralaVo()
        {
            InitializeComponent();
        }

        private void AboutDralaVo_Load(object sender, EventArgs e)
        {
            // Owner must be set before the form loads, for example by calling ShowDialog with an
            // owner. Otherwise this line throws.
            _appIcon.Image = Owner.Icon.ToBitmap();
            // The resource-loaded text is a composite format string, and {0} receives the version.
            _aboutText.Text = String.Format(_aboutText.Text, 
                System.Windows.Forms.Application.ProductVersion);
        }

        private void _helpLink_LinkClicked(object sender, 
                LinkLabelLinkClickedEventArgs e)
        {
            // The link text is the target itself, so whatever the resources show is what gets
            // started.
            Process.Start(_helpLink.Text);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = 
              new System.ComponentModel.ComponentResourceManager(typeof(AboutDralaVo));
            this._appIcon = new System.Windows.Forms.PictureBox();
            this._helpLink = new System.Windows.Forms.LinkLabel();
            this._helpLabel = new System.Windows.Forms.Label();
            this._aboutText = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._appIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // _appIcon
            // 
            resources.ApplyResources(this._appIcon, "_appIcon");
            this._appIcon.Name = "_appIcon";
            this._appIcon.TabStop = false;
            // 
            // _helpLink
            // 
            resources.ApplyResources(this._helpLink, "_helpLink");
            this._helpLink.Name = "_helpLink";
            this._helpLink.TabStop = true;
            this._helpLink.LinkClicked += 
              new System.Windows.Forms.LinkLabelLinkClickedEventHandler(
                this._helpLink_LinkClicked);
            // 
            // _helpLabel
            // 
            resources.ApplyResources(this._helpLabel, "_helpLabel");
            this._helpLabel.Name = "_helpLabel";
            // 
            // _aboutText
            // 
            resources.ApplyResources(this._aboutText, "_aboutText");
            this._aboutText.Name = "_aboutText";
            // 
            // AboutDralaVo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._aboutText);
            this.Controls.Add(this._helpLabel);
            this.Controls.Add(this._helpLink);
            this.Controls.Add(this._appIcon);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutDralaVo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.AboutDralaVo_Load);
            ((System.ComponentModel.ISupportInitialize)(this._appIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private IContainer components;
        private PictureBox _appIcon;
        private LinkLabel _helpLink;
        private Label _helpLabel;
        private Label _aboutText;
    }
}
