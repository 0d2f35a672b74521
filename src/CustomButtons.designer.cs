namespace Pelretor.DralaVo
{
    public partial class CustomButtons
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label _button1Label;
        private System.Windows.Forms.ComboBox _from1;
        private System.Windows.Forms.Label _to1Label;
        private System.Windows.Forms.ComboBox _to1;
        private System.Windows.Forms.Label _name1Lable;
        private System.Windows.Forms.TextBox _name1;
        private System.Windows.Forms.TextBox _name2;
        private System.Windows.Forms.Label _name2Lable;
        private System.Windows.Forms.ComboBox _to2;
        private System.Windows.Forms.Label _to2Label;
        private System.Windows.Forms.ComboBox _from2;
        private System.Windows.Forms.Label _button2Label;
        private System.Windows.Forms.TextBox _name3;
        private System.Windows.Forms.Label _name3Lable;
        private System.Windows.Forms.ComboBox _to3;
        private System.Windows.Forms.Label _to3Label;
        private System.Windows.Forms.ComboBox _from3;
        private System.Windows.Forms.Label _button3Label;
        private System.Windows.Forms.TextBox _name4;
        private System.Windows.Forms.Label _name4Lable;
        private System.Windows.Forms.ComboBox _to4;
        private System.Windows.Forms.Label _to4Label;
        private System.Windows.Forms.ComboBox _from4;
        private System.Windows.Forms.Label _button4Label;
        private System.Windows.Forms.TextBox _name5;
        private System.Windows.Forms.Label _name5Lable;
        private System.Windows.Forms.ComboBox _to5;
        private System.Windows.Forms.Label _to5Label;
        private System.Windows.Forms.ComboBox _from5;
        private System.Windows.Forms.Label _button5Label;
        private System.Windows.Forms.TextBox _name6;
        private System.Windows.Forms.Label _name6Lable;
        private System.Windows.Forms.ComboBox _to6;
        private System.Windows.Forms.Label _to6Label;
        private System.Windows.Forms.ComboBox _from6;
        private System.Windows.Forms.Label _button6Label;
        private System.Windows.Forms.Button _ok;
        private System.Windows.Forms.Button _cancel;
        private System.Windows.Forms.ErrorProvider _errors;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomButtons));
            this._button1Label = new System.Windows.Forms.Label();
            this._from1 = new System.Windows.Forms.ComboBox();
            this._to1Label = new System.Windows.Forms.Label();
            this._to1 = new System.Windows.Forms.ComboBox();
            this._name1Lable = new System.Windows.Forms.Label();
            this._name1 = new System.Windows.Forms.TextBox();
            this._name2 = new System.Windows.Forms.TextBox();
            this._name2Lable = new System.Windows.Forms.Label();
            this._to2 = new System.Windows.Forms.ComboBox();
            this._to2Label = new System.Windows.Forms.Label();
            this._from2 = new System.Windows.Forms.ComboBox();
            this._button2Label = new System.Windows.Forms.Label();
            this._name3 = new System.Windows.Forms.TextBox();
            this._name3Lable = new System.Windows.Forms.Label();
            this._to3 = new System.Windows.Forms.ComboBox();
            this._to3Label = new System.Windows.Forms.Label();
            this._from3 = new System.Windows.Forms.ComboBox();
            this._button3Label = new System.Windows.Forms.Label();
            this._name4 = new System.Windows.Forms.TextBox();
            this._name4Lable = new System.Windows.Forms.Label();
            this._to4 = new System.Windows.Forms.ComboBox();
            this._to4Label = new System.Windows.Forms.Label();
            this._from4 = new System.Windows.Forms.ComboBox();
            this._button4Label = new System.Windows.Forms.Label();
            this._name5 = new System.Windows.Forms.TextBox();
            this._name5Lable = new System.Windows.Forms.Label();
            this._to5 = new System.Windows.Forms.ComboBox();
            this._to5Label = new System.Windows.Forms.Label();
            this._from5 = new System.Windows.Forms.ComboBox();
            this._button5Label = new System.Windows.Forms.Label();
            this._name6 = new System.Windows.Forms.TextBox();
            this._name6Lable = new System.Windows.Forms.Label();
            this._to6 = new System.Windows.Forms.ComboBox();
            this._to6Label = new System.Windows.Forms.Label();
            this._from6 = new System.Windows.Forms.ComboBox();
            this._button6Label = new System.Windows.Forms.Label();
            this._ok = new System.Windows.Forms.Button();
            this._cancel = new System.Windows.Forms.Button();
            this._errors = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._errors)).BeginInit();
            this.SuspendLayout();
            // 
            // _button1Label
            // 
            resources.ApplyResources(this._button1Label, "_button1Label");
            this._button1Label.Name = "_button1Label";
            // 
            // _from1
            // 
            this._from1.DisplayMember = "UnitName";
            this._from1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._from1.FormattingEnabled = true;
            resources.ApplyResources(this._from1, "_from1");
            this._from1.Name = "_from1";
            this._from1.Sorted = true;
            this._from1.SelectedIndexChanged += new System.EventHandler(this._from1_SelectedIndexChanged);
            // 
            // _to1Label
            // 
            resources.ApplyResources(this._to1Label, "_to1Label");
            this._to1Label.Name = "_to1Label";
            // 
            // _to1
            // 
            this._to1.DisplayMember = "UnitName";
            this._to1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._to1.FormattingEnabled = true;
            resources.ApplyResources(this._to1, "_to1");
            this._to1.Name = "_to1";
            this._to1.Sorted = true;
            this._to1.SelectedIndexChanged += new System.EventHandler(this._to1_SelectedIndexChanged);
            // 
            // _name1Lable
            // 
            resources.ApplyResources(this._name1Lable, "_name1Lable");
            this._name1Lable.Name = "_name1Lable";
            // 
            // _name1
            // 
            resources.ApplyResources(this._name1, "_name1");
            this._errors.SetError(this._name1, resources.GetString("_name1.Error"));
            this._name1.Name = "_name1";
            // 
            // _name2
            // 
            resources.ApplyResources(this._name2, "_name2");
            this._errors.SetError(this._name2, resources.GetString("_name2.Error"));
            this._name2.Name = "_name2";
            // 
            // _name2Lable
            // 
            resources.ApplyResources(this._name2Lable, "_name2Lable");
            this._name2Lable.Name = "_name2Lable";
            // 
            // _to2
            // 
            this._to2.DisplayMember = "UnitName";
            this._to2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._to2.FormattingEnabled = true;
            resources.ApplyResources(this._to2, "_to2");
            this._to2.Name = "_to2";
            this._to2.Sorted = true;
            this._to2.SelectedIndexChanged += new System.EventHandler(this._to2_SelectedIndexChanged);
            // 
            // _to2Label
            // 
            resources.ApplyResources(this._to2Label, "_to2Label");
            this._to2Label.Name = "_to2Label";
            // 
            // _from2
            // 
            this._from2.DisplayMember = "UnitName";
            this._from2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._from2.FormattingEnabled = true;
            resources.ApplyResources(this._from2, "_from2");
            this._from2.Name = "_from2";
            this._from2.Sorted = true;
            this._from2.SelectedIndexChanged += new System.EventHandler(this._from2_SelectedIndexChanged);
            // 
            // _button2Label
            // 
            resources.ApplyResources(this._button2Label, "_button2Label");
            this._button2Label.Name = "_button2Label";
            // 
            // _name3
            // 
            resources.ApplyResources(this._name3, "_name3");
            this._errors.SetError(this._name3, resources.GetString("_name3.Error"));
            this._name3.Name = "_name3";
            // 
            // _name3Lable
            // 
            resources.ApplyResources(this._name3Lable, "_name3Lable");
            this._name3Lable.Name = "_name3Lable";
            // 
            // _to3
            // 
            this._to3.DisplayMember = "UnitName";
            this._to3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._to3.FormattingEnabled = true;
            resources.ApplyResources(this._to3, "_to3");
            this._to3.Name = "_to3";
            this._to3.Sorted = true;
            this._to3.SelectedIndexChanged += new System.EventHandler(this._to3_SelectedIndexChanged);
            // 
            // _to3Label
            // 
            resources.ApplyResources(this._to3Label, "_to3Label");
            this._to3Label.Name = "_to3Label";
            // 
            // _from3
            // 
            this._from3.DisplayMember = "UnitName";
            this._from3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._from3.FormattingEnabled = true;
            resources.ApplyResources(this._from3, "_from3");
            this._from3.Name = "_from3";
            this._from3.Sorted = true;
            this._from3.SelectedIndexChanged += new System.EventHandler(this._from3_SelectedIndexChanged);
            // 
            // _button3Label
            // 
            resources.ApplyResources(this._button3Label, "_button3Label");
            this._button3Label.Name = "_button3Label";
            // 
            // _name4
            // 
            resources.ApplyResources(this._name4, "_name4");
            this._errors.SetError(this._name4, resources.GetString("_name4.Error"));
            this._name4.Name = "_name4";
            // 
            // _name4Lable
            // 
            resources.ApplyResources(this._name4Lable, "_name4Lable");
            this._name4Lable.Name = "_name4Lable";
            // 
            // _to4
            // 
            this._to4.DisplayMember = "UnitName";
            this._to4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._to4.FormattingEnabled = true;
            resources.ApplyResources(this._to4, "_to4");
            this._to4.Name = "_to4";
            this._to4.Sorted = true;
            this._to4.SelectedIndexChanged += new System.EventHandler(this._to4_SelectedIndexChanged);
            // 
            // _to4Label
            // 
            resources.ApplyResources(this._to4Label, "_to4Label");
            this._to4Label.Name = "_to4Label";
            // 
            // _from4
            // 
            this._from4.DisplayMember = "UnitName";
            this._from4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._from4.FormattingEnabled = true;
            resources.ApplyResources(this._from4, "_from4");
            this._from4.Name = "_from4";
            this._from4.Sorted = true;
            this._from4.SelectedIndexChanged += new System.EventHandler(this._from4_SelectedIndexChanged);
            // 
            // _button4Label
            // 
            resources.ApplyResources(this._button4Label, "_button4Label");
            this._button4Label.Name = "_button4Label";
            // 
            // _name5
            // 
            resources.ApplyResources(this._name5, "_name5");
            this._errors.SetError(this._name5, resources.GetString("_name5.Error"));
            this._name5.Name = "_name5";
            // 
            // _name5Lable
            // 
            resources.ApplyResources(this._name5Lable, "_name5Lable");
            this._name5Lable.Name = "_name5Lable";
            // 
            // _to5
            // 
            this._to5.DisplayMember = "UnitName";
            this._to5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._to5.FormattingEnabled = true;
            resources.ApplyResources(this._to5, "_to5");
            this._to5.Name = "_to5";
            this._to5.Sorted = true;
            this._to5.SelectedIndexChanged += new System.EventHandler(this._to5_SelectedIndexChanged);
            // 
            // _to5Label
            // 
            resources.ApplyResources(this._to5Label, "_to5Label");
            this._to5Label.Name = "_to5Label";
            // 
            // _from5
            // 
            this._from5.DisplayMember = "UnitName";
            this._from5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._from5.FormattingEnabled = true;
            resources.ApplyResources(this._from5, "_from5");
            this._from5.Name = "_from5";
            this._from5.Sorted = true;
            this._from5.SelectedIndexChanged += new System.EventHandler(this._from5_SelectedIndexChanged);
            // 
            // _button5Label
            // 
            resources.ApplyResources(this._button5Label, "_button5Label");
            this._button5Label.Name = "_button5Label";
            // 
            // _name6
            // 
            resources.ApplyResources(this._name6, "_name6");
            this._errors.SetError(this._name6, resources.GetString("_name6.Error"));
            this._name6.Name = "_name6";
            // 
            // _name6Lable
            // 
            resources.ApplyResources(this._name6Lable, "_name6Lable");
            this._name6Lable.Name = "_name6Lable";
            // 
            // _to6
            // 
            this._to6.DisplayMember = "UnitName";
            this._to6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._to6.FormattingEnabled = true;
            resources.ApplyResources(this._to6, "_to6");
            this._to6.Name = "_to6";
            this._to6.Sorted = true;
            this._to6.SelectedIndexChanged += new System.EventHandler(this._to6_SelectedIndexChanged);
            // 
            // _to6Label
            // 
            resources.ApplyResources(this._to6Label, "_to6Label");
            this._to6Label.Name = "_to6Label";
            // 
            // _from6
            // 
            this._from6.DisplayMember = "UnitName";
            this._from6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._from6.FormattingEnabled = true;
            resources.ApplyResources(this._from6, "_from6");
            this._from6.Name = "_from6";
            this._from6.Sorted = true;
            this._from6.SelectedIndexChanged += new System.EventHandler(this._from6_SelectedIndexChanged);
            // 
            // _button6Label
            // 
            resources.ApplyResources(this._button6Label, "_button6Label");
            this._button6Label.Name = "_button6Label";
            // 
            // _ok
            // 
            resources.ApplyResources(this._ok, "_ok");
            this._ok.Name = "_ok";
            this._ok.UseVisualStyleBackColor = true;
            this._ok.Click += new System.EventHandler(this._ok_Click);
            // 
            // _cancel
            // 
            resources.ApplyResources(this._cancel, "_cancel");
            this._cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._cancel.Name = "_cancel";
            this._cancel.UseVisualStyleBackColor = true;
            // 
            // _errors
            // 
            this._errors.ContainerControl = this;
            // 
            // CustomButtons
            // 
            this.AcceptButton = this._ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._cancel;
            this.Controls.Add(this._cancel);
            this.Controls.Add(this._ok);
            this.Controls.Add(this._name6);
            this.Controls.Add(this._name6Lable);
            this.Controls.Add(this._to6);
            this.Controls.Add(this._to6Label);
            this.Controls.Add(this._from6);
            this.Controls.Add(this._button6Label);
            this.Controls.Add(this._name5);
            this.Controls.Add(this._name5Lable);
            this.Controls.Add(this._to5);
            this.Controls.Add(this._to5Label);
            this.Controls.Add(this._from5);
            this.Controls.Add(this._button5Label);
            this.Controls.Add(this._name4);
            this.Controls.Add(this._name4Lable);
            this.Controls.Add(this._to4);
            this.Controls.Add(this._to4Label);
            this.Controls.Add(this._from4);
            this.Controls.Add(this._button4Label);
            this.Controls.Add(this._name3);
            this.Controls.Add(this._name3Lable);
            this.Controls.Add(this._to3);
            this.Controls.Add(this._to3Label);
            this.Controls.Add(this._from3);
            this.Controls.Add(this._button3Label);
            this.Controls.Add(this._name2);
            this.Controls.Add(this._name2Lable);
            this.Controls.Add(this._to2);
            this.Controls.Add(this._to2Label);
            this.Controls.Add(this._from2);
            this.Controls.Add(this._button2Label);
            this.Controls.Add(this._name1);
            this.Controls.Add(this._name1Lable);
            this.Controls.Add(this._to1);
            this.Controls.Add(this._to1Label);
            this.Controls.Add(this._from1);
            this.Controls.Add(this._button1Label);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomButtons";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.CustomButtons_Load);
            ((System.ComponentModel.ISupportInitialize)(this._errors)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
