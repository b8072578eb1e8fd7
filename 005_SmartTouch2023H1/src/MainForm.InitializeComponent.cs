/*
 * Builds the main window's controls, tabs, timers and serial-port event wiring from localized
 * resources.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.IO.IsolatedStorage;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ClosedXML.Excel;
using System.Management;

namespace Smart_Touch_2023_H1
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Layout stays suspended while controls are created and configured, and resumes only after
        /// all of them are added.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea17 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series Series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series Series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series Series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.label_Progress = new System.Windows.Forms.Label();
            this.LED = new System.Windows.Forms.Button();
            this.BT_Download = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.Lab_State = new System.Windows.Forms.Label();
            this.BT_Test = new System.Windows.Forms.Button();
            this.ChipName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.BT_Connect = new System.Windows.Forms.Button();
            this.BT_OpenUart = new System.Windows.Forms.Button();
            this.CbB_BaudRate = new System.Windows.Forms.ComboBox();
            this.CbB_Uart_Port = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.TabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_Set1 = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.BypassMode = new System.Windows.Forms.CheckBox();
            this.LDOMode = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.SystemMode = new System.Windows.Forms.CheckBox();
            this.HeadMode = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.CB_Discharge_Test = new System.Windows.Forms.CheckBox();
            this.CB_Auto_Test = new System.Windows.Forms.CheckBox();
            this.CB_Voltage_Test = new System.Windows.Forms.CheckBox();
            this.CB_CLK_Test = new System.Windows.Forms.CheckBox();
            this.TB_TouchDischarge2 = new System.Windows.Forms.TextBox();
            this.BT_SaveHead = new System.Windows.Forms.Button();
            this.BT_LoadHead = new System.Windows.Forms.Button();
            this.CbB_TouchDischarge = new System.Windows.Forms.ComboBox();
            this.CbB_SmoothRank = new System.Windows.Forms.ComboBox();
            this.CbB_TouchVref = new System.Windows.Forms.ComboBox();
            this.CbB_TouchClk = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.CbB_TouchIO = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lab_Path = new System.Windows.Forms.Label();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.TB_Tip = new System.Windows.Forms.Label();
            this.ParameterView = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Lab_News = new System.Windows.Forms.Label();
            this.tabPage_Draw = new System.Windows.Forms.TabPage();
            this.label_Sen = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label_BaseData = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label_WaveDatDis = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.Lab_Waveform = new System.Windows.Forms.Label();
            this.Lab_Waveform_Colour = new System.Windows.Forms.Label();
            this.BT_Draw = new System.Windows.Forms.Button();
            this.DisplayValue = new System.Windows.Forms.CheckBox();
            this.BaseData = new System.Windows.Forms.CheckBox();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tabPage_DataView = new System.Windows.Forms.TabPage();
            this.BT_Draw2 = new System.Windows.Forms.Button();
            this.dataView = new System.Windows.Forms.DataGridView();
            this.tabPage_Set2 = new System.Windows.Forms.TabPage();
            this.label31 = new System.Windows.Forms.Label();
            this.button_SaveParameters = new System.Windows.Forms.Button();
            this.button_LoadParameters = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.label_CS = new System.Windows.Forms.Label();
            this.label_CHFreLim = new System.Windows.Forms.Label();
            this.comboBox_SmoothRank = new System.Windows.Forms.ComboBox();
            this.comboBox_TCHCLK = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.comboBox_SetLDO = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.comboBox_TFFreq = new System.Windows.Forms.ComboBox();
            this.comboBox_Bits = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.comboBox_TCH = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label_GainFreLim = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.checkBox_NoisePreventionSwitch = new System.Windows.Forms.CheckBox();
            this.label_LPass = new System.Windows.Forms.Label();
            this.label_HPass = new System.Windows.Forms.Label();
            this.button_defConst = new System.Windows.Forms.Button();
            this.button_160BHelp = new System.Windows.Forms.Button();
            this.button_dataGridView_160B = new System.Windows.Forms.Button();
            this.label_datShow = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.comboBox_Res = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.comboBox_InC = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.comboBox_CHGain = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.comboBox_LPFC = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.radioButton_ScanCLK = new System.Windows.Forms.RadioButton();
            this.radioButton_AutoTest = new System.Windows.Forms.RadioButton();
            this.radioButton_ScanFreq = new System.Windows.Forms.RadioButton();
            this.radioButton_ScanV = new System.Windows.Forms.RadioButton();
            this.label30 = new System.Windows.Forms.Label();
            this.comboBox_DFS = new System.Windows.Forms.ComboBox();
            this.comboBox_OffestV = new System.Windows.Forms.ComboBox();
            this.comboBox_OffestC = new System.Windows.Forms.ComboBox();
            this.dataGridView_160B = new System.Windows.Forms.DataGridView();
            this.Column_Checkbox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column_Tch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_SetLDO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_SetBits = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_SetCLK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_SetTFFreq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_SetSmoothRank = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_SetDFS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_SetOffestC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_SetOffestV = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_TKResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_TKRawDat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_TKResult2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_NoisePreventionSwitch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SerialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.Timer_Draw = new System.Windows.Forms.Timer(this.components);
            this.Timer_Connect = new System.Windows.Forms.Timer(this.components);
            this.Timer_Test = new System.Windows.Forms.Timer(this.components);
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.timer_160B_RxTx = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.TabControl1.SuspendLayout();
            this.tabPage_Set1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ParameterView)).BeginInit();
            this.panel1.SuspendLayout();
            this.tabPage_Draw.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.tabPage_DataView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataView)).BeginInit();
            this.tabPage_Set2.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_160B)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.FloralWhite;
            this.splitContainer1.Panel1.Controls.Add(this.label_Progress);
            this.splitContainer1.Panel1.Controls.Add(this.LED);
            this.splitContainer1.Panel1.Controls.Add(this.BT_Download);
            this.splitContainer1.Panel1.Controls.Add(this.label11);
            this.splitContainer1.Panel1.Controls.Add(this.progressBar1);
            this.splitContainer1.Panel1.Controls.Add(this.Lab_State);
            this.splitContainer1.Panel1.Controls.Add(this.BT_Test);
            this.splitContainer1.Panel1.Controls.Add(this.ChipName);
            this.splitContainer1.Panel1.Controls.Add(this.label3);
            this.splitContainer1.Panel1.Controls.Add(this.BT_Connect);
            this.splitContainer1.Panel1.Controls.Add(this.BT_OpenUart);
            this.splitContainer1.Panel1.Controls.Add(this.CbB_BaudRate);
            this.splitContainer1.Panel1.Controls.Add(this.CbB_Uart_Port);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.label12);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.toolTip1.SetToolTip(this.splitContainer1.Panel1, resources.GetString("splitContainer1.Panel1.ToolTip"));
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.Controls.Add(this.TabControl1);
            this.toolTip1.SetToolTip(this.splitContainer1.Panel2, resources.GetString("splitContainer1.Panel2.ToolTip"));
            this.toolTip1.SetToolTip(this.splitContainer1, resources.GetString("splitContainer1.ToolTip"));
            // 
            // label_Progress
            // 
            resources.ApplyResources(this.label_Progress, "label_Progress");
            this.label_Progress.BackColor = System.Drawing.Color.Transparent;
            this.label_Progress.Name = "label_Progress";
            this.toolTip1.SetToolTip(this.label_Progress, resources.GetString("label_Progress.ToolTip"));
            // 
            // LED
            // 
            resources.ApplyResources(this.LED, "LED");
            this.LED.BackColor = System.Drawing.Color.Transparent;
            this.LED.CausesValidation = false;
            this.LED.Cursor = System.Windows.Forms.Cursors.No;
            this.LED.FlatAppearance.BorderSize = 0;
            this.LED.ForeColor = System.Drawing.Color.Navy;
            this.LED.Name = "LED";
            this.LED.TabStop = false;
            this.toolTip1.SetToolTip(this.LED, resources.GetString("LED.ToolTip"));
            this.LED.UseVisualStyleBackColor = false;
            // 
            // BT_Download
            // 
            resources.ApplyResources(this.BT_Download, "BT_Download");
            this.BT_Download.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BT_Download.Name = "BT_Download";
            this.toolTip1.SetToolTip(this.BT_Download, resources.GetString("BT_Download.ToolTip"));
            this.BT_Download.UseVisualStyleBackColor = true;
            this.BT_Download.Click += new System.EventHandler(this.BT_Download_Click);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            this.toolTip1.SetToolTip(this.label11, resources.GetString("label11.ToolTip"));
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Step = 1;
            this.toolTip1.SetToolTip(this.progressBar1, resources.GetString("progressBar1.ToolTip"));
            // 
            // Lab_State
            // 
            resources.ApplyResources(this.Lab_State, "Lab_State");
            this.Lab_State.Name = "Lab_State";
            this.toolTip1.SetToolTip(this.Lab_State, resources.GetString("Lab_State.ToolTip"));
            // 
            // BT_Test
            // 
            resources.ApplyResources(this.BT_Test, "BT_Test");
            this.BT_Test.BackColor = System.Drawing.Color.PaleTurquoise;
            this.BT_Test.Name = "BT_Test";
            this.toolTip1.SetToolTip(this.BT_Test, resources.GetString("BT_Test.ToolTip"));
            this.BT_Test.UseVisualStyleBackColor = false;
            this.BT_Test.Click += new System.EventHandler(this.BT_Test_Click);
            // 
            // ChipName
            // 
            resources.ApplyResources(this.ChipName, "ChipName");
            this.ChipName.Name = "ChipName";
            this.ChipName.ReadOnly = true;
            this.ChipName.ShortcutsEnabled = false;
            this.toolTip1.SetToolTip(this.ChipName, resources.GetString("ChipName.ToolTip"));
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.toolTip1.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            // 
            // BT_Connect
            // 
            resources.ApplyResources(this.BT_Connect, "BT_Connect");
            this.BT_Connect.BackColor = System.Drawing.Color.FloralWhite;
            this.BT_Connect.FlatAppearance.BorderSize = 0;
            this.BT_Connect.Name = "BT_Connect";
            this.toolTip1.SetToolTip(this.BT_Connect, resources.GetString("BT_Connect.ToolTip"));
            this.BT_Connect.UseVisualStyleBackColor = false;
            this.BT_Connect.Click += new System.EventHandler(this.BT_Connect_Click);
            // 
            // BT_OpenUart
            // 
            resources.ApplyResources(this.BT_OpenUart, "BT_OpenUart");
            this.BT_OpenUart.FlatAppearance.BorderSize = 0;
            this.BT_OpenUart.Name = "BT_OpenUart";
            this.BT_OpenUart.TabStop = false;
            this.toolTip1.SetToolTip(this.BT_OpenUart, resources.GetString("BT_OpenUart.ToolTip"));
            this.BT_OpenUart.UseVisualStyleBackColor = true;
            this.BT_OpenUart.Click += new System.EventHandler(this.BT_OpenUart_Click);
            // 
            // CbB_BaudRate
            // 
            resources.ApplyResources(this.CbB_BaudRate, "CbB_BaudRate");
            this.CbB_BaudRate.DisplayMember = "3";
            this.CbB_BaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbB_BaudRate.FormattingEnabled = true;
            this.CbB_BaudRate.Items.AddRange(new object[] {
            resources.GetString("CbB_BaudRate.Items"),
            resources.GetString("CbB_BaudRate.Items1"),
            resources.GetString("CbB_BaudRate.Items2"),
            resources.GetString("CbB_BaudRate.Items3"),
            resources.GetString("CbB_BaudRate.Items4"),
            resources.GetString("CbB_BaudRate.Items5"),
            resources.GetString("CbB_BaudRate.Items6")});
            this.CbB_BaudRate.Name = "CbB_BaudRate";
            this.toolTip1.SetToolTip(this.CbB_BaudRate, resources.GetString("CbB_BaudRate.ToolTip"));
            // 
            // CbB_Uart_Port
            // 
            resources.ApplyResources(this.CbB_Uart_Port, "CbB_Uart_Port");
            this.CbB_Uart_Port.BackColor = System.Drawing.SystemColors.Window;
            this.CbB_Uart_Port.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbB_Uart_Port.FormattingEnabled = true;
            this.CbB_Uart_Port.Name = "CbB_Uart_Port";
            this.toolTip1.SetToolTip(this.CbB_Uart_Port, resources.GetString("CbB_Uart_Port.ToolTip"));
            this.CbB_Uart_Port.SelectedIndexChanged += new System.EventHandler(this.CbB_Uart_Port_SelectedIndexChanged);
            this.CbB_Uart_Port.MouseClick += new System.Windows.Forms.MouseEventHandler(this.CbB_Uart_Port_MouseClick);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.toolTip1.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            this.toolTip1.SetToolTip(this.label12, resources.GetString("label12.ToolTip"));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.toolTip1.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // TabControl1
            // 
            resources.ApplyResources(this.TabControl1, "TabControl1");
            this.TabControl1.Controls.Add(this.tabPage_Set1);
            this.TabControl1.Controls.Add(this.tabPage_Draw);
            this.TabControl1.Controls.Add(this.tabPage_DataView);
            this.TabControl1.Controls.Add(this.tabPage_Set2);
            this.TabControl1.Multiline = true;
            this.TabControl1.Name = "TabControl1";
            this.TabControl1.SelectedIndex = 0;
            this.toolTip1.SetToolTip(this.TabControl1, resources.GetString("TabControl1.ToolTip"));
            this.TabControl1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.TabControl1_DrawItem);
            this.TabControl1.SelectedIndexChanged += new System.EventHandler(this.TabControl1_SelectedIndexChanged);
            // 
            // tabPage_Set1
            // 
            resources.ApplyResources(this.tabPage_Set1, "tabPage_Set1");
            this.tabPage_Set1.BackColor = System.Drawing.Color.SeaShell;
            this.tabPage_Set1.Controls.Add(this.splitContainer2);
            this.tabPage_Set1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabPage_Set1.Name = "tabPage_Set1";
            this.toolTip1.SetToolTip(this.tabPage_Set1, resources.GetString("tabPage_Set1.ToolTip"));
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            resources.ApplyResources(this.splitContainer2.Panel1, "splitContainer2.Panel1");
            this.splitContainer2.Panel1.BackColor = System.Drawing.SystemColors.Info;
            this.splitContainer2.Panel1.Controls.Add(this.groupBox4);
            this.splitContainer2.Panel1.Controls.Add(this.groupBox3);
            this.splitContainer2.Panel1.Controls.Add(this.groupBox2);
            this.splitContainer2.Panel1.Controls.Add(this.TB_TouchDischarge2);
            this.splitContainer2.Panel1.Controls.Add(this.BT_SaveHead);
            this.splitContainer2.Panel1.Controls.Add(this.BT_LoadHead);
            this.splitContainer2.Panel1.Controls.Add(this.CbB_TouchDischarge);
            this.splitContainer2.Panel1.Controls.Add(this.CbB_SmoothRank);
            this.splitContainer2.Panel1.Controls.Add(this.CbB_TouchVref);
            this.splitContainer2.Panel1.Controls.Add(this.CbB_TouchClk);
            this.splitContainer2.Panel1.Controls.Add(this.label8);
            this.splitContainer2.Panel1.Controls.Add(this.label9);
            this.splitContainer2.Panel1.Controls.Add(this.CbB_TouchIO);
            this.splitContainer2.Panel1.Controls.Add(this.label7);
            this.splitContainer2.Panel1.Controls.Add(this.label6);
            this.splitContainer2.Panel1.Controls.Add(this.label5);
            this.splitContainer2.Panel1.Controls.Add(this.label4);
            this.splitContainer2.Panel1.Controls.Add(this.lab_Path);
            this.toolTip1.SetToolTip(this.splitContainer2.Panel1, resources.GetString("splitContainer2.Panel1.ToolTip"));
            // 
            // splitContainer2.Panel2
            // 
            resources.ApplyResources(this.splitContainer2.Panel2, "splitContainer2.Panel2");
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.toolTip1.SetToolTip(this.splitContainer2.Panel2, resources.GetString("splitContainer2.Panel2.ToolTip"));
            this.toolTip1.SetToolTip(this.splitContainer2, resources.GetString("splitContainer2.ToolTip"));
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.BypassMode);
            this.groupBox4.Controls.Add(this.LDOMode);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox4, resources.GetString("groupBox4.ToolTip"));
            // 
            // BypassMode
            // 
            resources.ApplyResources(this.BypassMode, "BypassMode");
            this.BypassMode.Name = "BypassMode";
            this.toolTip1.SetToolTip(this.BypassMode, resources.GetString("BypassMode.ToolTip"));
            this.BypassMode.UseVisualStyleBackColor = true;
            this.BypassMode.CheckedChanged += new System.EventHandler(this.BypassMode_CheckedChanged);
            // 
            // LDOMode
            // 
            resources.ApplyResources(this.LDOMode, "LDOMode");
            this.LDOMode.Name = "LDOMode";
            this.toolTip1.SetToolTip(this.LDOMode, resources.GetString("LDOMode.ToolTip"));
            this.LDOMode.UseVisualStyleBackColor = true;
            this.LDOMode.CheckedChanged += new System.EventHandler(this.LDOMode_CheckedChanged);
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.SystemMode);
            this.groupBox3.Controls.Add(this.HeadMode);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox3, resources.GetString("groupBox3.ToolTip"));
            // 
            // SystemMode
            // 
            resources.ApplyResources(this.SystemMode, "SystemMode");
            this.SystemMode.Name = "SystemMode";
            this.toolTip1.SetToolTip(this.SystemMode, resources.GetString("SystemMode.ToolTip"));
            this.SystemMode.UseVisualStyleBackColor = true;
            this.SystemMode.CheckedChanged += new System.EventHandler(this.SystemMode_CheckedChanged);
            // 
            // HeadMode
            // 
            resources.ApplyResources(this.HeadMode, "HeadMode");
            this.HeadMode.Name = "HeadMode";
            this.toolTip1.SetToolTip(this.HeadMode, resources.GetString("HeadMode.ToolTip"));
            this.HeadMode.UseVisualStyleBackColor = true;
            this.HeadMode.CheckedChanged += new System.EventHandler(this.HeadMode_CheckedChanged);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.CB_Discharge_Test);
            this.groupBox2.Controls.Add(this.CB_Auto_Test);
            this.groupBox2.Controls.Add(this.CB_Voltage_Test);
            this.groupBox2.Controls.Add(this.CB_CLK_Test);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip"));
            // 
            // CB_Discharge_Test
            // 
            resources.ApplyResources(this.CB_Discharge_Test, "CB_Discharge_Test");
            this.CB_Discharge_Test.Name = "CB_Discharge_Test";
            this.toolTip1.SetToolTip(this.CB_Discharge_Test, resources.GetString("CB_Discharge_Test.ToolTip"));
            this.CB_Discharge_Test.UseVisualStyleBackColor = true;
            this.CB_Discharge_Test.CheckedChanged += new System.EventHandler(this.CB_Discharge_Test_CheckedChanged);
            // 
            // CB_Auto_Test
            // 
            resources.ApplyResources(this.CB_Auto_Test, "CB_Auto_Test");
            this.CB_Auto_Test.Name = "CB_Auto_Test";
            this.toolTip1.SetToolTip(this.CB_Auto_Test, resources.GetString("CB_Auto_Test.ToolTip"));
            this.CB_Auto_Test.UseVisualStyleBackColor = true;
            this.CB_Auto_Test.CheckedChanged += new System.EventHandler(this.CB_Auto_Test_CheckedChanged);
            // 
            // CB_Voltage_Test
            // 
            resources.ApplyResources(this.CB_Voltage_Test, "CB_Voltage_Test");
            this.CB_Voltage_Test.Name = "CB_Voltage_Test";
            this.toolTip1.SetToolTip(this.CB_Voltage_Test, resources.GetString("CB_Voltage_Test.ToolTip"));
            this.CB_Voltage_Test.UseVisualStyleBackColor = true;
            this.CB_Voltage_Test.CheckedChanged += new System.EventHandler(this.CB_Voltage_Test_CheckedChanged);
            // 
            // CB_CLK_Test
            // 
            resources.ApplyResources(this.CB_CLK_Test, "CB_CLK_Test");
            this.CB_CLK_Test.Name = "CB_CLK_Test";
            this.toolTip1.SetToolTip(this.CB_CLK_Test, resources.GetString("CB_CLK_Test.ToolTip"));
            this.CB_CLK_Test.UseVisualStyleBackColor = true;
            this.CB_CLK_Test.CheckedChanged += new System.EventHandler(this.CB_CLK_Test_CheckedChanged);
            // 
            // TB_TouchDischarge2
            // 
            resources.ApplyResources(this.TB_TouchDischarge2, "TB_TouchDischarge2");
            this.TB_TouchDischarge2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TB_TouchDischarge2.Name = "TB_TouchDischarge2";
            this.toolTip1.SetToolTip(this.TB_TouchDischarge2, resources.GetString("TB_TouchDischarge2.ToolTip"));
            // 
            // BT_SaveHead
            // 
            resources.ApplyResources(this.BT_SaveHead, "BT_SaveHead");
            this.BT_SaveHead.BackColor = System.Drawing.Color.BurlyWood;
            this.BT_SaveHead.Name = "BT_SaveHead";
            this.toolTip1.SetToolTip(this.BT_SaveHead, resources.GetString("BT_SaveHead.ToolTip"));
            this.BT_SaveHead.UseVisualStyleBackColor = false;
            this.BT_SaveHead.Click += new System.EventHandler(this.BT_SaveHead_Click);
            // 
            // BT_LoadHead
            // 
            resources.ApplyResources(this.BT_LoadHead, "BT_LoadHead");
            this.BT_LoadHead.BackColor = System.Drawing.Color.Goldenrod;
            this.BT_LoadHead.Name = "BT_LoadHead";
            this.toolTip1.SetToolTip(this.BT_LoadHead, resources.GetString("BT_LoadHead.ToolTip"));
            this.BT_LoadHead.UseVisualStyleBackColor = false;
            this.BT_LoadHead.Click += new System.EventHandler(this.BT_LoadHead_Click);
            // 
            // CbB_TouchDischarge
            // 
            resources.ApplyResources(this.CbB_TouchDischarge, "CbB_TouchDischarge");
            this.CbB_TouchDischarge.FormattingEnabled = true;
            this.CbB_TouchDischarge.Name = "CbB_TouchDischarge";
            this.toolTip1.SetToolTip(this.CbB_TouchDischarge, resources.GetString("CbB_TouchDischarge.ToolTip"));
            // 
            // CbB_SmoothRank
            // 
            resources.ApplyResources(this.CbB_SmoothRank, "CbB_SmoothRank");
            this.CbB_SmoothRank.FormattingEnabled = true;
            this.CbB_SmoothRank.Items.AddRange(new object[] {
            resources.GetString("CbB_SmoothRank.Items"),
            resources.GetString("CbB_SmoothRank.Items1"),
            resources.GetString("CbB_SmoothRank.Items2"),
            resources.GetString("CbB_SmoothRank.Items3"),
            resources.GetString("CbB_SmoothRank.Items4"),
            resources.GetString("CbB_SmoothRank.Items5"),
            resources.GetString("CbB_SmoothRank.Items6")});
            this.CbB_SmoothRank.Name = "CbB_SmoothRank";
            this.toolTip1.SetToolTip(this.CbB_SmoothRank, resources.GetString("CbB_SmoothRank.ToolTip"));
            // 
            // CbB_TouchVref
            // 
            resources.ApplyResources(this.CbB_TouchVref, "CbB_TouchVref");
            this.CbB_TouchVref.FormattingEnabled = true;
            this.CbB_TouchVref.Name = "CbB_TouchVref";
            this.toolTip1.SetToolTip(this.CbB_TouchVref, resources.GetString("CbB_TouchVref.ToolTip"));
            // 
            // CbB_TouchClk
            // 
            resources.ApplyResources(this.CbB_TouchClk, "CbB_TouchClk");
            this.CbB_TouchClk.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.CbB_TouchClk.FormattingEnabled = true;
            this.CbB_TouchClk.Name = "CbB_TouchClk";
            this.toolTip1.SetToolTip(this.CbB_TouchClk, resources.GetString("CbB_TouchClk.ToolTip"));
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            this.toolTip1.SetToolTip(this.label8, resources.GetString("label8.ToolTip"));
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            this.toolTip1.SetToolTip(this.label9, resources.GetString("label9.ToolTip"));
            // 
            // CbB_TouchIO
            // 
            resources.ApplyResources(this.CbB_TouchIO, "CbB_TouchIO");
            this.CbB_TouchIO.FormattingEnabled = true;
            this.CbB_TouchIO.Name = "CbB_TouchIO";
            this.toolTip1.SetToolTip(this.CbB_TouchIO, resources.GetString("CbB_TouchIO.ToolTip"));
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.toolTip1.SetToolTip(this.label7, resources.GetString("label7.ToolTip"));
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.toolTip1.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.toolTip1.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.toolTip1.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
            // 
            // lab_Path
            // 
            resources.ApplyResources(this.lab_Path, "lab_Path");
            this.lab_Path.AutoEllipsis = true;
            this.lab_Path.Name = "lab_Path";
            this.toolTip1.SetToolTip(this.lab_Path, resources.GetString("lab_Path.ToolTip"));
            // 
            // splitContainer3
            // 
            resources.ApplyResources(this.splitContainer3, "splitContainer3");
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            resources.ApplyResources(this.splitContainer3.Panel1, "splitContainer3.Panel1");
            this.splitContainer3.Panel1.Controls.Add(this.TB_Tip);
            this.splitContainer3.Panel1.Controls.Add(this.ParameterView);
            this.toolTip1.SetToolTip(this.splitContainer3.Panel1, resources.GetString("splitContainer3.Panel1.ToolTip"));
            // 
            // splitContainer3.Panel2
            // 
            resources.ApplyResources(this.splitContainer3.Panel2, "splitContainer3.Panel2");
            this.splitContainer3.Panel2.BackColor = System.Drawing.Color.DarkSlateGray;
            this.splitContainer3.Panel2.Controls.Add(this.panel1);
            this.toolTip1.SetToolTip(this.splitContainer3.Panel2, resources.GetString("splitContainer3.Panel2.ToolTip"));
            this.toolTip1.SetToolTip(this.splitContainer3, resources.GetString("splitContainer3.ToolTip"));
            // 
            // TB_Tip
            // 
            resources.ApplyResources(this.TB_Tip, "TB_Tip");
            this.TB_Tip.Name = "TB_Tip";
            this.toolTip1.SetToolTip(this.TB_Tip, resources.GetString("TB_Tip.ToolTip"));
            // 
            // ParameterView
            // 
            resources.ApplyResources(this.ParameterView, "ParameterView");
            this.ParameterView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.ParameterView.BackgroundColor = System.Drawing.SystemColors.Info;
            this.ParameterView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ParameterView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3});
            this.ParameterView.Name = "ParameterView";
            this.ParameterView.ReadOnly = true;
            this.ParameterView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.ParameterView.RowTemplate.Height = 23;
            this.toolTip1.SetToolTip(this.ParameterView, resources.GetString("ParameterView.ToolTip"));
            this.ParameterView.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.ParameterView_UserDeletedRow);
            // 
            // Column1
            // 
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            resources.ApplyResources(this.Column3, "Column3");
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.Lab_News);
            this.panel1.ForeColor = System.Drawing.Color.White;
            this.panel1.Name = "panel1";
            this.toolTip1.SetToolTip(this.panel1, resources.GetString("panel1.ToolTip"));
            // 
            // Lab_News
            // 
            resources.ApplyResources(this.Lab_News, "Lab_News");
            this.Lab_News.BackColor = System.Drawing.Color.Transparent;
            this.Lab_News.ForeColor = System.Drawing.Color.White;
            this.Lab_News.Name = "Lab_News";
            this.toolTip1.SetToolTip(this.Lab_News, resources.GetString("Lab_News.ToolTip"));
            // 
            // tabPage_Draw
            // 
            resources.ApplyResources(this.tabPage_Draw, "tabPage_Draw");
            this.tabPage_Draw.BackColor = System.Drawing.Color.Moccasin;
            this.tabPage_Draw.Controls.Add(this.label_Sen);
            this.tabPage_Draw.Controls.Add(this.label32);
            this.tabPage_Draw.Controls.Add(this.label_BaseData);
            this.tabPage_Draw.Controls.Add(this.label13);
            this.tabPage_Draw.Controls.Add(this.label_WaveDatDis);
            this.tabPage_Draw.Controls.Add(this.label19);
            this.tabPage_Draw.Controls.Add(this.panel2);
            this.tabPage_Draw.Controls.Add(this.BT_Draw);
            this.tabPage_Draw.Controls.Add(this.DisplayValue);
            this.tabPage_Draw.Controls.Add(this.BaseData);
            this.tabPage_Draw.Controls.Add(this.chart1);
            this.tabPage_Draw.Name = "tabPage_Draw";
            this.toolTip1.SetToolTip(this.tabPage_Draw, resources.GetString("tabPage_Draw.ToolTip"));
            // 
            // label_Sen
            // 
            resources.ApplyResources(this.label_Sen, "label_Sen");
            this.label_Sen.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.label_Sen.Name = "label_Sen";
            this.toolTip1.SetToolTip(this.label_Sen, resources.GetString("label_Sen.ToolTip"));
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.label32.Name = "label32";
            this.toolTip1.SetToolTip(this.label32, resources.GetString("label32.ToolTip"));
            // 
            // label_BaseData
            // 
            resources.ApplyResources(this.label_BaseData, "label_BaseData");
            this.label_BaseData.ForeColor = System.Drawing.Color.Red;
            this.label_BaseData.Name = "label_BaseData";
            this.toolTip1.SetToolTip(this.label_BaseData, resources.GetString("label_BaseData.ToolTip"));
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.ForeColor = System.Drawing.Color.Blue;
            this.label13.Name = "label13";
            this.toolTip1.SetToolTip(this.label13, resources.GetString("label13.ToolTip"));
            // 
            // label_WaveDatDis
            // 
            resources.ApplyResources(this.label_WaveDatDis, "label_WaveDatDis");
            this.label_WaveDatDis.ForeColor = System.Drawing.Color.Blue;
            this.label_WaveDatDis.Name = "label_WaveDatDis";
            this.toolTip1.SetToolTip(this.label_WaveDatDis, resources.GetString("label_WaveDatDis.ToolTip"));
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.ForeColor = System.Drawing.Color.Blue;
            this.label19.Name = "label19";
            this.toolTip1.SetToolTip(this.label19, resources.GetString("label19.ToolTip"));
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.Lab_Waveform);
            this.panel2.Controls.Add(this.Lab_Waveform_Colour);
            this.panel2.Name = "panel2";
            this.toolTip1.SetToolTip(this.panel2, resources.GetString("panel2.ToolTip"));
            // 
            // Lab_Waveform
            // 
            resources.ApplyResources(this.Lab_Waveform, "Lab_Waveform");
            this.Lab_Waveform.Name = "Lab_Waveform";
            this.toolTip1.SetToolTip(this.Lab_Waveform, resources.GetString("Lab_Waveform.ToolTip"));
            // 
            // Lab_Waveform_Colour
            // 
            resources.ApplyResources(this.Lab_Waveform_Colour, "Lab_Waveform_Colour");
            this.Lab_Waveform_Colour.BackColor = System.Drawing.Color.DarkOrange;
            this.Lab_Waveform_Colour.Name = "Lab_Waveform_Colour";
            this.toolTip1.SetToolTip(this.Lab_Waveform_Colour, resources.GetString("Lab_Waveform_Colour.ToolTip"));
            // 
            // BT_Draw
            // 
            resources.ApplyResources(this.BT_Draw, "BT_Draw");
            this.BT_Draw.Name = "BT_Draw";
            this.toolTip1.SetToolTip(this.BT_Draw, resources.GetString("BT_Draw.ToolTip"));
            this.BT_Draw.UseVisualStyleBackColor = true;
            this.BT_Draw.Click += new System.EventHandler(this.BT_Draw_Click);
            // 
            // DisplayValue
            // 
            resources.ApplyResources(this.DisplayValue, "DisplayValue");
            this.DisplayValue.BackColor = System.Drawing.Color.Transparent;
            this.DisplayValue.Name = "DisplayValue";
            this.toolTip1.SetToolTip(this.DisplayValue, resources.GetString("DisplayValue.ToolTip"));
            this.DisplayValue.UseVisualStyleBackColor = false;
            this.DisplayValue.CheckedChanged += new System.EventHandler(this.DisplayValue_CheckedChanged);
            // 
            // BaseData
            // 
            resources.ApplyResources(this.BaseData, "BaseData");
            this.BaseData.BackColor = System.Drawing.Color.Transparent;
            this.BaseData.Name = "BaseData";
            this.toolTip1.SetToolTip(this.BaseData, resources.GetString("BaseData.ToolTip"));
            this.BaseData.UseVisualStyleBackColor = false;
            this.BaseData.CheckedChanged += new System.EventHandler(this.BaseData_CheckedChanged);
            // 
            // chart1
            // 
            resources.ApplyResources(this.chart1, "chart1");
            this.chart1.BackColor = System.Drawing.Color.Moccasin;
            chartArea17.BorderWidth = 2;
            chartArea17.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea17);
            this.chart1.Name = "chart1";
            Series4.BorderWidth = 2;
            Series4.ChartArea = "ChartArea1";
            Series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            Series4.Name = "Series1";
            Series5.ChartArea = "ChartArea1";
            Series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            Series5.Name = "Series2";
            Series6.ChartArea = "ChartArea1";
            Series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            Series6.Name = "Series3";
            this.chart1.Series.Add(Series4);
            this.chart1.Series.Add(Series5);
            this.chart1.Series.Add(Series6);
            this.chart1.TextAntiAliasingQuality = System.Windows.Forms.DataVisualization.Charting.TextAntiAliasingQuality.Normal;
            this.toolTip1.SetToolTip(this.chart1, resources.GetString("chart1.ToolTip"));
            // 
            // tabPage_DataView
            // 
            resources.ApplyResources(this.tabPage_DataView, "tabPage_DataView");
            this.tabPage_DataView.Controls.Add(this.BT_Draw2);
            this.tabPage_DataView.Controls.Add(this.dataView);
            this.tabPage_DataView.Name = "tabPage_DataView";
            this.toolTip1.SetToolTip(this.tabPage_DataView, resources.GetString("tabPage_DataView.ToolTip"));
            this.tabPage_DataView.UseVisualStyleBackColor = true;
            // 
            // BT_Draw2
            // 
            resources.ApplyResources(this.BT_Draw2, "BT_Draw2");
            this.BT_Draw2.BackColor = System.Drawing.SystemColors.Info;
            this.BT_Draw2.Name = "BT_Draw2";
            this.toolTip1.SetToolTip(this.BT_Draw2, resources.GetString("BT_Draw2.ToolTip"));
            this.BT_Draw2.UseVisualStyleBackColor = false;
            this.BT_Draw2.Click += new System.EventHandler(this.BT_Draw_Click);
            // 
            // dataView
            // 
            resources.ApplyResources(this.dataView, "dataView");
            this.dataView.AllowUserToAddRows = false;
            this.dataView.AllowUserToDeleteRows = false;
            this.dataView.AllowUserToResizeColumns = false;
            this.dataView.AllowUserToResizeRows = false;
            this.dataView.Name = "dataView";
            this.dataView.ReadOnly = true;
            this.dataView.RowTemplate.Height = 23;
            this.toolTip1.SetToolTip(this.dataView, resources.GetString("dataView.ToolTip"));
            // 
            // tabPage_Set2
            // 
            resources.ApplyResources(this.tabPage_Set2, "tabPage_Set2");
            this.tabPage_Set2.BackColor = System.Drawing.SystemColors.Info;
            this.tabPage_Set2.Controls.Add(this.label31);
            this.tabPage_Set2.Controls.Add(this.button_SaveParameters);
            this.tabPage_Set2.Controls.Add(this.button_LoadParameters);
            this.tabPage_Set2.Controls.Add(this.label10);
            this.tabPage_Set2.Controls.Add(this.label_CS);
            this.tabPage_Set2.Controls.Add(this.label_CHFreLim);
            this.tabPage_Set2.Controls.Add(this.comboBox_SmoothRank);
            this.tabPage_Set2.Controls.Add(this.comboBox_TCHCLK);
            this.tabPage_Set2.Controls.Add(this.label22);
            this.tabPage_Set2.Controls.Add(this.comboBox_SetLDO);
            this.tabPage_Set2.Controls.Add(this.label20);
            this.tabPage_Set2.Controls.Add(this.comboBox_TFFreq);
            this.tabPage_Set2.Controls.Add(this.comboBox_Bits);
            this.tabPage_Set2.Controls.Add(this.label21);
            this.tabPage_Set2.Controls.Add(this.comboBox_TCH);
            this.tabPage_Set2.Controls.Add(this.label23);
            this.tabPage_Set2.Controls.Add(this.label24);
            this.tabPage_Set2.Controls.Add(this.label_GainFreLim);
            this.tabPage_Set2.Controls.Add(this.label25);
            this.tabPage_Set2.Controls.Add(this.checkBox_NoisePreventionSwitch);
            this.tabPage_Set2.Controls.Add(this.label_LPass);
            this.tabPage_Set2.Controls.Add(this.label_HPass);
            this.tabPage_Set2.Controls.Add(this.button_defConst);
            this.tabPage_Set2.Controls.Add(this.button_160BHelp);
            this.tabPage_Set2.Controls.Add(this.button_dataGridView_160B);
            this.tabPage_Set2.Controls.Add(this.label_datShow);
            this.tabPage_Set2.Controls.Add(this.label18);
            this.tabPage_Set2.Controls.Add(this.comboBox_Res);
            this.tabPage_Set2.Controls.Add(this.label17);
            this.tabPage_Set2.Controls.Add(this.comboBox_InC);
            this.tabPage_Set2.Controls.Add(this.label16);
            this.tabPage_Set2.Controls.Add(this.comboBox_CHGain);
            this.tabPage_Set2.Controls.Add(this.label15);
            this.tabPage_Set2.Controls.Add(this.comboBox_LPFC);
            this.tabPage_Set2.Controls.Add(this.label14);
            this.tabPage_Set2.Controls.Add(this.groupBox9);
            this.tabPage_Set2.Controls.Add(this.label30);
            this.tabPage_Set2.Controls.Add(this.comboBox_DFS);
            this.tabPage_Set2.Controls.Add(this.comboBox_OffestV);
            this.tabPage_Set2.Controls.Add(this.comboBox_OffestC);
            this.tabPage_Set2.Controls.Add(this.dataGridView_160B);
            this.tabPage_Set2.Controls.Add(this.groupBox5);
            this.tabPage_Set2.Controls.Add(this.groupBox1);
            this.tabPage_Set2.Name = "tabPage_Set2";
            this.toolTip1.SetToolTip(this.tabPage_Set2, resources.GetString("tabPage_Set2.ToolTip"));
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            this.toolTip1.SetToolTip(this.label31, resources.GetString("label31.ToolTip"));
            // 
            // button_SaveParameters
            // 
            resources.ApplyResources(this.button_SaveParameters, "button_SaveParameters");
            this.button_SaveParameters.Name = "button_SaveParameters";
            this.toolTip1.SetToolTip(this.button_SaveParameters, resources.GetString("button_SaveParameters.ToolTip"));
            this.button_SaveParameters.UseVisualStyleBackColor = true;
            this.button_SaveParameters.Click += new System.EventHandler(this.button_SaveParameters_Click);
            // 
            // button_LoadParameters
            // 
            resources.ApplyResources(this.button_LoadParameters, "button_LoadParameters");
            this.button_LoadParameters.Name = "button_LoadParameters";
            this.toolTip1.SetToolTip(this.button_LoadParameters, resources.GetString("button_LoadParameters.ToolTip"));
            this.button_LoadParameters.UseVisualStyleBackColor = true;
            this.button_LoadParameters.Click += new System.EventHandler(this.button_LoadParameters_Click);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.BackColor = System.Drawing.Color.Bisque;
            this.label10.Name = "label10";
            this.toolTip1.SetToolTip(this.label10, resources.GetString("label10.ToolTip"));
            // 
            // label_CS
            // 
            resources.ApplyResources(this.label_CS, "label_CS");
            this.label_CS.Name = "label_CS";
            this.toolTip1.SetToolTip(this.label_CS, resources.GetString("label_CS.ToolTip"));
            // 
            // label_CHFreLim
            // 
            resources.ApplyResources(this.label_CHFreLim, "label_CHFreLim");
            this.label_CHFreLim.Name = "label_CHFreLim";
            this.toolTip1.SetToolTip(this.label_CHFreLim, resources.GetString("label_CHFreLim.ToolTip"));
            // 
            // comboBox_SmoothRank
            // 
            resources.ApplyResources(this.comboBox_SmoothRank, "comboBox_SmoothRank");
            this.comboBox_SmoothRank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SmoothRank.FormattingEnabled = true;
            this.comboBox_SmoothRank.Items.AddRange(new object[] {
            resources.GetString("comboBox_SmoothRank.Items"),
            resources.GetString("comboBox_SmoothRank.Items1"),
            resources.GetString("comboBox_SmoothRank.Items2"),
            resources.GetString("comboBox_SmoothRank.Items3"),
            resources.GetString("comboBox_SmoothRank.Items4"),
            resources.GetString("comboBox_SmoothRank.Items5"),
            resources.GetString("comboBox_SmoothRank.Items6")});
            this.comboBox_SmoothRank.Name = "comboBox_SmoothRank";
            this.toolTip1.SetToolTip(this.comboBox_SmoothRank, resources.GetString("comboBox_SmoothRank.ToolTip"));
            this.comboBox_SmoothRank.SelectionChangeCommitted += new System.EventHandler(this.comboBox_SmoothRank_SelectionChangeCommitted);
            // 
            // comboBox_TCHCLK
            // 
            resources.ApplyResources(this.comboBox_TCHCLK, "comboBox_TCHCLK");
            this.comboBox_TCHCLK.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TCHCLK.FormattingEnabled = true;
            this.comboBox_TCHCLK.Items.AddRange(new object[] {
            resources.GetString("comboBox_TCHCLK.Items"),
            resources.GetString("comboBox_TCHCLK.Items1"),
            resources.GetString("comboBox_TCHCLK.Items2"),
            resources.GetString("comboBox_TCHCLK.Items3")});
            this.comboBox_TCHCLK.Name = "comboBox_TCHCLK";
            this.toolTip1.SetToolTip(this.comboBox_TCHCLK, resources.GetString("comboBox_TCHCLK.ToolTip"));
            this.comboBox_TCHCLK.SelectionChangeCommitted += new System.EventHandler(this.comboBox_TCHCLK_SelectionChangeCommitted);
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.BackColor = System.Drawing.Color.Bisque;
            this.label22.Name = "label22";
            this.toolTip1.SetToolTip(this.label22, resources.GetString("label22.ToolTip"));
            // 
            // comboBox_SetLDO
            // 
            resources.ApplyResources(this.comboBox_SetLDO, "comboBox_SetLDO");
            this.comboBox_SetLDO.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBox_SetLDO.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SetLDO.FormattingEnabled = true;
            this.comboBox_SetLDO.Items.AddRange(new object[] {
            resources.GetString("comboBox_SetLDO.Items"),
            resources.GetString("comboBox_SetLDO.Items1")});
            this.comboBox_SetLDO.Name = "comboBox_SetLDO";
            this.toolTip1.SetToolTip(this.comboBox_SetLDO, resources.GetString("comboBox_SetLDO.ToolTip"));
            this.comboBox_SetLDO.SelectionChangeCommitted += new System.EventHandler(this.comboBox_LDOSet_SelectionChangeCommitted);
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.BackColor = System.Drawing.Color.Bisque;
            this.label20.Name = "label20";
            this.toolTip1.SetToolTip(this.label20, resources.GetString("label20.ToolTip"));
            // 
            // comboBox_TFFreq
            // 
            resources.ApplyResources(this.comboBox_TFFreq, "comboBox_TFFreq");
            this.comboBox_TFFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TFFreq.FormattingEnabled = true;
            this.comboBox_TFFreq.Items.AddRange(new object[] {
            resources.GetString("comboBox_TFFreq.Items"),
            resources.GetString("comboBox_TFFreq.Items1"),
            resources.GetString("comboBox_TFFreq.Items2"),
            resources.GetString("comboBox_TFFreq.Items3")});
            this.comboBox_TFFreq.Name = "comboBox_TFFreq";
            this.toolTip1.SetToolTip(this.comboBox_TFFreq, resources.GetString("comboBox_TFFreq.ToolTip"));
            this.comboBox_TFFreq.SelectionChangeCommitted += new System.EventHandler(this.comboBox_TFFreq_SelectionChangeCommitted);
            // 
            // comboBox_Bits
            // 
            resources.ApplyResources(this.comboBox_Bits, "comboBox_Bits");
            this.comboBox_Bits.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBox_Bits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Bits.FormattingEnabled = true;
            this.comboBox_Bits.Items.AddRange(new object[] {
            resources.GetString("comboBox_Bits.Items"),
            resources.GetString("comboBox_Bits.Items1"),
            resources.GetString("comboBox_Bits.Items2"),
            resources.GetString("comboBox_Bits.Items3"),
            resources.GetString("comboBox_Bits.Items4"),
            resources.GetString("comboBox_Bits.Items5"),
            resources.GetString("comboBox_Bits.Items6")});
            this.comboBox_Bits.Name = "comboBox_Bits";
            this.toolTip1.SetToolTip(this.comboBox_Bits, resources.GetString("comboBox_Bits.ToolTip"));
            this.comboBox_Bits.SelectionChangeCommitted += new System.EventHandler(this.comboBox_Bits_SelectionChangeCommitted);
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.BackColor = System.Drawing.Color.Bisque;
            this.label21.Name = "label21";
            this.toolTip1.SetToolTip(this.label21, resources.GetString("label21.ToolTip"));
            // 
            // comboBox_TCH
            // 
            resources.ApplyResources(this.comboBox_TCH, "comboBox_TCH");
            this.comboBox_TCH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TCH.FormattingEnabled = true;
            this.comboBox_TCH.Items.AddRange(new object[] {
            resources.GetString("comboBox_TCH.Items"),
            resources.GetString("comboBox_TCH.Items1"),
            resources.GetString("comboBox_TCH.Items2"),
            resources.GetString("comboBox_TCH.Items3"),
            resources.GetString("comboBox_TCH.Items4"),
            resources.GetString("comboBox_TCH.Items5")});
            this.comboBox_TCH.Name = "comboBox_TCH";
            this.toolTip1.SetToolTip(this.comboBox_TCH, resources.GetString("comboBox_TCH.ToolTip"));
            this.comboBox_TCH.SelectionChangeCommitted += new System.EventHandler(this.comboBox_TCH_SelectionChangeCommitted);
            this.comboBox_TCH.MouseClick += new System.Windows.Forms.MouseEventHandler(this.comboBox_TCH_MouseClick);
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.BackColor = System.Drawing.Color.Bisque;
            this.label23.Name = "label23";
            this.toolTip1.SetToolTip(this.label23, resources.GetString("label23.ToolTip"));
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.BackColor = System.Drawing.Color.Bisque;
            this.label24.Name = "label24";
            this.toolTip1.SetToolTip(this.label24, resources.GetString("label24.ToolTip"));
            // 
            // label_GainFreLim
            // 
            resources.ApplyResources(this.label_GainFreLim, "label_GainFreLim");
            this.label_GainFreLim.Name = "label_GainFreLim";
            this.toolTip1.SetToolTip(this.label_GainFreLim, resources.GetString("label_GainFreLim.ToolTip"));
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            this.toolTip1.SetToolTip(this.label25, resources.GetString("label25.ToolTip"));
            // 
            // checkBox_NoisePreventionSwitch
            // 
            resources.ApplyResources(this.checkBox_NoisePreventionSwitch, "checkBox_NoisePreventionSwitch");
            this.checkBox_NoisePreventionSwitch.Name = "checkBox_NoisePreventionSwitch";
            this.toolTip1.SetToolTip(this.checkBox_NoisePreventionSwitch, resources.GetString("checkBox_NoisePreventionSwitch.ToolTip"));
            this.checkBox_NoisePreventionSwitch.UseVisualStyleBackColor = true;
            this.checkBox_NoisePreventionSwitch.CheckedChanged += new System.EventHandler(this.checkBox_NoisePreventionSwitch_CheckedChanged);
            // 
            // label_LPass
            // 
            resources.ApplyResources(this.label_LPass, "label_LPass");
            this.label_LPass.Name = "label_LPass";
            this.toolTip1.SetToolTip(this.label_LPass, resources.GetString("label_LPass.ToolTip"));
            // 
            // label_HPass
            // 
            resources.ApplyResources(this.label_HPass, "label_HPass");
            this.label_HPass.Name = "label_HPass";
            this.toolTip1.SetToolTip(this.label_HPass, resources.GetString("label_HPass.ToolTip"));
            // 
            // button_defConst
            // 
            resources.ApplyResources(this.button_defConst, "button_defConst");
            this.button_defConst.Name = "button_defConst";
            this.toolTip1.SetToolTip(this.button_defConst, resources.GetString("button_defConst.ToolTip"));
            this.button_defConst.UseVisualStyleBackColor = true;
            this.button_defConst.Click += new System.EventHandler(this.button_defConst_Click);
            // 
            // button_160BHelp
            // 
            resources.ApplyResources(this.button_160BHelp, "button_160BHelp");
            this.button_160BHelp.Name = "button_160BHelp";
            this.toolTip1.SetToolTip(this.button_160BHelp, resources.GetString("button_160BHelp.ToolTip"));
            this.button_160BHelp.UseVisualStyleBackColor = true;
            this.button_160BHelp.Click += new System.EventHandler(this.button_160BHelp_Click);
            // 
            // button_dataGridView_160B
            // 
            resources.ApplyResources(this.button_dataGridView_160B, "button_dataGridView_160B");
            this.button_dataGridView_160B.Name = "button_dataGridView_160B";
            this.toolTip1.SetToolTip(this.button_dataGridView_160B, resources.GetString("button_dataGridView_160B.ToolTip"));
            this.button_dataGridView_160B.UseVisualStyleBackColor = true;
            this.button_dataGridView_160B.Click += new System.EventHandler(this.button_dataGridView_160B_Click);
            // 
            // label_datShow
            // 
            resources.ApplyResources(this.label_datShow, "label_datShow");
            this.label_datShow.Name = "label_datShow";
            this.toolTip1.SetToolTip(this.label_datShow, resources.GetString("label_datShow.ToolTip"));
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            this.toolTip1.SetToolTip(this.label18, resources.GetString("label18.ToolTip"));
            // 
            // comboBox_Res
            // 
            resources.ApplyResources(this.comboBox_Res, "comboBox_Res");
            this.comboBox_Res.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBox_Res.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Res.FormattingEnabled = true;
            this.comboBox_Res.Items.AddRange(new object[] {
            resources.GetString("comboBox_Res.Items"),
            resources.GetString("comboBox_Res.Items1"),
            resources.GetString("comboBox_Res.Items2"),
            resources.GetString("comboBox_Res.Items3"),
            resources.GetString("comboBox_Res.Items4"),
            resources.GetString("comboBox_Res.Items5"),
            resources.GetString("comboBox_Res.Items6")});
            this.comboBox_Res.Name = "comboBox_Res";
            this.toolTip1.SetToolTip(this.comboBox_Res, resources.GetString("comboBox_Res.ToolTip"));
            this.comboBox_Res.SelectedIndexChanged += new System.EventHandler(this.comboBox_Res_SelectedIndexChanged);
            this.comboBox_Res.SelectionChangeCommitted += new System.EventHandler(this.comboBox_Res_SelectionChangeCommitted);
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            this.toolTip1.SetToolTip(this.label17, resources.GetString("label17.ToolTip"));
            // 
            // comboBox_InC
            // 
            resources.ApplyResources(this.comboBox_InC, "comboBox_InC");
            this.comboBox_InC.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBox_InC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_InC.FormattingEnabled = true;
            this.comboBox_InC.Items.AddRange(new object[] {
            resources.GetString("comboBox_InC.Items"),
            resources.GetString("comboBox_InC.Items1"),
            resources.GetString("comboBox_InC.Items2"),
            resources.GetString("comboBox_InC.Items3")});
            this.comboBox_InC.Name = "comboBox_InC";
            this.toolTip1.SetToolTip(this.comboBox_InC, resources.GetString("comboBox_InC.ToolTip"));
            this.comboBox_InC.SelectedIndexChanged += new System.EventHandler(this.comboBox_InC_SelectedIndexChanged);
            this.comboBox_InC.SelectionChangeCommitted += new System.EventHandler(this.comboBox_InC_SelectionChangeCommitted);
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            this.toolTip1.SetToolTip(this.label16, resources.GetString("label16.ToolTip"));
            // 
            // comboBox_CHGain
            // 
            resources.ApplyResources(this.comboBox_CHGain, "comboBox_CHGain");
            this.comboBox_CHGain.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBox_CHGain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CHGain.FormattingEnabled = true;
            this.comboBox_CHGain.Items.AddRange(new object[] {
            resources.GetString("comboBox_CHGain.Items"),
            resources.GetString("comboBox_CHGain.Items1"),
            resources.GetString("comboBox_CHGain.Items2"),
            resources.GetString("comboBox_CHGain.Items3"),
            resources.GetString("comboBox_CHGain.Items4"),
            resources.GetString("comboBox_CHGain.Items5"),
            resources.GetString("comboBox_CHGain.Items6"),
            resources.GetString("comboBox_CHGain.Items7")});
            this.comboBox_CHGain.Name = "comboBox_CHGain";
            this.toolTip1.SetToolTip(this.comboBox_CHGain, resources.GetString("comboBox_CHGain.ToolTip"));
            this.comboBox_CHGain.SelectedIndexChanged += new System.EventHandler(this.comboBox_CHGain_SelectedIndexChanged);
            this.comboBox_CHGain.SelectionChangeCommitted += new System.EventHandler(this.comboBox_CHGain_SelectionChangeCommitted);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            this.toolTip1.SetToolTip(this.label15, resources.GetString("label15.ToolTip"));
            // 
            // comboBox_LPFC
            // 
            resources.ApplyResources(this.comboBox_LPFC, "comboBox_LPFC");
            this.comboBox_LPFC.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBox_LPFC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LPFC.FormattingEnabled = true;
            this.comboBox_LPFC.Items.AddRange(new object[] {
            resources.GetString("comboBox_LPFC.Items"),
            resources.GetString("comboBox_LPFC.Items1"),
            resources.GetString("comboBox_LPFC.Items2"),
            resources.GetString("comboBox_LPFC.Items3")});
            this.comboBox_LPFC.Name = "comboBox_LPFC";
            this.toolTip1.SetToolTip(this.comboBox_LPFC, resources.GetString("comboBox_LPFC.ToolTip"));
            this.comboBox_LPFC.SelectedIndexChanged += new System.EventHandler(this.comboBox_LPFC_SelectedIndexChanged);
            this.comboBox_LPFC.SelectionChangeCommitted += new System.EventHandler(this.comboBox_LPFC_SelectionChangeCommitted);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            this.toolTip1.SetToolTip(this.label14, resources.GetString("label14.ToolTip"));
            // 
            // groupBox9
            // 
            resources.ApplyResources(this.groupBox9, "groupBox9");
            this.groupBox9.Controls.Add(this.radioButton_ScanCLK);
            this.groupBox9.Controls.Add(this.radioButton_AutoTest);
            this.groupBox9.Controls.Add(this.radioButton_ScanFreq);
            this.groupBox9.Controls.Add(this.radioButton_ScanV);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox9, resources.GetString("groupBox9.ToolTip"));
            // 
            // radioButton_ScanCLK
            // 
            resources.ApplyResources(this.radioButton_ScanCLK, "radioButton_ScanCLK");
            this.radioButton_ScanCLK.Name = "radioButton_ScanCLK";
            this.radioButton_ScanCLK.TabStop = true;
            this.toolTip1.SetToolTip(this.radioButton_ScanCLK, resources.GetString("radioButton_ScanCLK.ToolTip"));
            this.radioButton_ScanCLK.UseVisualStyleBackColor = true;
            // 
            // radioButton_AutoTest
            // 
            resources.ApplyResources(this.radioButton_AutoTest, "radioButton_AutoTest");
            this.radioButton_AutoTest.Name = "radioButton_AutoTest";
            this.radioButton_AutoTest.TabStop = true;
            this.toolTip1.SetToolTip(this.radioButton_AutoTest, resources.GetString("radioButton_AutoTest.ToolTip"));
            this.radioButton_AutoTest.UseVisualStyleBackColor = true;
            // 
            // radioButton_ScanFreq
            // 
            resources.ApplyResources(this.radioButton_ScanFreq, "radioButton_ScanFreq");
            this.radioButton_ScanFreq.Name = "radioButton_ScanFreq";
            this.radioButton_ScanFreq.TabStop = true;
            this.toolTip1.SetToolTip(this.radioButton_ScanFreq, resources.GetString("radioButton_ScanFreq.ToolTip"));
            this.radioButton_ScanFreq.UseVisualStyleBackColor = true;
            // 
            // radioButton_ScanV
            // 
            resources.ApplyResources(this.radioButton_ScanV, "radioButton_ScanV");
            this.radioButton_ScanV.Name = "radioButton_ScanV";
            this.radioButton_ScanV.TabStop = true;
            this.toolTip1.SetToolTip(this.radioButton_ScanV, resources.GetString("radioButton_ScanV.ToolTip"));
            this.radioButton_ScanV.UseVisualStyleBackColor = true;
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.BackColor = System.Drawing.Color.Bisque;
            this.label30.Name = "label30";
            this.toolTip1.SetToolTip(this.label30, resources.GetString("label30.ToolTip"));
            // 
            // comboBox_DFS
            // 
            resources.ApplyResources(this.comboBox_DFS, "comboBox_DFS");
            this.comboBox_DFS.AutoCompleteCustomSource.AddRange(new string[] {
            resources.GetString("comboBox_DFS.AutoCompleteCustomSource"),
            resources.GetString("comboBox_DFS.AutoCompleteCustomSource1"),
            resources.GetString("comboBox_DFS.AutoCompleteCustomSource2"),
            resources.GetString("comboBox_DFS.AutoCompleteCustomSource3")});
            this.comboBox_DFS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DFS.FormattingEnabled = true;
            this.comboBox_DFS.Items.AddRange(new object[] {
            resources.GetString("comboBox_DFS.Items"),
            resources.GetString("comboBox_DFS.Items1"),
            resources.GetString("comboBox_DFS.Items2"),
            resources.GetString("comboBox_DFS.Items3")});
            this.comboBox_DFS.Name = "comboBox_DFS";
            this.toolTip1.SetToolTip(this.comboBox_DFS, resources.GetString("comboBox_DFS.ToolTip"));
            this.comboBox_DFS.SelectionChangeCommitted += new System.EventHandler(this.comboBox_DFS_SelectionChangeCommitted);
            // 
            // comboBox_OffestV
            // 
            resources.ApplyResources(this.comboBox_OffestV, "comboBox_OffestV");
            this.comboBox_OffestV.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OffestV.FormattingEnabled = true;
            this.comboBox_OffestV.Items.AddRange(new object[] {
            resources.GetString("comboBox_OffestV.Items"),
            resources.GetString("comboBox_OffestV.Items1"),
            resources.GetString("comboBox_OffestV.Items2"),
            resources.GetString("comboBox_OffestV.Items3"),
            resources.GetString("comboBox_OffestV.Items4"),
            resources.GetString("comboBox_OffestV.Items5"),
            resources.GetString("comboBox_OffestV.Items6"),
            resources.GetString("comboBox_OffestV.Items7"),
            resources.GetString("comboBox_OffestV.Items8"),
            resources.GetString("comboBox_OffestV.Items9"),
            resources.GetString("comboBox_OffestV.Items10"),
            resources.GetString("comboBox_OffestV.Items11"),
            resources.GetString("comboBox_OffestV.Items12"),
            resources.GetString("comboBox_OffestV.Items13"),
            resources.GetString("comboBox_OffestV.Items14"),
            resources.GetString("comboBox_OffestV.Items15"),
            resources.GetString("comboBox_OffestV.Items16"),
            resources.GetString("comboBox_OffestV.Items17"),
            resources.GetString("comboBox_OffestV.Items18"),
            resources.GetString("comboBox_OffestV.Items19"),
            resources.GetString("comboBox_OffestV.Items20"),
            resources.GetString("comboBox_OffestV.Items21"),
            resources.GetString("comboBox_OffestV.Items22"),
            resources.GetString("comboBox_OffestV.Items23"),
            resources.GetString("comboBox_OffestV.Items24"),
            resources.GetString("comboBox_OffestV.Items25"),
            resources.GetString("comboBox_OffestV.Items26"),
            resources.GetString("comboBox_OffestV.Items27"),
            resources.GetString("comboBox_OffestV.Items28"),
            resources.GetString("comboBox_OffestV.Items29"),
            resources.GetString("comboBox_OffestV.Items30"),
            resources.GetString("comboBox_OffestV.Items31")});
            this.comboBox_OffestV.Name = "comboBox_OffestV";
            this.toolTip1.SetToolTip(this.comboBox_OffestV, resources.GetString("comboBox_OffestV.ToolTip"));
            this.comboBox_OffestV.SelectedIndexChanged += new System.EventHandler(this.comboBox_OffestV_SelectedIndexChanged);
            this.comboBox_OffestV.SelectionChangeCommitted += new System.EventHandler(this.comboBox_OffestV_SelectionChangeCommitted);
            // 
            // comboBox_OffestC
            // 
            resources.ApplyResources(this.comboBox_OffestC, "comboBox_OffestC");
            this.comboBox_OffestC.AutoCompleteCustomSource.AddRange(new string[] {
            resources.GetString("comboBox_OffestC.AutoCompleteCustomSource"),
            resources.GetString("comboBox_OffestC.AutoCompleteCustomSource1"),
            resources.GetString("comboBox_OffestC.AutoCompleteCustomSource2"),
            resources.GetString("comboBox_OffestC.AutoCompleteCustomSource3"),
            resources.GetString("comboBox_OffestC.AutoCompleteCustomSource4"),
            resources.GetString("comboBox_OffestC.AutoCompleteCustomSource5"),
            resources.GetString("comboBox_OffestC.AutoCompleteCustomSource6"),
            resources.GetString("comboBox_OffestC.AutoCompleteCustomSource7")});
            this.comboBox_OffestC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OffestC.FormattingEnabled = true;
            this.comboBox_OffestC.Items.AddRange(new object[] {
            resources.GetString("comboBox_OffestC.Items"),
            resources.GetString("comboBox_OffestC.Items1"),
            resources.GetString("comboBox_OffestC.Items2"),
            resources.GetString("comboBox_OffestC.Items3"),
            resources.GetString("comboBox_OffestC.Items4"),
            resources.GetString("comboBox_OffestC.Items5"),
            resources.GetString("comboBox_OffestC.Items6"),
            resources.GetString("comboBox_OffestC.Items7")});
            this.comboBox_OffestC.Name = "comboBox_OffestC";
            this.toolTip1.SetToolTip(this.comboBox_OffestC, resources.GetString("comboBox_OffestC.ToolTip"));
            this.comboBox_OffestC.SelectedIndexChanged += new System.EventHandler(this.comboBox_OffestC_SelectedIndexChanged);
            this.comboBox_OffestC.SelectionChangeCommitted += new System.EventHandler(this.comboBox_OffestC_SelectionChangeCommitted);
            // 
            // dataGridView_160B
            // 
            resources.ApplyResources(this.dataGridView_160B, "dataGridView_160B");
            this.dataGridView_160B.BackgroundColor = System.Drawing.SystemColors.Info;
            this.dataGridView_160B.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_160B.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Checkbox,
            this.Column_Tch,
            this.Column_SetLDO,
            this.Column_SetBits,
            this.Column_SetCLK,
            this.Column_SetTFFreq,
            this.Column_SetSmoothRank,
            this.Column_SetDFS,
            this.Column_SetOffestC,
            this.Column_SetOffestV,
            this.Column_TKResult,
            this.Column_TKRawDat,
            this.Column_TKResult2,
            this.Column_NoisePreventionSwitch});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_160B.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView_160B.Name = "dataGridView_160B";
            this.dataGridView_160B.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dataGridView_160B.RowTemplate.Height = 23;
            this.toolTip1.SetToolTip(this.dataGridView_160B, resources.GetString("dataGridView_160B.ToolTip"));
            this.dataGridView_160B.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dataGridView_160B_UserDeletedRow);
            // 
            // Column_Checkbox
            // 
            this.Column_Checkbox.FillWeight = 10F;
            resources.ApplyResources(this.Column_Checkbox, "Column_Checkbox");
            this.Column_Checkbox.Name = "Column_Checkbox";
            this.Column_Checkbox.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column_Checkbox.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Column_Tch
            // 
            this.Column_Tch.FillWeight = 20F;
            resources.ApplyResources(this.Column_Tch, "Column_Tch");
            this.Column_Tch.Name = "Column_Tch";
            // 
            // Column_SetLDO
            // 
            this.Column_SetLDO.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column_SetLDO.FillWeight = 25.84515F;
            resources.ApplyResources(this.Column_SetLDO, "Column_SetLDO");
            this.Column_SetLDO.Name = "Column_SetLDO";
            // 
            // Column_SetBits
            // 
            this.Column_SetBits.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column_SetBits.FillWeight = 25.84515F;
            resources.ApplyResources(this.Column_SetBits, "Column_SetBits");
            this.Column_SetBits.Name = "Column_SetBits";
            // 
            // Column_SetCLK
            // 
            this.Column_SetCLK.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column_SetCLK.FillWeight = 25.84515F;
            resources.ApplyResources(this.Column_SetCLK, "Column_SetCLK");
            this.Column_SetCLK.Name = "Column_SetCLK";
            // 
            // Column_SetTFFreq
            // 
            this.Column_SetTFFreq.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column_SetTFFreq.FillWeight = 25.84515F;
            resources.ApplyResources(this.Column_SetTFFreq, "Column_SetTFFreq");
            this.Column_SetTFFreq.Name = "Column_SetTFFreq";
            // 
            // Column_SetSmoothRank
            // 
            this.Column_SetSmoothRank.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.Column_SetSmoothRank, "Column_SetSmoothRank");
            this.Column_SetSmoothRank.Name = "Column_SetSmoothRank";
            // 
            // Column_SetDFS
            // 
            this.Column_SetDFS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column_SetDFS.FillWeight = 25.84515F;
            resources.ApplyResources(this.Column_SetDFS, "Column_SetDFS");
            this.Column_SetDFS.Name = "Column_SetDFS";
            // 
            // Column_SetOffestC
            // 
            this.Column_SetOffestC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column_SetOffestC.FillWeight = 25F;
            resources.ApplyResources(this.Column_SetOffestC, "Column_SetOffestC");
            this.Column_SetOffestC.Name = "Column_SetOffestC";
            // 
            // Column_SetOffestV
            // 
            this.Column_SetOffestV.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column_SetOffestV.FillWeight = 30F;
            resources.ApplyResources(this.Column_SetOffestV, "Column_SetOffestV");
            this.Column_SetOffestV.Name = "Column_SetOffestV";
            // 
            // Column_TKResult
            // 
            this.Column_TKResult.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column_TKResult.FillWeight = 40F;
            resources.ApplyResources(this.Column_TKResult, "Column_TKResult");
            this.Column_TKResult.Name = "Column_TKResult";
            // 
            // Column_TKRawDat
            // 
            this.Column_TKRawDat.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column_TKRawDat.FillWeight = 60F;
            resources.ApplyResources(this.Column_TKRawDat, "Column_TKRawDat");
            this.Column_TKRawDat.Name = "Column_TKRawDat";
            // 
            // Column_TKResult2
            // 
            this.Column_TKResult2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column_TKResult2.FillWeight = 15F;
            resources.ApplyResources(this.Column_TKResult2, "Column_TKResult2");
            this.Column_TKResult2.Name = "Column_TKResult2";
            // 
            // Column_NoisePreventionSwitch
            // 
            resources.ApplyResources(this.Column_NoisePreventionSwitch, "Column_NoisePreventionSwitch");
            this.Column_NoisePreventionSwitch.Name = "Column_NoisePreventionSwitch";
            // 
            // groupBox5
            // 
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.BackColor = System.Drawing.Color.Bisque;
            this.groupBox5.Controls.Add(this.label29);
            this.groupBox5.Controls.Add(this.label28);
            this.groupBox5.Controls.Add(this.label26);
            this.groupBox5.Controls.Add(this.label27);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox5, resources.GetString("groupBox5.ToolTip"));
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            this.toolTip1.SetToolTip(this.label29, resources.GetString("label29.ToolTip"));
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            this.toolTip1.SetToolTip(this.label28, resources.GetString("label28.ToolTip"));
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.BackColor = System.Drawing.Color.Bisque;
            this.label26.Name = "label26";
            this.toolTip1.SetToolTip(this.label26, resources.GetString("label26.ToolTip"));
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.BackColor = System.Drawing.Color.Bisque;
            this.label27.Name = "label27";
            this.toolTip1.SetToolTip(this.label27, resources.GetString("label27.ToolTip"));
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackColor = System.Drawing.Color.Bisque;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "开启.png");
            this.imageList1.Images.SetKeyName(1, "关闭小.png");
            this.imageList1.Images.SetKeyName(2, "点击.png");
            // 
            // SerialPort1
            // 
            this.SerialPort1.ErrorReceived += new System.IO.Ports.SerialErrorReceivedEventHandler(this.SerialPort1_ErrorReceived);
            this.SerialPort1.PinChanged += new System.IO.Ports.SerialPinChangedEventHandler(this.SerialPort1_PinChanged);
            this.SerialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.SerialPort1_DataReceived);
            // 
            // Timer_Draw
            // 
            this.Timer_Draw.Tag = "画图和数据显示";
            this.Timer_Draw.Tick += new System.EventHandler(this.Timer_Draw_Tick);
            // 
            // Timer_Connect
            // 
            this.Timer_Connect.Tag = "连接";
            this.Timer_Connect.Tick += new System.EventHandler(this.Timer2_ConnectTick);
            // 
            // Timer_Test
            // 
            this.Timer_Test.Tag = "测试";
            this.Timer_Test.Tick += new System.EventHandler(this.Timer_TestTick);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "LED灯指示灯-深绿大.png");
            this.imageList2.Images.SetKeyName(1, "LED灯指示灯-灰色大.png");
            // 
            // timer_160B_RxTx
            // 
            this.timer_160B_RxTx.Tag = "测试";
            this.timer_160B_RxTx.Tick += new System.EventHandler(this.timer_160B_RxTx_Tick);
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Name = "MainForm";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.TabControl1.ResumeLayout(false);
            this.tabPage_Set1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ParameterView)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabPage_Draw.ResumeLayout(false);
            this.tabPage_Draw.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.tabPage_DataView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataView)).EndInit();
            this.tabPage_Set2.ResumeLayout(false);
            this.tabPage_Set2.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_160B)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
