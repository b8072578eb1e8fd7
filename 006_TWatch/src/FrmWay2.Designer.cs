namespace T_Watch
{
    partial class FrmWay2
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWay2));
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.tChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tb_Y_MaxNum = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_Y_MinNum = new System.Windows.Forms.TextBox();
            this.cb_Series1 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cb_Series4 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cb_Series3 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cb_Series2 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cb_SeriesChart = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.ck_EnvValues = new System.Windows.Forms.CheckBox();
            this.btn_SaveData = new System.Windows.Forms.Button();
            this.lb_Split = new System.Windows.Forms.Label();
            this.lb_Split_01 = new System.Windows.Forms.Label();
            this.lb_Split_02 = new System.Windows.Forms.Label();
            this.btn_ImportData = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.tb_SelectPath = new System.Windows.Forms.TextBox();
            this.btn_SelectPath = new System.Windows.Forms.Button();
            this.hScrollBar = new System.Windows.Forms.HScrollBar();
            this.tb_TurnValue = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btn_ClearShow = new System.Windows.Forms.Button();
            this.btn_TurnDown = new System.Windows.Forms.Button();
            this.btn_TurnUp = new System.Windows.Forms.Button();
            this.btn_TurnLarge = new System.Windows.Forms.Button();
            this.btn_TurnSmall = new System.Windows.Forms.Button();
            this.btn_SetChart = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.tChart)).BeginInit();
            this.SuspendLayout();
            // 
            // tChart
            // 
            this.tChart.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            resources.ApplyResources(this.tChart, "tChart");
            this.tChart.Name = "tChart";
            series1.Name = "Series1";
            this.tChart.Series.Add(series1);
            // 
            // tb_Y_MaxNum
            // 
            resources.ApplyResources(this.tb_Y_MaxNum, "tb_Y_MaxNum");
            this.tb_Y_MaxNum.Name = "tb_Y_MaxNum";
            this.tb_Y_MaxNum.TabStop = false;
            this.tb_Y_MaxNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.yaxis_KeyPress);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // tb_Y_MinNum
            // 
            resources.ApplyResources(this.tb_Y_MinNum, "tb_Y_MinNum");
            this.tb_Y_MinNum.Name = "tb_Y_MinNum";
            this.tb_Y_MinNum.TabStop = false;
            this.tb_Y_MinNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.yaxis_KeyPress);
            // 
            // cb_Series1
            // 
            this.cb_Series1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cb_Series1, "cb_Series1");
            this.cb_Series1.FormattingEnabled = true;
            this.cb_Series1.Name = "cb_Series1";
            this.cb_Series1.TabStop = false;
            this.cb_Series1.SelectedIndexChanged += new System.EventHandler(this.cb_Series_SelectedIndexChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Name = "label3";
            // 
            // cb_Series4
            // 
            this.cb_Series4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cb_Series4, "cb_Series4");
            this.cb_Series4.FormattingEnabled = true;
            this.cb_Series4.Name = "cb_Series4";
            this.cb_Series4.TabStop = false;
            this.cb_Series4.SelectedIndexChanged += new System.EventHandler(this.cb_Series_SelectedIndexChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.DarkGoldenrod;
            this.label6.Name = "label6";
            // 
            // cb_Series3
            // 
            this.cb_Series3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cb_Series3, "cb_Series3");
            this.cb_Series3.FormattingEnabled = true;
            this.cb_Series3.Name = "cb_Series3";
            this.cb_Series3.TabStop = false;
            this.cb_Series3.SelectedIndexChanged += new System.EventHandler(this.cb_Series_SelectedIndexChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.Blue;
            this.label5.Name = "label5";
            // 
            // cb_Series2
            // 
            this.cb_Series2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cb_Series2, "cb_Series2");
            this.cb_Series2.FormattingEnabled = true;
            this.cb_Series2.Name = "cb_Series2";
            this.cb_Series2.TabStop = false;
            this.cb_Series2.SelectedIndexChanged += new System.EventHandler(this.cb_Series_SelectedIndexChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.Green;
            this.label4.Name = "label4";
            // 
            // cb_SeriesChart
            // 
            this.cb_SeriesChart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cb_SeriesChart, "cb_SeriesChart");
            this.cb_SeriesChart.FormattingEnabled = true;
            this.cb_SeriesChart.Items.AddRange(new object[] {
            resources.GetString("cb_SeriesChart.Items"),
            resources.GetString("cb_SeriesChart.Items1"),
            resources.GetString("cb_SeriesChart.Items2"),
            resources.GetString("cb_SeriesChart.Items3")});
            this.cb_SeriesChart.Name = "cb_SeriesChart";
            this.cb_SeriesChart.TabStop = false;
            this.cb_SeriesChart.SelectedIndexChanged += new System.EventHandler(this.cb_SeriesChart_SelectedIndexChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // ck_EnvValues
            // 
            resources.ApplyResources(this.ck_EnvValues, "ck_EnvValues");
            this.ck_EnvValues.Name = "ck_EnvValues";
            this.ck_EnvValues.TabStop = false;
            this.ck_EnvValues.UseVisualStyleBackColor = true;
            this.ck_EnvValues.CheckedChanged += new System.EventHandler(this.ck_EnvValues_CheckedChanged);
            // 
            // btn_SaveData
            // 
            resources.ApplyResources(this.btn_SaveData, "btn_SaveData");
            this.btn_SaveData.Name = "btn_SaveData";
            this.btn_SaveData.TabStop = false;
            this.btn_SaveData.UseVisualStyleBackColor = true;
            this.btn_SaveData.Click += new System.EventHandler(this.btn_SaveData_Click);
            // 
            // lb_Split
            // 
            this.lb_Split.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lb_Split, "lb_Split");
            this.lb_Split.Name = "lb_Split";
            // 
            // lb_Split_01
            // 
            this.lb_Split_01.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lb_Split_01, "lb_Split_01");
            this.lb_Split_01.Name = "lb_Split_01";
            // 
            // lb_Split_02
            // 
            this.lb_Split_02.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lb_Split_02, "lb_Split_02");
            this.lb_Split_02.Name = "lb_Split_02";
            // 
            // btn_ImportData
            // 
            resources.ApplyResources(this.btn_ImportData, "btn_ImportData");
            this.btn_ImportData.Name = "btn_ImportData";
            this.btn_ImportData.TabStop = false;
            this.btn_ImportData.UseVisualStyleBackColor = true;
            this.btn_ImportData.Click += new System.EventHandler(this.btn_ImportData_Click);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // tb_SelectPath
            // 
            resources.ApplyResources(this.tb_SelectPath, "tb_SelectPath");
            this.tb_SelectPath.Name = "tb_SelectPath";
            this.tb_SelectPath.ReadOnly = true;
            this.tb_SelectPath.TabStop = false;
            // 
            // btn_SelectPath
            // 
            resources.ApplyResources(this.btn_SelectPath, "btn_SelectPath");
            this.btn_SelectPath.Name = "btn_SelectPath";
            this.btn_SelectPath.TabStop = false;
            this.btn_SelectPath.UseVisualStyleBackColor = true;
            this.btn_SelectPath.Click += new System.EventHandler(this.btn_SelectPath_Click);
            // 
            // hScrollBar
            // 
            resources.ApplyResources(this.hScrollBar, "hScrollBar");
            this.hScrollBar.Name = "hScrollBar";
            this.hScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_Scroll);
            // 
            // tb_TurnValue
            // 
            resources.ApplyResources(this.tb_TurnValue, "tb_TurnValue");
            this.tb_TurnValue.Name = "tb_TurnValue";
            this.tb_TurnValue.TabStop = false;
            this.tb_TurnValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // btn_ClearShow
            // 
            this.btn_ClearShow.BackgroundImage = global::T_Watch.Properties.Resources.刷新_1_;
            resources.ApplyResources(this.btn_ClearShow, "btn_ClearShow");
            this.btn_ClearShow.Name = "btn_ClearShow";
            this.btn_ClearShow.TabStop = false;
            this.btn_ClearShow.UseVisualStyleBackColor = true;
            this.btn_ClearShow.Click += new System.EventHandler(this.btn_ClearShow_Click);
            // 
            // btn_TurnDown
            // 
            this.btn_TurnDown.BackgroundImage = global::T_Watch.Properties.Resources.down;
            resources.ApplyResources(this.btn_TurnDown, "btn_TurnDown");
            this.btn_TurnDown.Name = "btn_TurnDown";
            this.btn_TurnDown.TabStop = false;
            this.btn_TurnDown.UseVisualStyleBackColor = true;
            this.btn_TurnDown.Click += new System.EventHandler(this.btn_TurnDown_Click);
            // 
            // btn_TurnUp
            // 
            this.btn_TurnUp.BackgroundImage = global::T_Watch.Properties.Resources.up;
            resources.ApplyResources(this.btn_TurnUp, "btn_TurnUp");
            this.btn_TurnUp.Name = "btn_TurnUp";
            this.btn_TurnUp.TabStop = false;
            this.btn_TurnUp.UseVisualStyleBackColor = true;
            this.btn_TurnUp.Click += new System.EventHandler(this.btn_TurnUp_Click);
            // 
            // btn_TurnLarge
            // 
            this.btn_TurnLarge.BackgroundImage = global::T_Watch.Properties.Resources.jiahao;
            resources.ApplyResources(this.btn_TurnLarge, "btn_TurnLarge");
            this.btn_TurnLarge.Name = "btn_TurnLarge";
            this.btn_TurnLarge.TabStop = false;
            this.btn_TurnLarge.UseVisualStyleBackColor = true;
            this.btn_TurnLarge.Click += new System.EventHandler(this.btn_TurnLarge_Click);
            // 
            // btn_TurnSmall
            // 
            this.btn_TurnSmall.BackgroundImage = global::T_Watch.Properties.Resources.jianhao;
            resources.ApplyResources(this.btn_TurnSmall, "btn_TurnSmall");
            this.btn_TurnSmall.Name = "btn_TurnSmall";
            this.btn_TurnSmall.TabStop = false;
            this.btn_TurnSmall.UseVisualStyleBackColor = true;
            this.btn_TurnSmall.Click += new System.EventHandler(this.btn_TurnSmall_Click);
            // 
            // btn_SetChart
            // 
            this.btn_SetChart.BackgroundImage = global::T_Watch.Properties.Resources.ico_bb_sx;
            resources.ApplyResources(this.btn_SetChart, "btn_SetChart");
            this.btn_SetChart.Name = "btn_SetChart";
            this.btn_SetChart.TabStop = false;
            this.btn_SetChart.UseVisualStyleBackColor = true;
            this.btn_SetChart.Click += new System.EventHandler(this.btn_SetChart_Click);
            // 
            // FrmWay2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.btn_ClearShow);
            this.Controls.Add(this.btn_TurnDown);
            this.Controls.Add(this.btn_TurnUp);
            this.Controls.Add(this.btn_TurnLarge);
            this.Controls.Add(this.btn_TurnSmall);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tb_TurnValue);
            this.Controls.Add(this.hScrollBar);
            this.Controls.Add(this.btn_SelectPath);
            this.Controls.Add(this.tb_SelectPath);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.btn_ImportData);
            this.Controls.Add(this.btn_SaveData);
            this.Controls.Add(this.cb_SeriesChart);
            this.Controls.Add(this.lb_Split_02);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lb_Split_01);
            this.Controls.Add(this.ck_EnvValues);
            this.Controls.Add(this.cb_Series4);
            this.Controls.Add(this.btn_SetChart);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lb_Split);
            this.Controls.Add(this.cb_Series3);
            this.Controls.Add(this.tb_Y_MinNum);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cb_Series2);
            this.Controls.Add(this.tb_Y_MaxNum);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cb_Series1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tChart);
            this.Name = "FrmWay2";
            this.Load += new System.EventHandler(this.FrmWay2_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tChart)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataVisualization.Charting.Chart tChart;
        private System.Windows.Forms.TextBox tb_Y_MaxNum;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tb_Y_MinNum;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btn_SetChart;
        private System.Windows.Forms.ComboBox cb_Series1;
        private System.Windows.Forms.ComboBox cb_Series4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cb_Series3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cb_Series2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox ck_EnvValues;
        private System.Windows.Forms.ComboBox cb_SeriesChart;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btn_SaveData;
        private System.Windows.Forms.Label lb_Split;
        private System.Windows.Forms.Label lb_Split_01;
        private System.Windows.Forms.Label lb_Split_02;
        private System.Windows.Forms.Button btn_ImportData;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tb_SelectPath;
        private System.Windows.Forms.Button btn_SelectPath;
        private System.Windows.Forms.HScrollBar hScrollBar;
        private System.Windows.Forms.TextBox tb_TurnValue;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btn_TurnSmall;
        private System.Windows.Forms.Button btn_TurnLarge;
        private System.Windows.Forms.Button btn_TurnUp;
        private System.Windows.Forms.Button btn_TurnDown;
        private System.Windows.Forms.Button btn_ClearShow;
    }
}
