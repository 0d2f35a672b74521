namespace Pelretor.DralaVo
{
	partial class SimpleConvert
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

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
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimpleConvert));
			this._userDef6 = new System.Windows.Forms.Button();
			this._userDef5 = new System.Windows.Forms.Button();
			this._userDef4 = new System.Windows.Forms.Button();
			this._userDef3 = new System.Windows.Forms.Button();
			this._userDef2 = new System.Windows.Forms.Button();
			this._userDef1 = new System.Windows.Forms.Button();
			this._galus_l = new System.Windows.Forms.Button();
			this._l_galus = new System.Windows.Forms.Button();
			this._ac_m = new System.Windows.Forms.Button();
			this._m_ac = new System.Windows.Forms.Button();
			this._F_C = new System.Windows.Forms.Button();
			this._C_F = new System.Windows.Forms.Button();
			this._galuk_l = new System.Windows.Forms.Button();
			this._l_galuk = new System.Windows.Forms.Button();
			this._lb_kg = new System.Windows.Forms.Button();
			this._kg_lb = new System.Windows.Forms.Button();
			this._oz_g = new System.Windows.Forms.Button();
			this._g_oz = new System.Windows.Forms.Button();
			this._mi_km = new System.Windows.Forms.Button();
			this._km_mi = new System.Windows.Forms.Button();
			this._ft_m = new System.Windows.Forms.Button();
			this._m_ft = new System.Windows.Forms.Button();
			this._in_cm = new System.Windows.Forms.Button();
			this._cm_in = new System.Windows.Forms.Button();
			this._convertFrom = new System.Windows.Forms.TextBox();
			this._toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// _userDef6
			// 
			resources.ApplyResources(this._userDef6, "_userDef6");
			this._userDef6.Name = "_userDef6";
			this._userDef6.UseVisualStyleBackColor = true;
			this._userDef6.Click += new System.EventHandler(this._convert_Click);
			// 
			// _userDef5
			// 
			resources.ApplyResources(this._userDef5, "_userDef5");
			this._userDef5.Name = "_userDef5";
			this._userDef5.UseVisualStyleBackColor = true;
			this._userDef5.Click += new System.EventHandler(this._convert_Click);
			// 
			// _userDef4
			// 
			resources.ApplyResources(this._userDef4, "_userDef4");
			this._userDef4.Name = "_userDef4";
			this._userDef4.UseVisualStyleBackColor = true;
			this._userDef4.Click += new System.EventHandler(this._convert_Click);
			// 
			// _userDef3
			// 
			resources.ApplyResources(this._userDef3, "_userDef3");
			this._userDef3.Name = "_userDef3";
			this._userDef3.UseVisualStyleBackColor = true;
			this._userDef3.Click += new System.EventHandler(this._convert_Click);
			// 
			// _userDef2
			// 
			resources.ApplyResources(this._userDef2, "_userDef2");
			this._userDef2.Name = "_userDef2";
			this._userDef2.UseVisualStyleBackColor = true;
			this._userDef2.Click += new System.EventHandler(this._convert_Click);
			// 
			// _userDef1
			// 
			resources.ApplyResources(this._userDef1, "_userDef1");
			this._userDef1.Name = "_userDef1";
			this._userDef1.UseVisualStyleBackColor = true;
			this._userDef1.Click += new System.EventHandler(this._convert_Click);
			// 
			// _galus_l
			// 
			resources.ApplyResources(this._galus_l, "_galus_l");
			this._galus_l.Name = "_galus_l";
			this._galus_l.Tag = "17_15";
			this._toolTip.SetToolTip(this._galus_l, resources.GetString("_galus_l.ToolTip"));
			this._galus_l.UseVisualStyleBackColor = true;
			this._galus_l.Click += new System.EventHandler(this._convert_Click);
			// 
			// _l_galus
			// 
			resources.ApplyResources(this._l_galus, "_l_galus");
			this._l_galus.Name = "_l_galus";
			this._l_galus.Tag = "15_17";
			this._toolTip.SetToolTip(this._l_galus, resources.GetString("_l_galus.ToolTip"));
			this._l_galus.UseVisualStyleBackColor = true;
			this._l_galus.Click += new System.EventHandler(this._convert_Click);
			// 
			// _ac_m
			// 
			resources.ApplyResources(this._ac_m, "_ac_m");
			this._ac_m.Name = "_ac_m";
			this._ac_m.Tag = "14_12";
			this._toolTip.SetToolTip(this._ac_m, resources.GetString("_ac_m.ToolTip"));
			this._ac_m.UseVisualStyleBackColor = true;
			this._ac_m.Click += new System.EventHandler(this._convert_Click);
			// 
			// _m_ac
			// 
			resources.ApplyResources(this._m_ac, "_m_ac");
			this._m_ac.Name = "_m_ac";
			this._m_ac.Tag = "12_14";
			this._toolTip.SetToolTip(this._m_ac, resources.GetString("_m_ac.ToolTip"));
			this._m_ac.UseVisualStyleBackColor = true;
			this._m_ac.Click += new System.EventHandler(this._convert_Click);
			// 
			// _F_C
			// 
			resources.ApplyResources(this._F_C, "_F_C");
			this._F_C.Name = "_F_C";
			this._F_C.Tag = "26_25";
			this._toolTip.SetToolTip(this._F_C, resources.GetString("_F_C.ToolTip"));
			this._F_C.UseVisualStyleBackColor = true;
			this._F_C.Click += new System.EventHandler(this._convert_Click);
			// 
			// _C_F
			// 
			resources.ApplyResources(this._C_F, "_C_F");
			this._C_F.Name = "_C_F";
			this._C_F.Tag = "25_26";
			this._toolTip.SetToolTip(this._C_F, resources.GetString("_C_F.ToolTip"));
			this._C_F.UseVisualStyleBackColor = true;
			this._C_F.Click += new System.EventHandler(this._convert_Click);
			// 
			// _galuk_l
			// 
			resources.ApplyResources(this._galuk_l, "_galuk_l");
			this._galuk_l.Name = "_galuk_l";
			this._galuk_l.Tag = "16_15";
			this._toolTip.SetToolTip(this._galuk_l, resources.GetString("_galuk_l.ToolTip"));
			this._galuk_l.UseVisualStyleBackColor = true;
			this._galuk_l.Click += new System.EventHandler(this._convert_Click);
			// 
			// _l_galuk
			// 
			resources.ApplyResources(this._l_galuk, "_l_galuk");
			this._l_galuk.Name = "_l_galuk";
			this._l_galuk.Tag = "15_16";
			this._toolTip.SetToolTip(this._l_galuk, resources.GetString("_l_galuk.ToolTip"));
			this._l_galuk.UseVisualStyleBackColor = true;
			this._l_galuk.Click += new System.EventHandler(this._convert_Click);
			// 
			// _lb_kg
			// 
			resources.ApplyResources(this._lb_kg, "_lb_kg");
			this._lb_kg.Name = "_lb_kg";
			this._lb_kg.Tag = "20_19";
			this._toolTip.SetToolTip(this._lb_kg, resources.GetString("_lb_kg.ToolTip"));
			this._lb_kg.UseVisualStyleBackColor = true;
			this._lb_kg.Click += new System.EventHandler(this._convert_Click);
			// 
			// _kg_lb
			// 
			resources.ApplyResources(this._kg_lb, "_kg_lb");
			this._kg_lb.Name = "_kg_lb";
			this._kg_lb.Tag = "19_20";
			this._toolTip.SetToolTip(this._kg_lb, resources.GetString("_kg_lb.ToolTip"));
			this._kg_lb.UseVisualStyleBackColor = true;
			this._kg_lb.Click += new System.EventHandler(this._convert_Click);
			// 
			// _oz_g
			// 
			resources.ApplyResources(this._oz_g, "_oz_g");
			this._oz_g.Name = "_oz_g";
			this._oz_g.Tag = "140_139";
			this._toolTip.SetToolTip(this._oz_g, resources.GetString("_oz_g.ToolTip"));
			this._oz_g.UseVisualStyleBackColor = true;
			this._oz_g.Click += new System.EventHandler(this._convert_Click);
			// 
			// _g_oz
			// 
			resources.ApplyResources(this._g_oz, "_g_oz");
			this._g_oz.Name = "_g_oz";
			this._g_oz.Tag = "139_140";
			this._toolTip.SetToolTip(this._g_oz, resources.GetString("_g_oz.ToolTip"));
			this._g_oz.UseVisualStyleBackColor = true;
			this._g_oz.Click += new System.EventHandler(this._convert_Click);
			// 
			// _mi_km
			// 
			resources.ApplyResources(this._mi_km, "_mi_km");
			this._mi_km.Name = "_mi_km";
			this._mi_km.Tag = "51_53";
			this._toolTip.SetToolTip(this._mi_km, resources.GetString("_mi_km.ToolTip"));
			this._mi_km.UseVisualStyleBackColor = true;
			this._mi_km.Click += new System.EventHandler(this._convert_Click);
			// 
			// _km_mi
			// 
			resources.ApplyResources(this._km_mi, "_km_mi");
			this._km_mi.Name = "_km_mi";
			this._km_mi.Tag = "53_51";
			this._toolTip.SetToolTip(this._km_mi, resources.GetString("_km_mi.ToolTip"));
			this._km_mi.UseVisualStyleBackColor = true;
			this._km_mi.Click += new System.EventHandler(this._convert_Click);
			// 
			// _ft_m
			// 
			resources.ApplyResources(this._ft_m, "_ft_m");
			this._ft_m.Name = "_ft_m";
			this._ft_m.Tag = "2_1";
			this._toolTip.SetToolTip(this._ft_m, resources.GetString("_ft_m.ToolTip"));
			this._ft_m.UseVisualStyleBackColor = true;
			this._ft_m.Click += new System.EventHandler(this._convert_Click);
			// 
			// _m_ft
			// 
			resources.ApplyResources(this._m_ft, "_m_ft");
			this._m_ft.Name = "_m_ft";
			this._m_ft.Tag = "1_2";
			this._toolTip.SetToolTip(this._m_ft, resources.GetString("_m_ft.ToolTip"));
			this._m_ft.UseVisualStyleBackColor = true;
			this._m_ft.Click += new System.EventHandler(this._convert_Click);
			// 
			// _in_cm
			// 
			resources.ApplyResources(this._in_cm, "_in_cm");
			this._in_cm.Name = "_in_cm";
			this._in_cm.Tag = "45_49";
			this._toolTip.SetToolTip(this._in_cm, resources.GetString("_in_cm.ToolTip"));
			this._in_cm.UseVisualStyleBackColor = true;
			this._in_cm.Click += new System.EventHandler(this._convert_Click);
			// 
			// _cm_in
			// 
			resources.ApplyResources(this._cm_in, "_cm_in");
			this._cm_in.Name = "_cm_in";
			this._cm_in.Tag = "49_45";
			this._toolTip.SetToolTip(this._cm_in, resources.GetString("_cm_in.ToolTip"));
			this._cm_in.UseVisualStyleBackColor = true;
			this._cm_in.Click += new System.EventHandler(this._convert_Click);
			// 
			// _convertFrom
			// 
			this._convertFrom.AllowDrop = true;
			resources.ApplyResources(this._convertFrom, "_convertFrom");
			this._convertFrom.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
			this._convertFrom.Name = "_convertFrom";
			this._convertFrom.TextChanged += new System.EventHandler(this._convertFrom_TextChanged);
			this._convertFrom.DragDrop += new System.Windows.Forms.DragEventHandler(this.SimpleConvert_DragDrop);
			this._convertFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._convertFrom_KeyPress);
			this._convertFrom.DragEnter += new System.Windows.Forms.DragEventHandler(this.SimpleConvert_DragEnter);
			// 
			// SimpleConvert
			// 
			this.AllowDrop = true;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._userDef6);
			this.Controls.Add(this._userDef5);
			this.Controls.Add(this._userDef4);
			this.Controls.Add(this._userDef3);
			this.Controls.Add(this._userDef2);
			this.Controls.Add(this._userDef1);
			this.Controls.Add(this._galus_l);
			this.Controls.Add(this._l_galus);
			this.Controls.Add(this._ac_m);
			this.Controls.Add(this._m_ac);
			this.Controls.Add(this._F_C);
			this.Controls.Add(this._C_F);
			this.Controls.Add(this._galuk_l);
			this.Controls.Add(this._l_galuk);
			this.Controls.Add(this._lb_kg);
			this.Controls.Add(this._kg_lb);
			this.Controls.Add(this._oz_g);
			this.Controls.Add(this._g_oz);
			this.Controls.Add(this._mi_km);
			this.Controls.Add(this._km_mi);
			this.Controls.Add(this._ft_m);
			this.Controls.Add(this._m_ft);
			this.Controls.Add(this._in_cm);
			this.Controls.Add(this._cm_in);
			this.Controls.Add(this._convertFrom);
			this.Name = "SimpleConvert";
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.SimpleConvert_DragDrop);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.SimpleConvert_DragEnter);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Text.RegularExpressions.Regex _numberRegEx   = new System.Text.RegularExpressions.Regex(@"^[-]?[0-9]*\.?[0-9]+([eE][-]?[0-9]+)?$");
		private System.Text.RegularExpressions.Regex _partialRegEx  = new System.Text.RegularExpressions.Regex(@"^[-]?[0-9]*\.?[0-9]*([eE][-]?[0-9]*)?$");

		private System.Windows.Forms.Button _userDef6;
		private System.Windows.Forms.Button _userDef5;
		private System.Windows.Forms.Button _userDef4;
		private System.Windows.Forms.Button _userDef3;
		private System.Windows.Forms.Button _userDef2;
		private System.Windows.Forms.Button _userDef1;
		private System.Windows.Forms.Button _galus_l;
		private System.Windows.Forms.Button _l_galus;
		private System.Windows.Forms.Button _ac_m;
		private System.Windows.Forms.Button _m_ac;
		private System.Windows.Forms.Button _F_C;
		private System.Windows.Forms.Button _C_F;
		private System.Windows.Forms.Button _galuk_l;
		private System.Windows.Forms.Button _l_galuk;
		private System.Windows.Forms.Button _lb_kg;
		private System.Windows.Forms.Button _kg_lb;
		private System.Windows.Forms.Button _oz_g;
		private System.Windows.Forms.Button _g_oz;
		private System.Windows.Forms.Button _mi_km;
		private System.Windows.Forms.Button _km_mi;
		private System.Windows.Forms.Button _ft_m;
		private System.Windows.Forms.Button _m_ft;
		private System.Windows.Forms.Button _in_cm;
		private System.Windows.Forms.Button _cm_in;
		private System.Windows.Forms.TextBox _convertFrom;
		private System.Windows.Forms.ToolTip _toolTip;
	}
}
