namespace Pelretor.DralaVo
{
    public partial class CustomConversions
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label _chooseCategoryLable;
        private System.Windows.Forms.ListBox _chooseCategory;
        private System.Windows.Forms.Button _addCategory;
        private System.Windows.Forms.Button _removeCategory;
        private System.Windows.Forms.ListBox _chooseConversion;
        private System.Windows.Forms.Label _chooseConversionLable;
        private System.Windows.Forms.Button _removeConversion;
        private System.Windows.Forms.Button _addConversion;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomConversions));
            this._chooseCategoryLable = new System.Windows.Forms.Label();
            this._chooseCategory = new System.Windows.Forms.ListBox();
            this._addCategory = new System.Windows.Forms.Button();
            this._removeCategory = new System.Windows.Forms.Button();
            this._chooseConversion = new System.Windows.Forms.ListBox();
            this._chooseConversionLable = new System.Windows.Forms.Label();
            this._removeConversion = new System.Windows.Forms.Button();
            this._addConversion = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _chooseCategoryLable
            // 
            resources.ApplyResources(this._chooseCategoryLable, "_chooseCategoryLable");
            this._chooseCategoryLable.Name = "_chooseCategoryLable";
            // 
            // _chooseCategory
            // 
            resources.ApplyResources(this._chooseCategory, "_chooseCategory");
            this._chooseCategory.FormattingEnabled = true;
            this._chooseCategory.Name = "_chooseCategory";
            this._chooseCategory.Sorted = true;
            this._chooseCategory.SelectedIndexChanged += new System.EventHandler(this._chooseCategory_SelectedIndexChanged);
            // 
            // _addCategory
            // 
            resources.ApplyResources(this._addCategory, "_addCategory");
            this._addCategory.Name = "_addCategory";
            this._addCategory.UseVisualStyleBackColor = true;
            this._addCategory.Click += new System.EventHandler(this._addCategory_Click);
            // 
            // _removeCategory
            // 
            resources.ApplyResources(this._removeCategory, "_removeCategory");
            this._removeCategory.Name = "_removeCategory";
            this._removeCategory.UseVisualStyleBackColor = true;
            this._removeCategory.Click += new System.EventHandler(this._removeCategory_Click);
            // 
            // _chooseConversion
            // 
            resources.ApplyResources(this._chooseConversion, "_chooseConversion");
            this._chooseConversion.FormattingEnabled = true;
            this._chooseConversion.Name = "_chooseConversion";
            this._chooseConversion.Sorted = true;
            this._chooseConversion.SelectedIndexChanged += new System.EventHandler(this._chooseConversion_SelectedIndexChanged);
            // 
            // _chooseConversionLable
            // 
            resources.ApplyResources(this._chooseConversionLable, "_chooseConversionLable");
            this._chooseConversionLable.Name = "_chooseConversionLable";
            // 
            // _removeConversion
            // 
            resources.ApplyResources(this._removeConversion, "_removeConversion");
            this._removeConversion.Name = "_removeConversion";
            this._removeConversion.UseVisualStyleBackColor = true;
            this._removeConversion.Click += new System.EventHandler(this._removeConversion_Click);
            // 
            // _addConversion
            // 
            resources.ApplyResources(this._addConversion, "_addConversion");
            this._addConversion.Name = "_addConversion";
            this._addConversion.UseVisualStyleBackColor = true;
            this._addConversion.Click += new System.EventHandler(this._addConversion_Click);
            // 
            // CustomConversions
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._removeConversion);
            this.Controls.Add(this._addConversion);
            this.Controls.Add(this._chooseConversion);
            this.Controls.Add(this._chooseConversionLable);
            this.Controls.Add(this._removeCategory);
            this.Controls.Add(this._addCategory);
            this.Controls.Add(this._chooseCategory);
            this.Controls.Add(this._chooseCategoryLable);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomConversions";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.CustomConversions_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CustomConversions_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
