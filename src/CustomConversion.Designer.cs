namespace Pelretor.DralaVo
{
    public partial class CustomConversion
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ErrorProvider _errors;
        private System.Windows.Forms.Label _unitNameLabel;
        private System.Windows.Forms.TextBox _unitName;
        private System.Windows.Forms.GroupBox _conversionGroup;
        private System.Windows.Forms.RadioButton _normal;
        private System.Windows.Forms.TextBox _normalOffset;
        private System.Windows.Forms.TextBox _normalFactor;
        private System.Windows.Forms.TextBox _inverseOffset;
        private System.Windows.Forms.TextBox _inverseFactor;
        private System.Windows.Forms.Label _inverseEndLabel;
        private System.Windows.Forms.RadioButton _inverse;
        private System.Windows.Forms.Button _cancel;
        private System.Windows.Forms.Button _ok;
        private System.Windows.Forms.Label _normalAddLabel;
        private System.Windows.Forms.Label _inverseDivLabel;
        private System.Windows.Forms.Label _valueNoteLabel;

        /// <summary>
        /// Clean Up any resources being used
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomConversion));
            this._errors = new System.Windows.Forms.ErrorProvider(this.components);
            this._unitName = new System.Windows.Forms.TextBox();
            this._normalFactor = new System.Windows.Forms.TextBox();
            this._normalOffset = new System.Windows.Forms.TextBox();
            this._inverseOffset = new System.Windows.Forms.TextBox();
            this._inverseFactor = new System.Windows.Forms.TextBox();
            this._unitNameLabel = new System.Windows.Forms.Label();
            this._conversionGroup = new System.Windows.Forms.GroupBox();
            this._inverseDivLabel = new System.Windows.Forms.Label();
            this._normalAddLabel = new System.Windows.Forms.Label();
            this._inverseEndLabel = new System.Windows.Forms.Label();
            this._inverse = new System.Windows.Forms.RadioButton();
            this._normal = new System.Windows.Forms.RadioButton();
            this._cancel = new System.Windows.Forms.Button();
            this._ok = new System.Windows.Forms.Button();
            this._valueNoteLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize) (this._errors)).BeginInit();
            this._conversionGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // _errors
            // 
            this._errors.ContainerControl = this;
            // 
            // _unitName
            // 
            resources.ApplyResources(this._unitName, "_unitName");
            this._errors.SetError(this._unitName, resources.GetString("_unitName.Error"));
            this._unitName.Name = "_unitName";
            // 
            // _normalFactor
            // 
            this._errors.SetError(this._normalFactor, resources.GetString("_normalFactor.Error"));
            resources.ApplyResources(this._normalFactor, "_normalFactor");
            this._normalFactor.Name = "_normalFactor";
            // 
            // _normalOffset
            // 
            this._errors.SetError(this._normalOffset, resources.GetString("_normalOffset.Error"));
            resources.ApplyResources(this._normalOffset, "_normalOffset");
            this._normalOffset.Name = "_normalOffset";
            // 
            // _inverseOffset
            // 
            resources.ApplyResources(this._inverseOffset, "_inverseOffset");
            this._errors.SetError(this._inverseOffset, resources.GetString("_inverseOffset.Error"));
            this._inverseOffset.Name = "_inverseOffset";
            // 
            // _inverseFactor
            // 
            resources.ApplyResources(this._inverseFactor, "_inverseFactor");
            this._errors.SetError(this._inverseFactor, resources.GetString("_inverseFactor.Error"));
            this._inverseFactor.Name = "_inverseFactor";
            //
            // _unitNameLabel
            //
            resources.ApplyResources(this._unitNameLabel, "_unitNameLabel");
            this._unitNameLabel.Name = "_unitNameLabel";
            //
            // _conversionGroup
            //
            resources.ApplyResources(this._conversionGroup, "_conversionGroup");
            this._conversionGroup.Controls.Add(this._valueNoteLabel);
            this._conversionGroup.Controls.Add(this._inverseDivLabel);
            this._conversionGroup.Controls.Add(this._normalAddLabel);
            this._conversionGroup.Controls.Add(this._inverseOffset);
            this._conversionGroup.Controls.Add(this._inverseFactor);
            this._conversionGroup.Controls.Add(this._inverseEndLabel);
            this._conversionGroup.Controls.Add(this._inverse);
            this._conversionGroup.Controls.Add(this._normalOffset);
            this._conversionGroup.Controls.Add(this._normalFactor);
            this._conversionGroup.Controls.Add(this._normal);
            this._conversionGroup.Name = "_conversionGroup";
            this._conversionGroup.TabStop = false;
            // 
            // _inverseDivLabel
            // 
            resources.ApplyResources(this._inverseDivLabel, "_inverseDivLabel");
            this._inverseDivLabel.Name = "_inverseDivLabel";
            // 
            // _normalAddLabel
            // 
            resources.ApplyResources(this._normalAddLabel, "_normalAddLabel");
            this._normalAddLabel.Name = "_normalAddLabel";
            // 
            // _inverseEndLabel
            // 
            resources.ApplyResources(this._inverseEndLabel, "_inverseEndLabel");
            this._inverseEndLabel.Name = "_inverseEndLabel";
            // 
            // _inverse
            // 
            resources.ApplyResources(this._inverse, "_inverse");
            this._inverse.Name = "_inverse";
            this._inverse.UseVisualStyleBackColor = true;
            // 
            // _normal
            // 
            resources.ApplyResources(this._normal, "_normal");
            this._normal.Checked = true;
            this._normal.Name = "_normal";
            this._normal.TabStop = true;
            this._normal.UseVisualStyleBackColor = true;
            this._normal.CheckedChanged += new System.EventHandler(this._normal_CheckedChanged);
            // 
            // _cancel
            // 
            resources.ApplyResources(this._cancel, "_cancel");
            this._cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._cancel.Name = "_cancel";
            this._cancel.UseVisualStyleBackColor = true;
            // 
            // _ok
            // 
            resources.ApplyResources(this._ok, "_ok");
            this._ok.Name = "_ok";
            this._ok.UseVisualStyleBackColor = true;
            this._ok.Click += new System.EventHandler(this._ok_Click);
            // 
            // _valueNoteLabel
            // 
            resources.ApplyResources(this._valueNoteLabel, "_valueNoteLabel");
            this._valueNoteLabel.Name = "_valueNoteLabel";
            // 
            // CustomConversion
            // 
            this.AcceptButton = this._ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._cancel;
            this.Controls.Add(this._cancel);
            this.Controls.Add(this._ok);
            this.Controls.Add(this._conversionGroup);
            this.Controls.Add(this._unitName);
            this.Controls.Add(this._unitNameLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomConversion";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize) (this._errors)).EndInit();
            this._conversionGroup.ResumeLayout(false);
            this._conversionGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
