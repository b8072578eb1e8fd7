/*
 * Lays out ten rows of read-only boxes, pickers and pictures, plus mode buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace T_Watch
{
	public partial class FrmWay1 : Form
	{
		/// <summary>
		/// Tag strings let shared handlers tell which row or mode fired.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWay1));
			tb_Env0 = new System.Windows.Forms.TextBox();
			tb_Rea0 = new System.Windows.Forms.TextBox();
			cbo_Tag0 = new System.Windows.Forms.ComboBox();
			label1 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			label3 = new System.Windows.Forms.Label();
			label4 = new System.Windows.Forms.Label();
			label5 = new System.Windows.Forms.Label();
			imageList = new System.Windows.Forms.ImageList(components);
			lb_Split = new System.Windows.Forms.Label();
			cbo_Tag1 = new System.Windows.Forms.ComboBox();
			cbo_Tag2 = new System.Windows.Forms.ComboBox();
			cbo_Tag3 = new System.Windows.Forms.ComboBox();
			cbo_Tag4 = new System.Windows.Forms.ComboBox();
			cbo_Tag5 = new System.Windows.Forms.ComboBox();
			cbo_Tag6 = new System.Windows.Forms.ComboBox();
			cbo_Tag7 = new System.Windows.Forms.ComboBox();
			cbo_Tag8 = new System.Windows.Forms.ComboBox();
			cbo_Tag9 = new System.Windows.Forms.ComboBox();
			tb_Env1 = new System.Windows.Forms.TextBox();
			tb_Env2 = new System.Windows.Forms.TextBox();
			tb_Env3 = new System.Windows.Forms.TextBox();
			tb_Env4 = new System.Windows.Forms.TextBox();
			tb_Env5 = new System.Windows.Forms.TextBox();
			tb_Env6 = new System.Windows.Forms.TextBox();
			tb_Env7 = new System.Windows.Forms.TextBox();
			tb_Env8 = new System.Windows.Forms.TextBox();
			tb_Env9 = new System.Windows.Forms.TextBox();
			tb_Rea1 = new System.Windows.Forms.TextBox();
			tb_Rea2 = new System.Windows.Forms.TextBox();
			tb_Rea3 = new System.Windows.Forms.TextBox();
			tb_Rea4 = new System.Windows.Forms.TextBox();
			tb_Rea5 = new System.Windows.Forms.TextBox();
			tb_Rea8 = new System.Windows.Forms.TextBox();
			tb_Rea6 = new System.Windows.Forms.TextBox();
			tb_Rea7 = new System.Windows.Forms.TextBox();
			tb_Rea9 = new System.Windows.Forms.TextBox();
			label6 = new System.Windows.Forms.Label();
			tb_Sen0 = new System.Windows.Forms.TextBox();
			tb_Sen1 = new System.Windows.Forms.TextBox();
			tb_Sen2 = new System.Windows.Forms.TextBox();
			tb_Sen3 = new System.Windows.Forms.TextBox();
			tb_Sen4 = new System.Windows.Forms.TextBox();
			tb_Sen5 = new System.Windows.Forms.TextBox();
			tb_Sen6 = new System.Windows.Forms.TextBox();
			tb_Sen7 = new System.Windows.Forms.TextBox();
			tb_Sen8 = new System.Windows.Forms.TextBox();
			tb_Sen9 = new System.Windows.Forms.TextBox();
			pb_Light9 = new System.Windows.Forms.PictureBox();
			pb_Light8 = new System.Windows.Forms.PictureBox();
			pb_Light7 = new System.Windows.Forms.PictureBox();
			pb_Light6 = new System.Windows.Forms.PictureBox();
			pb_Light5 = new System.Windows.Forms.PictureBox();
			pb_Light4 = new System.Windows.Forms.PictureBox();
			pb_Light3 = new System.Windows.Forms.PictureBox();
			pb_Light2 = new System.Windows.Forms.PictureBox();
			pb_Light1 = new System.Windows.Forms.PictureBox();
			pb_Light0 = new System.Windows.Forms.PictureBox();
			pb_Depth3 = new System.Windows.Forms.PictureBox();
			pb_Depth1 = new System.Windows.Forms.PictureBox();
			pb_Depth9 = new System.Windows.Forms.PictureBox();
			pb_Depth8 = new System.Windows.Forms.PictureBox();
			pb_Depth7 = new System.Windows.Forms.PictureBox();
			pb_Depth6 = new System.Windows.Forms.PictureBox();
			pb_Depth5 = new System.Windows.Forms.PictureBox();
			pb_Depth4 = new System.Windows.Forms.PictureBox();
			pb_Depth2 = new System.Windows.Forms.PictureBox();
			pb_Depth0 = new System.Windows.Forms.PictureBox();
			tb_Cal0 = new System.Windows.Forms.TextBox();
			tb_Cal1 = new System.Windows.Forms.TextBox();
			tb_Cal2 = new System.Windows.Forms.TextBox();
			tb_Cal3 = new System.Windows.Forms.TextBox();
			tb_Cal4 = new System.Windows.Forms.TextBox();
			tb_Cal5 = new System.Windows.Forms.TextBox();
			tb_Cal6 = new System.Windows.Forms.TextBox();
			tb_Cal7 = new System.Windows.Forms.TextBox();
			tb_Cal8 = new System.Windows.Forms.TextBox();
			tb_Cal9 = new System.Windows.Forms.TextBox();
			lb_Variation = new System.Windows.Forms.Label();
			rb_Percent1 = new System.Windows.Forms.RadioButton();
			rb_Absolute = new System.Windows.Forms.RadioButton();
			rb_Percent2 = new System.Windows.Forms.RadioButton();
			((System.ComponentModel.ISupportInitialize)pb_Light9).BeginInit();
			((System.ComponentModel.ISupportInitialize)pb_Light8).BeginInit();
			((System.ComponentModel.ISupportInitialize)pb_Light7).BeginInit();
			((System.ComponentModel.ISupportInitialize)pb_Light6).BeginInit();
			((System.ComponentModel.ISupportInitialize)pb_Light5).BeginInit();
			((System.ComponentModel.ISupportInitialize)pb_Light4).BeginInit();
			((System.ComponentModel.ISupportInitialize)pb_Light3).BeginInit();
			((System.ComponentModel.ISupportInitialize)pb_Light2).BeginInit();
			((System.ComponentModel.ISupportInitialize)pb_Light1).BeginInit();
			((System.ComponentModel.ISupportInitialize)pb_Light0).BeginInit();
			((System.ComponentModel.ISupportInitialize)pb_Depth3).BeginInit();
			((System.ComponentModel.ISupportInitialize)pb_Depth1).BeginInit();
			((System.ComponentModel.ISupportInitialize)pb_Depth9).BeginInit();
			((System.ComponentModel.ISupportInitialize)pb_Depth8).BeginInit();
			((System.ComponentModel.ISupportInitialize)pb_Depth7).BeginInit();
			((System.ComponentModel.ISupportInitialize)pb_Depth6).BeginInit();
			((System.ComponentModel.ISupportInitialize)pb_Depth5).BeginInit();
			((System.ComponentModel.ISupportInitialize)pb_Depth4).BeginInit();
			((System.ComponentModel.ISupportInitialize)pb_Depth2).BeginInit();
			((System.ComponentModel.ISupportInitialize)pb_Depth0).BeginInit();
			SuspendLayout();
			//
			// tb_Env0
			//
			tb_Env0.BackColor = System.Drawing.Color.LightSteelBlue;
			resources.ApplyResources(tb_Env0, "tb_Env0");
			tb_Env0.Name = "tb_Env0";
			tb_Env0.ReadOnly = true;
			tb_Env0.TabStop = false;
			//
			// tb_Rea0
			//
			tb_Rea0.BackColor = System.Drawing.Color.LightSteelBlue;
			resources.ApplyResources(tb_Rea0, "tb_Rea0");
			tb_Rea0.Name = "tb_Rea0";
			tb_Rea0.ReadOnly = true;
			tb_Rea0.TabStop = false;
			//
			// cbo_Tag0
			//
			cbo_Tag0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(cbo_Tag0, "cbo_Tag0");
			cbo_Tag0.FormattingEnabled = true;
			cbo_Tag0.Name = "cbo_Tag0";
			cbo_Tag0.TabStop = false;
			cbo_Tag0.Tag = "0";
			cbo_Tag0.SelectedIndexChanged += new System.EventHandler(this.cbo_Tag_SelectedIndexChanged);
			//
			// label1
			//
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";
			//
			// label2
			//
			resources.ApplyResources(label2, "label2");
			label2.Name = "label2";
			//
			// label3
			//
			resources.ApplyResources(label3, "label3");
			label3.Name = "label3";
			//
			// label4
			//
			resources.ApplyResources(label4, "label4");
			label4.Name = "label4";
			//
			// label5
			//
			resources.ApplyResources(label5, "label5");
			label5.Name = "label5";
			//
			// imageList
			//
			imageList.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageList.ImageStream");
			imageList.TransparentColor = System.Drawing.Color.Transparent;
			imageList.Images.SetKeyName(0, "light_1.png");
			imageList.Images.SetKeyName(1, "light_2.png");
			//
			// lb_Split
			//
			lb_Split.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(lb_Split, "lb_Split");
			lb_Split.Name = "lb_Split";
			//
			// cbo_Tag1
			//
			cbo_Tag1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(cbo_Tag1, "cbo_Tag1");
			cbo_Tag1.FormattingEnabled = true;
			cbo_Tag1.Name = "cbo_Tag1";
			cbo_Tag1.TabStop = false;
			cbo_Tag1.Tag = "1";
			cbo_Tag1.SelectedIndexChanged += new System.EventHandler(this.cbo_Tag_SelectedIndexChanged);
			//
			// cbo_Tag2
			//
			cbo_Tag2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(cbo_Tag2, "cbo_Tag2");
			cbo_Tag2.FormattingEnabled = true;
			cbo_Tag2.Name = "cbo_Tag2";
			cbo_Tag2.TabStop = false;
			cbo_Tag2.Tag = "2";
			cbo_Tag2.SelectedIndexChanged += new System.EventHandler(this.cbo_Tag_SelectedIndexChanged);
			//
			// cbo_Tag3
			//
			cbo_Tag3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(cbo_Tag3, "cbo_Tag3");
			cbo_Tag3.FormattingEnabled = true;
			cbo_Tag3.Name = "cbo_Tag3";
			cbo_Tag3.TabStop = false;
			cbo_Tag3.Tag = "3";
			cbo_Tag3.SelectedIndexChanged += new System.EventHandler(this.cbo_Tag_SelectedIndexChanged);
			//
			// cbo_Tag4
			//
			cbo_Tag4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(cbo_Tag4, "cbo_Tag4");
			cbo_Tag4.FormattingEnabled = true;
			cbo_Tag4.Name = "cbo_Tag4";
			cbo_Tag4.TabStop = false;
			cbo_Tag4.Tag = "4";
			cbo_Tag4.SelectedIndexChanged += new System.EventHandler(this.cbo_Tag_SelectedIndexChanged);
			//
			// cbo_Tag5
			//
			cbo_Tag5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(cbo_Tag5, "cbo_Tag5");
			cbo_Tag5.FormattingEnabled = true;
			cbo_Tag5.Name = "cbo_Tag5";
			cbo_Tag5.TabStop = false;
			cbo_Tag5.Tag = "5";
			cbo_Tag5.SelectedIndexChanged += new System.EventHandler(this.cbo_Tag_SelectedIndexChanged);
			//
			// cbo_Tag6
			//
			cbo_Tag6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(cbo_Tag6, "cbo_Tag6");
			cbo_Tag6.FormattingEnabled = true;
			cbo_Tag6.Name = "cbo_Tag6";
			cbo_Tag6.TabStop = false;
			cbo_Tag6.Tag = "6";
			cbo_Tag6.SelectedIndexChanged += new System.EventHandler(this.cbo_Tag_SelectedIndexChanged);
			//
			// cbo_Tag7
			//
			cbo_Tag7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(cbo_Tag7, "cbo_Tag7");
			cbo_Tag7.FormattingEnabled = true;
			cbo_Tag7.Name = "cbo_Tag7";
			cbo_Tag7.TabStop = false;
			cbo_Tag7.Tag = "7";
			cbo_Tag7.SelectedIndexChanged += new System.EventHandler(this.cbo_Tag_SelectedIndexChanged);
			//
			// cbo_Tag8
			//
			cbo_Tag8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(cbo_Tag8, "cbo_Tag8");
			cbo_Tag8.FormattingEnabled = true;
			cbo_Tag8.Name = "cbo_Tag8";
			cbo_Tag8.TabStop = false;
			cbo_Tag8.Tag = "8";
			cbo_Tag8.SelectedIndexChanged += new System.EventHandler(this.cbo_Tag_SelectedIndexChanged);
			//
			// cbo_Tag9
			//
			cbo_Tag9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(cbo_Tag9, "cbo_Tag9");
			cbo_Tag9.FormattingEnabled = true;
			cbo_Tag9.Name = "cbo_Tag9";
			cbo_Tag9.TabStop = false;
			cbo_Tag9.Tag = "9";
			cbo_Tag9.SelectedIndexChanged += new System.EventHandler(this.cbo_Tag_SelectedIndexChanged);
			//
			// tb_Env1
			//
			tb_Env1.BackColor = System.Drawing.Color.LightSteelBlue;
			resources.ApplyResources(tb_Env1, "tb_Env1");
			tb_Env1.Name = "tb_Env1";
			tb_Env1.ReadOnly = true;
			tb_Env1.TabStop = false;
			//
			// tb_Env2
			//
			tb_Env2.BackColor = System.Drawing.Color.LightSteelBlue;
			resources.ApplyResources(tb_Env2, "tb_Env2");
			tb_Env2.Name = "tb_Env2";
			tb_Env2.ReadOnly = true;
			tb_Env2.TabStop = false;
			//
			// tb_Env3
			//
			tb_Env3.BackColor = System.Drawing.Color.LightSteelBlue;
			resources.ApplyResources(tb_Env3, "tb_Env3");
			tb_Env3.Name = "tb_Env3";
			tb_Env3.ReadOnly = true;
			tb_Env3.TabStop = false;
			//
			// tb_Env4
			//
			tb_Env4.BackColor = System.Drawing.Color.LightSteelBlue;
			resources.ApplyResources(tb_Env4, "tb_Env4");
			tb_Env4.Name = "tb_Env4";
			tb_Env4.ReadOnly = true;
			tb_Env4.TabStop = false;
			//
			// tb_Env5
			//
			tb_Env5.BackColor = System.Drawing.Color.LightSteelBlue;
			resources.ApplyResources(tb_Env5, "tb_Env5");
			tb_Env5.Name = "tb_Env5";
			tb_Env5.ReadOnly = true;
			tb_Env5.TabStop = false;
			//
			// tb_Env6
			//
			tb_Env6.BackColor = System.Drawing.Color.LightSteelBlue;
			resources.ApplyResources(tb_Env6, "tb_Env6");
			tb_Env6.Name = "tb_Env6";
			tb_Env6.ReadOnly = true;
			tb_Env6.TabStop = false;
			//
			// tb_Env7
			//
			tb_Env7.BackColor = System.Drawing.Color.LightSteelBlue;
			resources.ApplyResources(tb_Env7, "tb_Env7");
			tb_Env7.Name = "tb_Env7";
			tb_Env7.ReadOnly = true;
			tb_Env7.TabStop = false;
			//
			// tb_Env8
			//
			tb_Env8.BackColor = System.Drawing.Color.LightSteelBlue;
			resources.ApplyResources(tb_Env8, "tb_Env8");
			tb_Env8.Name = "tb_Env8";
			tb_Env8.ReadOnly = true;
			tb_Env8.TabStop = false;
			//
			// tb_Env9
			//
			tb_Env9.BackColor = System.Drawing.Color.LightSteelBlue;
			resources.ApplyResources(tb_Env9, "tb_Env9");
			tb_Env9.Name = "tb_Env9";
			tb_Env9.ReadOnly = true;
			tb_Env9.TabStop = false;
			//
			// tb_Rea1
			//
			tb_Rea1.BackColor = System.Drawing.Color.LightSteelBlue;
			resources.ApplyResources(tb_Rea1, "tb_Rea1");
			tb_Rea1.Name = "tb_Rea1";
			tb_Rea1.ReadOnly = true;
			tb_Rea1.TabStop = false;
			//
			// tb_Rea2
			//
			tb_Rea2.BackColor = System.Drawing.Color.LightSteelBlue;
			resources.ApplyResources(tb_Rea2, "tb_Rea2");
			tb_Rea2.Name = "tb_Rea2";
			tb_Rea2.ReadOnly = true;
			tb_Rea2.TabStop = false;
			//
			// tb_Rea3
			//
			tb_Rea3.BackColor = System.Drawing.Color.LightSteelBlue;
			resources.ApplyResources(tb_Rea3, "tb_Rea3");
			tb_Rea3.Name = "tb_Rea3";
			tb_Rea3.ReadOnly = true;
			tb_Rea3.TabStop = false;
			//
			// tb_Rea4
			//
			tb_Rea4.BackColor = System.Drawing.Color.LightSteelBlue;
			resources.ApplyResources(tb_Rea4, "tb_Rea4");
			tb_Rea4.Name = "tb_Rea4";
			tb_Rea4.ReadOnly = true;
			tb_Rea4.TabStop = false;
			//
			// tb_Rea5
			//
			tb_Rea5.BackColor = System.Drawing.Color.LightSteelBlue;
			resources.ApplyResources(tb_Rea5, "tb_Rea5");
			tb_Rea5.Name = "tb_Rea5";
			tb_Rea5.ReadOnly = true;
			tb_Rea5.TabStop = false;
			//
			// tb_Rea8
			//
			tb_Rea8.BackColor = System.Drawing.Color.LightSteelBlue;
			resources.ApplyResources(tb_Rea8, "tb_Rea8");
			tb_Rea8.Name = "tb_Rea8";
			tb_Rea8.ReadOnly = true;
			tb_Rea8.TabStop = false;
			//
			// tb_Rea6
			//
			tb_Rea6.BackColor = System.Drawing.Color.LightSteelBlue;
			resources.ApplyResources(tb_Rea6, "tb_Rea6");
			tb_Rea6.Name = "tb_Rea6";
			tb_Rea6.ReadOnly = true;
			tb_Rea6.TabStop = false;
			//
			// tb_Rea7
			//
			tb_Rea7.BackColor = System.Drawing.Color.LightSteelBlue;
			resources.ApplyResources(tb_Rea7, "tb_Rea7");
			tb_Rea7.Name = "tb_Rea7";
			tb_Rea7.ReadOnly = true;
			tb_Rea7.TabStop = false;
			//
			// tb_Rea9
			//
			tb_Rea9.BackColor = System.Drawing.Color.LightSteelBlue;
			resources.ApplyResources(tb_Rea9, "tb_Rea9");
			tb_Rea9.Name = "tb_Rea9";
			tb_Rea9.ReadOnly = true;
			tb_Rea9.TabStop = false;
			//
			// label6
			//
			resources.ApplyResources(label6, "label6");
			label6.Name = "label6";
			//
			// tb_Sen0
			//
			tb_Sen0.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			resources.ApplyResources(tb_Sen0, "tb_Sen0");
			tb_Sen0.Name = "tb_Sen0";
			tb_Sen0.ReadOnly = true;
			tb_Sen0.TabStop = false;
			//
			// tb_Sen1
			//
			tb_Sen1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			resources.ApplyResources(tb_Sen1, "tb_Sen1");
			tb_Sen1.Name = "tb_Sen1";
			tb_Sen1.ReadOnly = true;
			tb_Sen1.TabStop = false;
			//
			// tb_Sen2
			//
			tb_Sen2.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			resources.ApplyResources(tb_Sen2, "tb_Sen2");
			tb_Sen2.Name = "tb_Sen2";
			tb_Sen2.ReadOnly = true;
			tb_Sen2.TabStop = false;
			//
			// tb_Sen3
			//
			tb_Sen3.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			resources.ApplyResources(tb_Sen3, "tb_Sen3");
			tb_Sen3.Name = "tb_Sen3";
			tb_Sen3.ReadOnly = true;
			tb_Sen3.TabStop = false;
			//
			// tb_Sen4
			//
			tb_Sen4.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			resources.ApplyResources(tb_Sen4, "tb_Sen4");
			tb_Sen4.Name = "tb_Sen4";
			tb_Sen4.ReadOnly = true;
			tb_Sen4.TabStop = false;
			//
			// tb_Sen5
			//
			tb_Sen5.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			resources.ApplyResources(tb_Sen5, "tb_Sen5");
			tb_Sen5.Name = "tb_Sen5";
			tb_Sen5.ReadOnly = true;
			tb_Sen5.TabStop = false;
			//
			// tb_Sen6
			//
			tb_Sen6.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			resources.ApplyResources(tb_Sen6, "tb_Sen6");
			tb_Sen6.Name = "tb_Sen6";
			tb_Sen6.ReadOnly = true;
			tb_Sen6.TabStop = false;
			//
			// tb_Sen7
			//
			tb_Sen7.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			resources.ApplyResources(tb_Sen7, "tb_Sen7");
			tb_Sen7.Name = "tb_Sen7";
			tb_Sen7.ReadOnly = true;
			tb_Sen7.TabStop = false;
			//
			// tb_Sen8
			//
			tb_Sen8.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			resources.ApplyResources(tb_Sen8, "tb_Sen8");
			tb_Sen8.Name = "tb_Sen8";
			tb_Sen8.ReadOnly = true;
			tb_Sen8.TabStop = false;
			//
			// tb_Sen9
			//
			tb_Sen9.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			resources.ApplyResources(tb_Sen9, "tb_Sen9");
			tb_Sen9.Name = "tb_Sen9";
			tb_Sen9.ReadOnly = true;
			tb_Sen9.TabStop = false;
			//
			// pb_Light9
			//
			resources.ApplyResources(pb_Light9, "pb_Light9");
			pb_Light9.Name = "pb_Light9";
			pb_Light9.TabStop = false;
			//
			// pb_Light8
			//
			resources.ApplyResources(pb_Light8, "pb_Light8");
			pb_Light8.Name = "pb_Light8";
			pb_Light8.TabStop = false;
			//
			// pb_Light7
			//
			resources.ApplyResources(pb_Light7, "pb_Light7");
			pb_Light7.Name = "pb_Light7";
			pb_Light7.TabStop = false;
			//
			// pb_Light6
			//
			resources.ApplyResources(pb_Light6, "pb_Light6");
			pb_Light6.Name = "pb_Light6";
			pb_Light6.TabStop = false;
			//
			// pb_Light5
			//
			resources.ApplyResources(pb_Light5, "pb_Light5");
			pb_Light5.Name = "pb_Light5";
			pb_Light5.TabStop = false;
			//
			// pb_Light4
			//
			resources.ApplyResources(pb_Light4, "pb_Light4");
			pb_Light4.Name = "pb_Light4";
			pb_Light4.TabStop = false;
			//
			// pb_Light3
			//
			resources.ApplyResources(pb_Light3, "pb_Light3");
			pb_Light3.Name = "pb_Light3";
			pb_Light3.TabStop = false;
			//
			// pb_Light2
			//
			resources.ApplyResources(pb_Light2, "pb_Light2");
			pb_Light2.Name = "pb_Light2";
			pb_Light2.TabStop = false;
			//
			// pb_Light1
			//
			resources.ApplyResources(pb_Light1, "pb_Light1");
			pb_Light1.Name = "pb_Light1";
			pb_Light1.TabStop = false;
			//
			// pb_Light0
			//
			resources.ApplyResources(pb_Light0, "pb_Light0");
			pb_Light0.Name = "pb_Light0";
			pb_Light0.TabStop = false;
			//
			// pb_Depth3
			//
			pb_Depth3.BackColor = System.Drawing.Color.LightSteelBlue;
			pb_Depth3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(pb_Depth3, "pb_Depth3");
			pb_Depth3.Name = "pb_Depth3";
			pb_Depth3.TabStop = false;
			//
			// pb_Depth1
			//
			pb_Depth1.BackColor = System.Drawing.Color.LightSteelBlue;
			pb_Depth1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(pb_Depth1, "pb_Depth1");
			pb_Depth1.Name = "pb_Depth1";
			pb_Depth1.TabStop = false;
			//
			// pb_Depth9
			//
			pb_Depth9.BackColor = System.Drawing.Color.LightSteelBlue;
			pb_Depth9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(pb_Depth9, "pb_Depth9");
			pb_Depth9.Name = "pb_Depth9";
			pb_Depth9.TabStop = false;
			//
			// pb_Depth8
			//
			pb_Depth8.BackColor = System.Drawing.Color.LightSteelBlue;
			pb_Depth8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(pb_Depth8, "pb_Depth8");
			pb_Depth8.Name = "pb_Depth8";
			pb_Depth8.TabStop = false;
			//
			// pb_Depth7
			//
			pb_Depth7.BackColor = System.Drawing.Color.LightSteelBlue;
			pb_Depth7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(pb_Depth7, "pb_Depth7");
			pb_Depth7.Name = "pb_Depth7";
			pb_Depth7.TabStop = false;
			//
			// pb_Depth6
			//
			pb_Depth6.BackColor = System.Drawing.Color.LightSteelBlue;
			pb_Depth6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(pb_Depth6, "pb_Depth6");
			pb_Depth6.Name = "pb_Depth6";
			pb_Depth6.TabStop = false;
			//
			// pb_Depth5
			//
			pb_Depth5.BackColor = System.Drawing.Color.LightSteelBlue;
			pb_Depth5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(pb_Depth5, "pb_Depth5");
			pb_Depth5.Name = "pb_Depth5";
			pb_Depth5.TabStop = false;
			//
			// pb_Depth4
			//
			pb_Depth4.BackColor = System.Drawing.Color.LightSteelBlue;
			pb_Depth4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(pb_Depth4, "pb_Depth4");
			pb_Depth4.Name = "pb_Depth4";
			pb_Depth4.TabStop = false;
			//
			// pb_Depth2
			//
			pb_Depth2.BackColor = System.Drawing.Color.LightSteelBlue;
			pb_Depth2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(pb_Depth2, "pb_Depth2");
			pb_Depth2.Name = "pb_Depth2";
			pb_Depth2.TabStop = false;
			//
			// pb_Depth0
			//
			pb_Depth0.BackColor = System.Drawing.Color.LightSteelBlue;
			pb_Depth0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(pb_Depth0, "pb_Depth0");
			pb_Depth0.Name = "pb_Depth0";
			pb_Depth0.TabStop = false;
			pb_Depth0.Paint += new System.Windows.Forms.PaintEventHandler(this.pb_Depth0_Paint);
			//
			// tb_Cal0
			//
			tb_Cal0.BackColor = System.Drawing.Color.DarkSeaGreen;
			resources.ApplyResources(tb_Cal0, "tb_Cal0");
			tb_Cal0.Name = "tb_Cal0";
			tb_Cal0.ReadOnly = true;
			tb_Cal0.TabStop = false;
			//
			// tb_Cal1
			//
			tb_Cal1.BackColor = System.Drawing.Color.DarkSeaGreen;
			resources.ApplyResources(tb_Cal1, "tb_Cal1");
			tb_Cal1.Name = "tb_Cal1";
			tb_Cal1.ReadOnly = true;
			tb_Cal1.TabStop = false;
			//
			// tb_Cal2
			//
			tb_Cal2.BackColor = System.Drawing.Color.DarkSeaGreen;
			resources.ApplyResources(tb_Cal2, "tb_Cal2");
			tb_Cal2.Name = "tb_Cal2";
			tb_Cal2.ReadOnly = true;
			tb_Cal2.TabStop = false;
			//
			// tb_Cal3
			//
			tb_Cal3.BackColor = System.Drawing.Color.DarkSeaGreen;
			resources.ApplyResources(tb_Cal3, "tb_Cal3");
			tb_Cal3.Name = "tb_Cal3";
			tb_Cal3.ReadOnly = true;
			tb_Cal3.TabStop = false;
			//
			// tb_Cal4
			//
			tb_Cal4.BackColor = System.Drawing.Color.DarkSeaGreen;
			resources.ApplyResources(tb_Cal4, "tb_Cal4");
			tb_Cal4.Name = "tb_Cal4";
			tb_Cal4.ReadOnly = true;
			tb_Cal4.TabStop = false;
			//
			// tb_Cal5
			//
			tb_Cal5.BackColor = System.Drawing.Color.DarkSeaGreen;
			resources.ApplyResources(tb_Cal5, "tb_Cal5");
			tb_Cal5.Name = "tb_Cal5";
			tb_Cal5.ReadOnly = true;
			tb_Cal5.TabStop = false;
			//
			// tb_Cal6
			//
			tb_Cal6.BackColor = System.Drawing.Color.DarkSeaGreen;
			resources.ApplyResources(tb_Cal6, "tb_Cal6");
			tb_Cal6.Name = "tb_Cal6";
			tb_Cal6.ReadOnly = true;
			tb_Cal6.TabStop = false;
			//
			// tb_Cal7
			//
			tb_Cal7.BackColor = System.Drawing.Color.DarkSeaGreen;
			resources.ApplyResources(tb_Cal7, "tb_Cal7");
			tb_Cal7.Name = "tb_Cal7";
			tb_Cal7.ReadOnly = true;
			tb_Cal7.TabStop = false;
			//
			// tb_Cal8
			//
			tb_Cal8.BackColor = System.Drawing.Color.DarkSeaGreen;
			resources.ApplyResources(tb_Cal8, "tb_Cal8");
			tb_Cal8.Name = "tb_Cal8";
			tb_Cal8.ReadOnly = true;
			tb_Cal8.TabStop = false;
			//
			// tb_Cal9
			//
			tb_Cal9.BackColor = System.Drawing.Color.DarkSeaGreen;
			resources.ApplyResources(tb_Cal9, "tb_Cal9");
			tb_Cal9.Name = "tb_Cal9";
			tb_Cal9.ReadOnly = true;
			tb_Cal9.TabStop = false;
			//
			// lb_Variation
			//
			resources.ApplyResources(lb_Variation, "lb_Variation");
			lb_Variation.Name = "lb_Variation";
			//
			// rb_Percent1
			//
			resources.ApplyResources(rb_Percent1, "rb_Percent1");
			rb_Percent1.Name = "rb_Percent1";
			rb_Percent1.TabStop = true;
			rb_Percent1.Tag = "1";
			rb_Percent1.UseVisualStyleBackColor = true;
			rb_Percent1.CheckedChanged += new System.EventHandler(rb_ShowMode_CheckedChanged);
			//
			// rb_Absolute
			//
			resources.ApplyResources(rb_Absolute, "rb_Absolute");
			rb_Absolute.Name = "rb_Absolute";
			rb_Absolute.TabStop = true;
			rb_Absolute.Tag = "3";
			rb_Absolute.UseVisualStyleBackColor = true;
			rb_Absolute.CheckedChanged += new System.EventHandler(this.rb_ShowMode_CheckedChanged);
			//
			// rb_Percent2
			//
			resources.ApplyResources(rb_Percent2, "rb_Percent2");
			rb_Percent2.Name = "rb_Percent2";
			rb_Percent2.TabStop = true;
			rb_Percent2.Tag = "2";
			rb_Percent2.UseVisualStyleBackColor = true;
			rb_Percent2.CheckedChanged += new System.EventHandler(this.rb_ShowMode_CheckedChanged);
			//
			// $this
			//
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			Controls.Add(rb_Percent2);
			Controls.Add(rb_Absolute);
			Controls.Add(rb_Percent1);
			Controls.Add(lb_Variation);
			Controls.Add(tb_Cal9);
			Controls.Add(tb_Cal8);
			Controls.Add(tb_Cal7);
			Controls.Add(tb_Cal6);
			Controls.Add(tb_Cal5);
			Controls.Add(tb_Cal4);
			Controls.Add(tb_Cal3);
			Controls.Add(tb_Cal2);
			Controls.Add(tb_Cal1);
			Controls.Add(tb_Cal0);
			Controls.Add(tb_Sen9);
			Controls.Add(tb_Sen8);
			Controls.Add(tb_Sen7);
			Controls.Add(tb_Sen6);
			Controls.Add(tb_Sen5);
			Controls.Add(tb_Sen4);
			Controls.Add(tb_Sen3);
			Controls.Add(tb_Sen2);
			Controls.Add(tb_Sen1);
			Controls.Add(tb_Sen0);
			Controls.Add(label6);
			Controls.Add(tb_Rea9);
			Controls.Add(tb_Rea7);
			Controls.Add(tb_Rea6);
			Controls.Add(tb_Rea8);
			Controls.Add(tb_Rea5);
			Controls.Add(tb_Rea4);
			Controls.Add(tb_Rea3);
			Controls.Add(tb_Rea2);
			Controls.Add(tb_Rea1);
			Controls.Add(tb_Env9);
			Controls.Add(tb_Env8);
			Controls.Add(tb_Env7);
			Controls.Add(tb_Env6);
			Controls.Add(tb_Env5);
			Controls.Add(tb_Env4);
			Controls.Add(tb_Env3);
			Controls.Add(tb_Env2);
			Controls.Add(tb_Env1);
			Controls.Add(cbo_Tag9);
			Controls.Add(cbo_Tag8);
			Controls.Add(cbo_Tag7);
			Controls.Add(cbo_Tag6);
			Controls.Add(cbo_Tag5);
			Controls.Add(cbo_Tag4);
			Controls.Add(cbo_Tag3);
			Controls.Add(cbo_Tag2);
			Controls.Add(cbo_Tag1);
			Controls.Add(lb_Split);
			Controls.Add(label5);
			Controls.Add(label4);
			Controls.Add(label3);
			Controls.Add(label2);
			Controls.Add(label1);
			Controls.Add(cbo_Tag0);
			Controls.Add(tb_Rea0);
			Controls.Add(tb_Env0);
			Controls.Add(pb_Light9);
			Controls.Add(pb_Light8);
			Controls.Add(pb_Light7);
			Controls.Add(pb_Light6);
			Controls.Add(pb_Light5);
			Controls.Add(pb_Light4);
			Controls.Add(pb_Light3);
			Controls.Add(pb_Light2);
			Controls.Add(pb_Light1);
			Controls.Add(pb_Light0);
			Controls.Add(pb_Depth3);
			Controls.Add(pb_Depth1);
			Controls.Add(pb_Depth9);
			Controls.Add(pb_Depth8);
			Controls.Add(pb_Depth7);
			Controls.Add(pb_Depth6);
			Controls.Add(pb_Depth5);
			Controls.Add(pb_Depth4);
			Controls.Add(pb_Depth2);
			Controls.Add(pb_Depth0);
			Name = "FrmWay1";
			Load += new System.EventHandler(this.FrmWay1_Load);
			((System.ComponentModel.ISupportInitialize)pb_Light9).EndInit();
			((System.ComponentModel.ISupportInitialize)pb_Light8).EndInit();
			((System.ComponentModel.ISupportInitialize)pb_Light7).EndInit();
			((System.ComponentModel.ISupportInitialize)pb_Light6).EndInit();
			((System.ComponentModel.ISupportInitialize)pb_Light5).EndInit();
			((System.ComponentModel.ISupportInitialize)pb_Light4).EndInit();
			((System.ComponentModel.ISupportInitialize)pb_Light3).EndInit();
			((System.ComponentModel.ISupportInitialize)pb_Light2).EndInit();
			((System.ComponentModel.ISupportInitialize)pb_Light1).EndInit();
			((System.ComponentModel.ISupportInitialize)pb_Light0).EndInit();
			((System.ComponentModel.ISupportInitialize)pb_Depth3).EndInit();
			((System.ComponentModel.ISupportInitialize)pb_Depth1).EndInit();
			((System.ComponentModel.ISupportInitialize)pb_Depth9).EndInit();
			((System.ComponentModel.ISupportInitialize)pb_Depth8).EndInit();
			((System.ComponentModel.ISupportInitialize)pb_Depth7).EndInit();
			((System.ComponentModel.ISupportInitialize)pb_Depth6).EndInit();
			((System.ComponentModel.ISupportInitialize)pb_Depth5).EndInit();
			((System.ComponentModel.ISupportInitialize)pb_Depth4).EndInit();
			((System.ComponentModel.ISupportInitialize)pb_Depth2).EndInit();
			((System.ComponentModel.ISupportInitialize)pb_Depth0).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
