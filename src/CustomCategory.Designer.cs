using System;
using System.Windows.Forms;

namespace Pelretor.DralaVo
{
	public class CustomCategory : Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label _categoryNameLable;
		private System.Windows.Forms.TextBox _categoryName;
		private System.Windows.Forms.Button _ok;
		private System.Windows.Forms.Button _cancel;
		private System.Windows.Forms.ErrorProvider _errors;
		private Converter _converter;
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomCategory));
			this._categoryNameLable = new System.Windows.Forms.Label();
			this._categoryName = new System.Windows.Forms.TextBox();
			this._ok = new System.Windows.Forms.Button();
			this._cancel = new System.Windows.Forms.Button();
			this._errors = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this._errors)).BeginInit();
			this.SuspendLayout();
			// 
			// _categoryNameLable
			// 
			resources.ApplyResources(this._categoryNameLable, "_categoryNameLable");
			this._categoryNameLable.Name = "_categoryNameLable";
			// 
			// _categoryName
			// 
			resources.ApplyResources(this._categoryName, "_categoryName");
			this._errors.SetError(this._categoryName, resources.GetString("_categoryName.Error"));
			this._categoryName.Name = "_categoryName";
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
			// CustomCategory
			// 
			this.AcceptButton = this._ok;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this._cancel;
			this.Controls.Add(this._cancel);
			this.Controls.Add(this._ok);
			this.Controls.Add(this._categoryName);
			this.Controls.Add(this._categoryNameLable);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CustomCategory";
			this.ShowInTaskbar = false;
			this.ShowIcon = false;
			((System.ComponentModel.ISupportInitialize)(this._errors)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>Contructor; initializes instance variables</summary>
		public CustomCategory(Converter converter)
		{
			_converter = converter;
			InitializeComponent();
			_errors.Clear();
		}
		
		/// <summary>
		/// Retrieves the category name
		/// </summary>
		public string CategoryName
		{
			get {return _categoryName.Text;}
		}
		
		/// <summary>
		/// Click event of the ok button
		/// </summary>
		private void _ok_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomCategory));
			
			if (_categoryName.Text.Length == 0 || CategoryUsed)
			{
				_errors.SetError(_categoryName, resources.GetString("_categoryName.Error"));
			}
			else
			{
				DialogResult = DialogResult.OK;
			}
			Cursor = Cursors.Default;
		}
		
		/// <summary>
		/// Checks to see if the category exists
		/// </summary>
		private bool CategoryUsed
		{
			get
			{
				bool result = false;
				foreach (Conversion conversion in _converter.Conversions)
				{
					if (conversion.CategoryName == _categoryName.Text)
					{
						result = true;
						break;
					}
				}
				return result;
			}
		}
	}
}
