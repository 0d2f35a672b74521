namespace Pelretor.DralaVo
{
    partial class ExtendedConvert
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._convertLabel = new System.Windows.Forms.Label();
            this._convertFrom = new System.Windows.Forms.TextBox();
            this._fromUnitsLabel = new System.Windows.Forms.Label();
            this._fromUnits = new System.Windows.Forms.ComboBox();
            this._toUnitsLabel = new System.Windows.Forms.Label();
            this._toUnits = new System.Windows.Forms.ComboBox();
            this._result = new System.Windows.Forms.TextBox();
            this._resultLabel = new System.Windows.Forms.Label();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // _convertLabel
            // 
            this._convertLabel.AutoSize = true;
            this._convertLabel.Location = new System.Drawing.Point(12, 15);
            this._convertLabel.Name = "_convertLabel";
            this._convertLabel.Size = new System.Drawing.Size(47, 13);
            this._convertLabel.TabIndex = 0;
            this._convertLabel.Text = "Convert:";
            // 
            // _convertFrom
            // 
            this._convertFrom.AllowDrop = true;
            this._convertFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._convertFrom.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this._convertFrom.Location = new System.Drawing.Point(65, 12);
            this._convertFrom.Name = "_convertFrom";
            this._convertFrom.Size = new System.Drawing.Size(253, 20);
            this._convertFrom.TabIndex = 26;
            this._convertFrom.Text = "0";
            this._convertFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._toolTip.SetToolTip(this._convertFrom, "Enter the value you want to convert.");
            this._convertFrom.WordWrap = false;
            this._convertFrom.TextChanged += new System.EventHandler(this._convertFrom_TextChanged);
            this._convertFrom.DragDrop += new System.Windows.Forms.DragEventHandler(this.ExtendedConvert_DragDrop);
            this._convertFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._convertFrom_KeyPress);
            this._convertFrom.DragEnter += new System.Windows.Forms.DragEventHandler(this.ExtendedConvert_DragEnter);
            // 
            // _fromUnitsLabel
            // 
            this._fromUnitsLabel.AutoSize = true;
            this._fromUnitsLabel.Location = new System.Drawing.Point(12, 46);
            this._fromUnitsLabel.Name = "_fromUnitsLabel";
            this._fromUnitsLabel.Size = new System.Drawing.Size(33, 13);
            this._fromUnitsLabel.TabIndex = 27;
            this._fromUnitsLabel.Text = "From:";
            // 
            // _fromUnits
            // 
            this._fromUnits.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._fromUnits.FormattingEnabled = true;
            this._fromUnits.Location = new System.Drawing.Point(65, 43);
            this._fromUnits.Name = "_fromUnits";
            this._fromUnits.Size = new System.Drawing.Size(253, 21);
            this._fromUnits.Sorted = true;
            this._fromUnits.TabIndex = 28;
            this._toolTip.SetToolTip(this._fromUnits, "Start typing the unit you want to convert from.");
            this._fromUnits.SelectedIndexChanged += new System.EventHandler(this._fromUnits_SelectedIndexChanged);
            this._fromUnits.Leave += new System.EventHandler(this._fromUnits_Leave);
            this._fromUnits.TextChanged += new System.EventHandler(this._fromUnits_TextChanged);
            // 
            // _toUnitsLabel
            // 
            this._toUnitsLabel.AutoSize = true;
            this._toUnitsLabel.Location = new System.Drawing.Point(12, 76);
            this._toUnitsLabel.Name = "_toUnitsLabel";
            this._toUnitsLabel.Size = new System.Drawing.Size(23, 13);
            this._toUnitsLabel.TabIndex = 29;
            this._toUnitsLabel.Text = "To:";
            // 
            // _toUnits
            // 
            this._toUnits.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._toUnits.FormattingEnabled = true;
            this._toUnits.Location = new System.Drawing.Point(65, 73);
            this._toUnits.Name = "_toUnits";
            this._toUnits.Size = new System.Drawing.Size(253, 21);
            this._toUnits.Sorted = true;
            this._toUnits.TabIndex = 30;
            this._toolTip.SetToolTip(this._toUnits, "Start typing the unit you want to convert to.");
            this._toUnits.SelectedIndexChanged += new System.EventHandler(this._toUnits_SelectedIndexChanged);
            this._toUnits.TextChanged += new System.EventHandler(this._toUnits_TextChanged);
            // 
            // _result
            // 
            this._result.Location = new System.Drawing.Point(65, 104);
            this._result.Name = "_result";
            this._result.ReadOnly = true;
            this._result.Size = new System.Drawing.Size(253, 20);
            this._result.TabIndex = 32;            
            // 
            // _resultLabel
            // 
            this._resultLabel.AutoSize = true;
            this._resultLabel.Location = new System.Drawing.Point(12, 107);
            this._resultLabel.Name = "_resultLabel";
            this._resultLabel.Size = new System.Drawing.Size(40, 13);
            this._resultLabel.TabIndex = 31;
            this._resultLabel.Text = "Result:";
            // 
            // ExtendedConvert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._result);
            this.Controls.Add(this._resultLabel);
            this.Controls.Add(this._toUnits);
            this.Controls.Add(this._toUnitsLabel);
            this.Controls.Add(this._fromUnits);
            this.Controls.Add(this._fromUnitsLabel);
            this.Controls.Add(this._convertFrom);
            this.Controls.Add(this._convertLabel);
            this.Name = "ExtendedConvert";
            this.Size = new System.Drawing.Size(330, 134);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.ExtendedConvert_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.ExtendedConvert_DragEnter);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label _convertLabel;
        private System.Windows.Forms.TextBox _convertFrom;
        private System.Windows.Forms.Label _fromUnitsLabel;
        private System.Windows.Forms.ComboBox _fromUnits;
        private System.Windows.Forms.Label _toUnitsLabel;
        private System.Windows.Forms.ComboBox _toUnits;
        private System.Windows.Forms.ToolTip _toolTip;
        private System.Windows.Forms.TextBox _result;
        private System.Windows.Forms.Label _resultLabel;
    }
}
