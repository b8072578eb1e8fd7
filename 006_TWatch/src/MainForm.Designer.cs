namespace T_Watch
{
    partial class MainForm
    {
        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_RefreshPort = new System.Windows.Forms.Button();
            this.cb_Baud = new System.Windows.Forms.ComboBox();
            this.cb_Port = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lb_PinNum = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.pb_Env = new System.Windows.Forms.PictureBox();
            this.pb_status = new System.Windows.Forms.PictureBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btn_UpdatePinMsg = new System.Windows.Forms.Button();
            this.ck_ShowIniPin = new System.Windows.Forms.CheckBox();
            this.bt_Open_Com = new System.Windows.Forms.Button();
            this.bt_Connect = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbo_Tag11 = new System.Windows.Forms.ComboBox();
            this.cbo_Tag10 = new System.Windows.Forms.ComboBox();
            this.cbo_Tag9 = new System.Windows.Forms.ComboBox();
            this.cbo_Tag8 = new System.Windows.Forms.ComboBox();
            this.cbo_Tag7 = new System.Windows.Forms.ComboBox();
            this.cbo_Tag6 = new System.Windows.Forms.ComboBox();
            this.cbo_Tag5 = new System.Windows.Forms.ComboBox();
            this.cbo_Tag4 = new System.Windows.Forms.ComboBox();
            this.cbo_Tag3 = new System.Windows.Forms.ComboBox();
            this.cbo_Tag2 = new System.Windows.Forms.ComboBox();
            this.cbo_Tag1 = new System.Windows.Forms.ComboBox();
            this.cbo_Tag0 = new System.Windows.Forms.ComboBox();
            this.tb_Env0 = new System.Windows.Forms.TextBox();
            this.tb_Rea0 = new System.Windows.Forms.TextBox();
            this.tb_Env11 = new System.Windows.Forms.TextBox();
            this.tb_Env10 = new System.Windows.Forms.TextBox();
            this.tb_Env9 = new System.Windows.Forms.TextBox();
            this.tb_Env8 = new System.Windows.Forms.TextBox();
            this.tb_Env7 = new System.Windows.Forms.TextBox();
            this.tb_Env6 = new System.Windows.Forms.TextBox();
            this.tb_Env5 = new System.Windows.Forms.TextBox();
            this.tb_Env4 = new System.Windows.Forms.TextBox();
            this.tb_Env3 = new System.Windows.Forms.TextBox();
            this.tb_Env2 = new System.Windows.Forms.TextBox();
            this.tb_Rea11 = new System.Windows.Forms.TextBox();
            this.tb_Rea10 = new System.Windows.Forms.TextBox();
            this.tb_Rea9 = new System.Windows.Forms.TextBox();
            this.tb_Rea8 = new System.Windows.Forms.TextBox();
            this.tb_Rea7 = new System.Windows.Forms.TextBox();
            this.tb_Rea6 = new System.Windows.Forms.TextBox();
            this.tb_Rea5 = new System.Windows.Forms.TextBox();
            this.tb_Rea4 = new System.Windows.Forms.TextBox();
            this.tb_Rea3 = new System.Windows.Forms.TextBox();
            this.tb_Rea2 = new System.Windows.Forms.TextBox();
            this.tb_Rea1 = new System.Windows.Forms.TextBox();
            this.tb_Env1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.pb_Light0 = new System.Windows.Forms.PictureBox();
            this.pb_Depth0 = new System.Windows.Forms.PictureBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.pb_Depth11 = new System.Windows.Forms.PictureBox();
            this.pb_Depth10 = new System.Windows.Forms.PictureBox();
            this.pb_Depth9 = new System.Windows.Forms.PictureBox();
            this.pb_Depth8 = new System.Windows.Forms.PictureBox();
            this.pb_Depth7 = new System.Windows.Forms.PictureBox();
            this.pb_Depth6 = new System.Windows.Forms.PictureBox();
            this.pb_Depth5 = new System.Windows.Forms.PictureBox();
            this.pb_Depth4 = new System.Windows.Forms.PictureBox();
            this.pb_Depth3 = new System.Windows.Forms.PictureBox();
            this.pb_Depth2 = new System.Windows.Forms.PictureBox();
            this.pb_Depth1 = new System.Windows.Forms.PictureBox();
            this.pb_Light11 = new System.Windows.Forms.PictureBox();
            this.pb_Light10 = new System.Windows.Forms.PictureBox();
            this.pb_Light9 = new System.Windows.Forms.PictureBox();
            this.pb_Light8 = new System.Windows.Forms.PictureBox();
            this.pb_Light7 = new System.Windows.Forms.PictureBox();
            this.pb_Light6 = new System.Windows.Forms.PictureBox();
            this.pb_Light5 = new System.Windows.Forms.PictureBox();
            this.pb_Light4 = new System.Windows.Forms.PictureBox();
            this.pb_Light3 = new System.Windows.Forms.PictureBox();
            this.pb_Light2 = new System.Windows.Forms.PictureBox();
            this.pb_Light1 = new System.Windows.Forms.PictureBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.ck_Tag0 = new System.Windows.Forms.CheckBox();
            this.tb_TKNums = new System.Windows.Forms.TextBox();
            this.tb_radio = new System.Windows.Forms.TextBox();
            this.cb_cnt = new System.Windows.Forms.ComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.cb_Env_Value = new System.Windows.Forms.CheckBox();
            this.ck_Tag11 = new System.Windows.Forms.CheckBox();
            this.ck_Tag10 = new System.Windows.Forms.CheckBox();
            this.ck_Tag9 = new System.Windows.Forms.CheckBox();
            this.ck_Tag8 = new System.Windows.Forms.CheckBox();
            this.ck_Tag7 = new System.Windows.Forms.CheckBox();
            this.ck_Tag6 = new System.Windows.Forms.CheckBox();
            this.ck_Tag5 = new System.Windows.Forms.CheckBox();
            this.ck_Tag4 = new System.Windows.Forms.CheckBox();
            this.ck_Tag3 = new System.Windows.Forms.CheckBox();
            this.ck_Tag2 = new System.Windows.Forms.CheckBox();
            this.ck_Tag1 = new System.Windows.Forms.CheckBox();
            this.pb_DrawData = new System.Windows.Forms.PictureBox();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.serialPort = new System.IO.Ports.SerialPort(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btn_ScreenShot = new System.Windows.Forms.Button();
            this.btn_Explain = new System.Windows.Forms.Button();
            this.btn_Shot = new System.Windows.Forms.Button();
            this.btn_Scroll = new System.Windows.Forms.Button();
            this.btn_SaveData = new System.Windows.Forms.Button();
            this.btn_ImportData = new System.Windows.Forms.Button();
            this.tb_SelectPath = new System.Windows.Forms.TextBox();
            this.btn_SelectPath = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cb_Speed = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Env)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_status)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Light0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Depth0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Depth11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Depth10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Depth9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Depth8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Depth7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Depth6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Depth5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Depth4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Depth3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Depth2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Depth1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Light11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Light10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Light9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Light8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Light7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Light6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Light5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Light4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Light3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Light2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Light1)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_DrawData)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn_RefreshPort);
            this.groupBox1.Controls.Add(this.cb_Baud);
            this.groupBox1.Controls.Add(this.cb_Port);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(156, 150);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "设置";
            // 
            // btn_RefreshPort
            // 
            this.btn_RefreshPort.Location = new System.Drawing.Point(19, 112);
            this.btn_RefreshPort.Name = "btn_RefreshPort";
            this.btn_RefreshPort.Size = new System.Drawing.Size(121, 23);
            this.btn_RefreshPort.TabIndex = 2;
            this.btn_RefreshPort.Text = "刷新通讯口";
            this.btn_RefreshPort.UseVisualStyleBackColor = true;
            this.btn_RefreshPort.Click += new System.EventHandler(this.btn_RefreshPort_Click);
            // 
            // cb_Baud
            // 
            this.cb_Baud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Baud.FormattingEnabled = true;
            this.cb_Baud.Location = new System.Drawing.Point(74, 72);
            this.cb_Baud.Name = "cb_Baud";
            this.cb_Baud.Size = new System.Drawing.Size(66, 25);
            this.cb_Baud.TabIndex = 1;
            // 
            // cb_Port
            // 
            this.cb_Port.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Port.FormattingEnabled = true;
            this.cb_Port.Location = new System.Drawing.Point(74, 30);
            this.cb_Port.Name = "cb_Port";
            this.cb_Port.Size = new System.Drawing.Size(66, 25);
            this.cb_Port.TabIndex = 1;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label20.Location = new System.Drawing.Point(11, 76);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(56, 17);
            this.label20.TabIndex = 0;
            this.label20.Text = "波特率：";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label17.Location = new System.Drawing.Point(11, 34);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(56, 17);
            this.label17.TabIndex = 0;
            this.label17.Text = "通讯口：";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lb_PinNum);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.label19);
            this.groupBox4.Controls.Add(this.label18);
            this.groupBox4.Controls.Add(this.pb_Env);
            this.groupBox4.Controls.Add(this.pb_status);
            this.groupBox4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupBox4.Location = new System.Drawing.Point(12, 168);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(156, 131);
            this.groupBox4.TabIndex = 7;
            this.groupBox4.TabStop = false;
            // 
            // lb_PinNum
            // 
            this.lb_PinNum.AutoSize = true;
            this.lb_PinNum.Location = new System.Drawing.Point(95, 96);
            this.lb_PinNum.Name = "lb_PinNum";
            this.lb_PinNum.Size = new System.Drawing.Size(15, 17);
            this.lb_PinNum.TabIndex = 5;
            this.lb_PinNum.Text = "0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 96);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 17);
            this.label5.TabIndex = 4;
            this.label5.Text = "通道数量：";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label19.Location = new System.Drawing.Point(11, 60);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(68, 17);
            this.label19.TabIndex = 2;
            this.label19.Text = "通讯状态：";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label18.Location = new System.Drawing.Point(11, 24);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(68, 17);
            this.label18.TabIndex = 2;
            this.label18.Text = "串口状态：";
            // 
            // pb_Env
            // 
            this.pb_Env.BackColor = System.Drawing.Color.DimGray;
            this.pb_Env.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pb_Env.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pb_Env.Location = new System.Drawing.Point(92, 61);
            this.pb_Env.Name = "pb_Env";
            this.pb_Env.Size = new System.Drawing.Size(30, 15);
            this.pb_Env.TabIndex = 3;
            this.pb_Env.TabStop = false;
            // 
            // pb_status
            // 
            this.pb_status.BackColor = System.Drawing.Color.DimGray;
            this.pb_status.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pb_status.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pb_status.Location = new System.Drawing.Point(92, 25);
            this.pb_status.Name = "pb_status";
            this.pb_status.Size = new System.Drawing.Size(30, 15);
            this.pb_status.TabIndex = 3;
            this.pb_status.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btn_UpdatePinMsg);
            this.groupBox3.Controls.Add(this.ck_ShowIniPin);
            this.groupBox3.Controls.Add(this.bt_Open_Com);
            this.groupBox3.Controls.Add(this.bt_Connect);
            this.groupBox3.Location = new System.Drawing.Point(12, 305);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(155, 179);
            this.groupBox3.TabIndex = 8;
            this.groupBox3.TabStop = false;
            // 
            // btn_UpdatePinMsg
            // 
            this.btn_UpdatePinMsg.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_UpdatePinMsg.Location = new System.Drawing.Point(19, 145);
            this.btn_UpdatePinMsg.Name = "btn_UpdatePinMsg";
            this.btn_UpdatePinMsg.Size = new System.Drawing.Size(120, 23);
            this.btn_UpdatePinMsg.TabIndex = 6;
            this.btn_UpdatePinMsg.Text = "初始化";
            this.btn_UpdatePinMsg.UseVisualStyleBackColor = true;
            this.btn_UpdatePinMsg.Click += new System.EventHandler(this.btn_UpdatePinMsg_Click);
            // 
            // ck_ShowIniPin
            // 
            this.ck_ShowIniPin.AutoSize = true;
            this.ck_ShowIniPin.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ck_ShowIniPin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ck_ShowIniPin.Location = new System.Drawing.Point(19, 75);
            this.ck_ShowIniPin.Name = "ck_ShowIniPin";
            this.ck_ShowIniPin.Size = new System.Drawing.Size(99, 21);
            this.ck_ShowIniPin.TabIndex = 5;
            this.ck_ShowIniPin.Text = "显示初始通道";
            this.ck_ShowIniPin.UseVisualStyleBackColor = true;
            // 
            // bt_Open_Com
            // 
            this.bt_Open_Com.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.bt_Open_Com.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bt_Open_Com.Location = new System.Drawing.Point(19, 22);
            this.bt_Open_Com.Name = "bt_Open_Com";
            this.bt_Open_Com.Size = new System.Drawing.Size(120, 36);
            this.bt_Open_Com.TabIndex = 4;
            this.bt_Open_Com.Text = "打开串口";
            this.bt_Open_Com.UseVisualStyleBackColor = true;
            this.bt_Open_Com.Click += new System.EventHandler(this.bt_Open_Com_Click);
            // 
            // bt_Connect
            // 
            this.bt_Connect.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.bt_Connect.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bt_Connect.Location = new System.Drawing.Point(19, 100);
            this.bt_Connect.Name = "bt_Connect";
            this.bt_Connect.Size = new System.Drawing.Size(120, 36);
            this.bt_Connect.TabIndex = 4;
            this.bt_Connect.Text = "数据连接";
            this.bt_Connect.UseVisualStyleBackColor = true;
            this.bt_Connect.Click += new System.EventHandler(this.bt_Connect_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.cbo_Tag11);
            this.groupBox2.Controls.Add(this.cbo_Tag10);
            this.groupBox2.Controls.Add(this.cbo_Tag9);
            this.groupBox2.Controls.Add(this.cbo_Tag8);
            this.groupBox2.Controls.Add(this.cbo_Tag7);
            this.groupBox2.Controls.Add(this.cbo_Tag6);
            this.groupBox2.Controls.Add(this.cbo_Tag5);
            this.groupBox2.Controls.Add(this.cbo_Tag4);
            this.groupBox2.Controls.Add(this.cbo_Tag3);
            this.groupBox2.Controls.Add(this.cbo_Tag2);
            this.groupBox2.Controls.Add(this.cbo_Tag1);
            this.groupBox2.Controls.Add(this.cbo_Tag0);
            this.groupBox2.Controls.Add(this.tb_Env0);
            this.groupBox2.Controls.Add(this.tb_Rea0);
            this.groupBox2.Controls.Add(this.tb_Env11);
            this.groupBox2.Controls.Add(this.tb_Env10);
            this.groupBox2.Controls.Add(this.tb_Env9);
            this.groupBox2.Controls.Add(this.tb_Env8);
            this.groupBox2.Controls.Add(this.tb_Env7);
            this.groupBox2.Controls.Add(this.tb_Env6);
            this.groupBox2.Controls.Add(this.tb_Env5);
            this.groupBox2.Controls.Add(this.tb_Env4);
            this.groupBox2.Controls.Add(this.tb_Env3);
            this.groupBox2.Controls.Add(this.tb_Env2);
            this.groupBox2.Controls.Add(this.tb_Rea11);
            this.groupBox2.Controls.Add(this.tb_Rea10);
            this.groupBox2.Controls.Add(this.tb_Rea9);
            this.groupBox2.Controls.Add(this.tb_Rea8);
            this.groupBox2.Controls.Add(this.tb_Rea7);
            this.groupBox2.Controls.Add(this.tb_Rea6);
            this.groupBox2.Controls.Add(this.tb_Rea5);
            this.groupBox2.Controls.Add(this.tb_Rea4);
            this.groupBox2.Controls.Add(this.tb_Rea3);
            this.groupBox2.Controls.Add(this.tb_Rea2);
            this.groupBox2.Controls.Add(this.tb_Rea1);
            this.groupBox2.Controls.Add(this.tb_Env1);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(179, 351);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(913, 133);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(7, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 20);
            this.label3.TabIndex = 12;
            this.label3.Text = "通道";
            // 
            // cbo_Tag11
            // 
            this.cbo_Tag11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Tag11.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbo_Tag11.FormattingEnabled = true;
            this.cbo_Tag11.Location = new System.Drawing.Point(838, 19);
            this.cbo_Tag11.Name = "cbo_Tag11";
            this.cbo_Tag11.Size = new System.Drawing.Size(60, 27);
            this.cbo_Tag11.TabIndex = 11;
            this.cbo_Tag11.Tag = "11";
            this.cbo_Tag11.SelectedIndexChanged += new System.EventHandler(this.cbo_Tag_SelectedIndexChanged);
            // 
            // cbo_Tag10
            // 
            this.cbo_Tag10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Tag10.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbo_Tag10.FormattingEnabled = true;
            this.cbo_Tag10.Location = new System.Drawing.Point(767, 19);
            this.cbo_Tag10.Name = "cbo_Tag10";
            this.cbo_Tag10.Size = new System.Drawing.Size(60, 27);
            this.cbo_Tag10.TabIndex = 11;
            this.cbo_Tag10.Tag = "10";
            this.cbo_Tag10.SelectedIndexChanged += new System.EventHandler(this.cbo_Tag_SelectedIndexChanged);
            // 
            // cbo_Tag9
            // 
            this.cbo_Tag9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Tag9.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbo_Tag9.FormattingEnabled = true;
            this.cbo_Tag9.Location = new System.Drawing.Point(696, 19);
            this.cbo_Tag9.Name = "cbo_Tag9";
            this.cbo_Tag9.Size = new System.Drawing.Size(60, 27);
            this.cbo_Tag9.TabIndex = 11;
            this.cbo_Tag9.Tag = "9";
            this.cbo_Tag9.SelectedIndexChanged += new System.EventHandler(this.cbo_Tag_SelectedIndexChanged);
            // 
            // cbo_Tag8
            // 
            this.cbo_Tag8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Tag8.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbo_Tag8.FormattingEnabled = true;
            this.cbo_Tag8.Location = new System.Drawing.Point(625, 19);
            this.cbo_Tag8.Name = "cbo_Tag8";
            this.cbo_Tag8.Size = new System.Drawing.Size(60, 27);
            this.cbo_Tag8.TabIndex = 11;
            this.cbo_Tag8.Tag = "8";
            this.cbo_Tag8.SelectedIndexChanged += new System.EventHandler(this.cbo_Tag_SelectedIndexChanged);
            // 
            // cbo_Tag7
            // 
            this.cbo_Tag7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Tag7.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbo_Tag7.FormattingEnabled = true;
            this.cbo_Tag7.Location = new System.Drawing.Point(554, 19);
            this.cbo_Tag7.Name = "cbo_Tag7";
            this.cbo_Tag7.Size = new System.Drawing.Size(60, 27);
            this.cbo_Tag7.TabIndex = 11;
            this.cbo_Tag7.Tag = "7";
            this.cbo_Tag7.SelectedIndexChanged += new System.EventHandler(this.cbo_Tag_SelectedIndexChanged);
            // 
            // cbo_Tag6
            // 
            this.cbo_Tag6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Tag6.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbo_Tag6.FormattingEnabled = true;
            this.cbo_Tag6.Location = new System.Drawing.Point(483, 19);
            this.cbo_Tag6.Name = "cbo_Tag6";
            this.cbo_Tag6.Size = new System.Drawing.Size(60, 27);
            this.cbo_Tag6.TabIndex = 11;
            this.cbo_Tag6.Tag = "6";
            this.cbo_Tag6.SelectedIndexChanged += new System.EventHandler(this.cbo_Tag_SelectedIndexChanged);
            // 
            // cbo_Tag5
            // 
            this.cbo_Tag5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Tag5.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbo_Tag5.FormattingEnabled = true;
            this.cbo_Tag5.Location = new System.Drawing.Point(412, 19);
            this.cbo_Tag5.Name = "cbo_Tag5";
            this.cbo_Tag5.Size = new System.Drawing.Size(60, 27);
            this.cbo_Tag5.TabIndex = 11;
            this.cbo_Tag5.Tag = "5";
            this.cbo_Tag5.SelectedIndexChanged += new System.EventHandler(this.cbo_Tag_SelectedIndexChanged);
            // 
            // cbo_Tag4
            // 
            this.cbo_Tag4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Tag4.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbo_Tag4.FormattingEnabled = true;
            this.cbo_Tag4.Location = new System.Drawing.Point(341, 19);
            this.cbo_Tag4.Name = "cbo_Tag4";
            this.cbo_Tag4.Size = new System.Drawing.Size(60, 27);
            this.cbo_Tag4.TabIndex = 11;
            this.cbo_Tag4.Tag = "4";
            this.cbo_Tag4.SelectedIndexChanged += new System.EventHandler(this.cbo_Tag_SelectedIndexChanged);
            // 
            // cbo_Tag3
            // 
            this.cbo_Tag3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Tag3.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbo_Tag3.FormattingEnabled = true;
            this.cbo_Tag3.Location = new System.Drawing.Point(270, 19);
            this.cbo_Tag3.Name = "cbo_Tag3";
            this.cbo_Tag3.Size = new System.Drawing.Size(60, 27);
            this.cbo_Tag3.TabIndex = 11;
            this.cbo_Tag3.Tag = "3";
            this.cbo_Tag3.SelectedIndexChanged += new System.EventHandler(this.cbo_Tag_SelectedIndexChanged);
            // 
            // cbo_Tag2
            // 
            this.cbo_Tag2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Tag2.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbo_Tag2.FormattingEnabled = true;
            this.cbo_Tag2.Location = new System.Drawing.Point(199, 19);
            this.cbo_Tag2.Name = "cbo_Tag2";
            this.cbo_Tag2.Size = new System.Drawing.Size(60, 27);
            this.cbo_Tag2.TabIndex = 11;
            this.cbo_Tag2.Tag = "2";
            this.cbo_Tag2.SelectedIndexChanged += new System.EventHandler(this.cbo_Tag_SelectedIndexChanged);
            // 
            // cbo_Tag1
            // 
            this.cbo_Tag1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Tag1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbo_Tag1.FormattingEnabled = true;
            this.cbo_Tag1.Location = new System.Drawing.Point(128, 19);
            this.cbo_Tag1.Name = "cbo_Tag1";
            this.cbo_Tag1.Size = new System.Drawing.Size(60, 27);
            this.cbo_Tag1.TabIndex = 11;
            this.cbo_Tag1.Tag = "1";
            this.cbo_Tag1.SelectedIndexChanged += new System.EventHandler(this.cbo_Tag_SelectedIndexChanged);
            // 
            // cbo_Tag0
            // 
            this.cbo_Tag0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Tag0.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbo_Tag0.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbo_Tag0.FormattingEnabled = true;
            this.cbo_Tag0.Location = new System.Drawing.Point(57, 19);
            this.cbo_Tag0.Name = "cbo_Tag0";
            this.cbo_Tag0.Size = new System.Drawing.Size(60, 27);
            this.cbo_Tag0.TabIndex = 11;
            this.cbo_Tag0.Tag = "0";
            this.cbo_Tag0.SelectedIndexChanged += new System.EventHandler(this.cbo_Tag_SelectedIndexChanged);
            // 
            // tb_Env0
            // 
            this.tb_Env0.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.tb_Env0.Font = new System.Drawing.Font("Calibri", 9F);
            this.tb_Env0.Location = new System.Drawing.Point(57, 67);
            this.tb_Env0.Name = "tb_Env0";
            this.tb_Env0.ReadOnly = true;
            this.tb_Env0.Size = new System.Drawing.Size(55, 22);
            this.tb_Env0.TabIndex = 5;
            this.tb_Env0.Text = "0";
            this.tb_Env0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tb_Rea0
            // 
            this.tb_Rea0.BackColor = System.Drawing.Color.LightSteelBlue;
            this.tb_Rea0.Font = new System.Drawing.Font("Calibri", 9F);
            this.tb_Rea0.Location = new System.Drawing.Point(57, 98);
            this.tb_Rea0.Name = "tb_Rea0";
            this.tb_Rea0.ReadOnly = true;
            this.tb_Rea0.Size = new System.Drawing.Size(55, 22);
            this.tb_Rea0.TabIndex = 4;
            this.tb_Rea0.Text = "0";
            this.tb_Rea0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tb_Env11
            // 
            this.tb_Env11.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.tb_Env11.Font = new System.Drawing.Font("Calibri", 9F);
            this.tb_Env11.Location = new System.Drawing.Point(838, 67);
            this.tb_Env11.Name = "tb_Env11";
            this.tb_Env11.ReadOnly = true;
            this.tb_Env11.Size = new System.Drawing.Size(55, 22);
            this.tb_Env11.TabIndex = 3;
            this.tb_Env11.Text = "0";
            this.tb_Env11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tb_Env10
            // 
            this.tb_Env10.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.tb_Env10.Font = new System.Drawing.Font("Calibri", 9F);
            this.tb_Env10.Location = new System.Drawing.Point(767, 67);
            this.tb_Env10.Name = "tb_Env10";
            this.tb_Env10.ReadOnly = true;
            this.tb_Env10.Size = new System.Drawing.Size(55, 22);
            this.tb_Env10.TabIndex = 3;
            this.tb_Env10.Text = "0";
            this.tb_Env10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tb_Env9
            // 
            this.tb_Env9.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.tb_Env9.Font = new System.Drawing.Font("Calibri", 9F);
            this.tb_Env9.Location = new System.Drawing.Point(696, 67);
            this.tb_Env9.Name = "tb_Env9";
            this.tb_Env9.ReadOnly = true;
            this.tb_Env9.Size = new System.Drawing.Size(55, 22);
            this.tb_Env9.TabIndex = 3;
            this.tb_Env9.Text = "0";
            this.tb_Env9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tb_Env8
            // 
            this.tb_Env8.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.tb_Env8.Font = new System.Drawing.Font("Calibri", 9F);
            this.tb_Env8.Location = new System.Drawing.Point(625, 67);
            this.tb_Env8.Name = "tb_Env8";
            this.tb_Env8.ReadOnly = true;
            this.tb_Env8.Size = new System.Drawing.Size(55, 22);
            this.tb_Env8.TabIndex = 3;
            this.tb_Env8.Text = "0";
            this.tb_Env8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tb_Env7
            // 
            this.tb_Env7.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.tb_Env7.Font = new System.Drawing.Font("Calibri", 9F);
            this.tb_Env7.Location = new System.Drawing.Point(554, 67);
            this.tb_Env7.Name = "tb_Env7";
            this.tb_Env7.ReadOnly = true;
            this.tb_Env7.Size = new System.Drawing.Size(55, 22);
            this.tb_Env7.TabIndex = 3;
            this.tb_Env7.Text = "0";
            this.tb_Env7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tb_Env6
            // 
            this.tb_Env6.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.tb_Env6.Font = new System.Drawing.Font("Calibri", 9F);
            this.tb_Env6.Location = new System.Drawing.Point(483, 67);
            this.tb_Env6.Name = "tb_Env6";
            this.tb_Env6.ReadOnly = true;
            this.tb_Env6.Size = new System.Drawing.Size(55, 22);
            this.tb_Env6.TabIndex = 3;
            this.tb_Env6.Text = "0";
            this.tb_Env6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tb_Env5
            // 
            this.tb_Env5.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.tb_Env5.Font = new System.Drawing.Font("Calibri", 9F);
            this.tb_Env5.Location = new System.Drawing.Point(412, 67);
            this.tb_Env5.Name = "tb_Env5";
            this.tb_Env5.ReadOnly = true;
            this.tb_Env5.Size = new System.Drawing.Size(55, 22);
            this.tb_Env5.TabIndex = 3;
            this.tb_Env5.Text = "0";
            this.tb_Env5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tb_Env4
            // 
            this.tb_Env4.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.tb_Env4.Font = new System.Drawing.Font("Calibri", 9F);
            this.tb_Env4.Location = new System.Drawing.Point(341, 67);
            this.tb_Env4.Name = "tb_Env4";
            this.tb_Env4.ReadOnly = true;
            this.tb_Env4.Size = new System.Drawing.Size(55, 22);
            this.tb_Env4.TabIndex = 3;
            this.tb_Env4.Text = "0";
            this.tb_Env4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tb_Env3
            // 
            this.tb_Env3.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.tb_Env3.Font = new System.Drawing.Font("Calibri", 9F);
            this.tb_Env3.Location = new System.Drawing.Point(270, 67);
            this.tb_Env3.Name = "tb_Env3";
            this.tb_Env3.ReadOnly = true;
            this.tb_Env3.Size = new System.Drawing.Size(55, 22);
            this.tb_Env3.TabIndex = 3;
            this.tb_Env3.Text = "0";
            this.tb_Env3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tb_Env2
            // 
            this.tb_Env2.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.tb_Env2.Font = new System.Drawing.Font("Calibri", 9F);
            this.tb_Env2.Location = new System.Drawing.Point(199, 67);
            this.tb_Env2.Name = "tb_Env2";
            this.tb_Env2.ReadOnly = true;
            this.tb_Env2.Size = new System.Drawing.Size(55, 22);
            this.tb_Env2.TabIndex = 3;
            this.tb_Env2.Text = "0";
            this.tb_Env2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tb_Rea11
            // 
            this.tb_Rea11.BackColor = System.Drawing.Color.LightSteelBlue;
            this.tb_Rea11.Font = new System.Drawing.Font("Calibri", 9F);
            this.tb_Rea11.Location = new System.Drawing.Point(838, 98);
            this.tb_Rea11.Name = "tb_Rea11";
            this.tb_Rea11.ReadOnly = true;
            this.tb_Rea11.Size = new System.Drawing.Size(55, 22);
            this.tb_Rea11.TabIndex = 3;
            this.tb_Rea11.Text = "0";
            this.tb_Rea11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tb_Rea10
            // 
            this.tb_Rea10.BackColor = System.Drawing.Color.LightSteelBlue;
            this.tb_Rea10.Font = new System.Drawing.Font("Calibri", 9F);
            this.tb_Rea10.Location = new System.Drawing.Point(767, 98);
            this.tb_Rea10.Name = "tb_Rea10";
            this.tb_Rea10.ReadOnly = true;
            this.tb_Rea10.Size = new System.Drawing.Size(55, 22);
            this.tb_Rea10.TabIndex = 3;
            this.tb_Rea10.Text = "0";
            this.tb_Rea10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tb_Rea9
            // 
            this.tb_Rea9.BackColor = System.Drawing.Color.LightSteelBlue;
            this.tb_Rea9.Font = new System.Drawing.Font("Calibri", 9F);
            this.tb_Rea9.Location = new System.Drawing.Point(696, 98);
            this.tb_Rea9.Name = "tb_Rea9";
            this.tb_Rea9.ReadOnly = true;
            this.tb_Rea9.Size = new System.Drawing.Size(55, 22);
            this.tb_Rea9.TabIndex = 3;
            this.tb_Rea9.Text = "0";
            this.tb_Rea9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tb_Rea8
            // 
            this.tb_Rea8.BackColor = System.Drawing.Color.LightSteelBlue;
            this.tb_Rea8.Font = new System.Drawing.Font("Calibri", 9F);
            this.tb_Rea8.Location = new System.Drawing.Point(625, 98);
            this.tb_Rea8.Name = "tb_Rea8";
            this.tb_Rea8.ReadOnly = true;
            this.tb_Rea8.Size = new System.Drawing.Size(55, 22);
            this.tb_Rea8.TabIndex = 3;
            this.tb_Rea8.Text = "0";
            this.tb_Rea8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tb_Rea7
            // 
            this.tb_Rea7.BackColor = System.Drawing.Color.LightSteelBlue;
            this.tb_Rea7.Font = new System.Drawing.Font("Calibri", 9F);
            this.tb_Rea7.Location = new System.Drawing.Point(554, 98);
            this.tb_Rea7.Name = "tb_Rea7";
            this.tb_Rea7.ReadOnly = true;
            this.tb_Rea7.Size = new System.Drawing.Size(55, 22);
            this.tb_Rea7.TabIndex = 3;
            this.tb_Rea7.Text = "0";
            this.tb_Rea7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tb_Rea6
            // 
            this.tb_Rea6.BackColor = System.Drawing.Color.LightSteelBlue;
            this.tb_Rea6.Font = new System.Drawing.Font("Calibri", 9F);
            this.tb_Rea6.Location = new System.Drawing.Point(483, 98);
            this.tb_Rea6.Name = "tb_Rea6";
            this.tb_Rea6.ReadOnly = true;
            this.tb_Rea6.Size = new System.Drawing.Size(55, 22);
            this.tb_Rea6.TabIndex = 3;
            this.tb_Rea6.Text = "0";
            this.tb_Rea6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tb_Rea5
            // 
            this.tb_Rea5.BackColor = System.Drawing.Color.LightSteelBlue;
            this.tb_Rea5.Font = new System.Drawing.Font("Calibri", 9F);
            this.tb_Rea5.Location = new System.Drawing.Point(412, 98);
            this.tb_Rea5.Name = "tb_Rea5";
            this.tb_Rea5.ReadOnly = true;
            this.tb_Rea5.Size = new System.Drawing.Size(55, 22);
            this.tb_Rea5.TabIndex = 3;
            this.tb_Rea5.Text = "0";
            this.tb_Rea5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tb_Rea4
            // 
            this.tb_Rea4.BackColor = System.Drawing.Color.LightSteelBlue;
            this.tb_Rea4.Font = new System.Drawing.Font("Calibri", 9F);
            this.tb_Rea4.Location = new System.Drawing.Point(341, 98);
            this.tb_Rea4.Name = "tb_Rea4";
            this.tb_Rea4.ReadOnly = true;
            this.tb_Rea4.Size = new System.Drawing.Size(55, 22);
            this.tb_Rea4.TabIndex = 3;
            this.tb_Rea4.Text = "0";
            this.tb_Rea4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tb_Rea3
            // 
            this.tb_Rea3.BackColor = System.Drawing.Color.LightSteelBlue;
            this.tb_Rea3.Font = new System.Drawing.Font("Calibri", 9F);
            this.tb_Rea3.Location = new System.Drawing.Point(270, 98);
            this.tb_Rea3.Name = "tb_Rea3";
            this.tb_Rea3.ReadOnly = true;
            this.tb_Rea3.Size = new System.Drawing.Size(55, 22);
            this.tb_Rea3.TabIndex = 3;
            this.tb_Rea3.Text = "0";
            this.tb_Rea3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tb_Rea2
            // 
            this.tb_Rea2.BackColor = System.Drawing.Color.LightSteelBlue;
            this.tb_Rea2.Font = new System.Drawing.Font("Calibri", 9F);
            this.tb_Rea2.Location = new System.Drawing.Point(199, 98);
            this.tb_Rea2.Name = "tb_Rea2";
            this.tb_Rea2.ReadOnly = true;
            this.tb_Rea2.Size = new System.Drawing.Size(55, 22);
            this.tb_Rea2.TabIndex = 3;
            this.tb_Rea2.Text = "0";
            this.tb_Rea2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tb_Rea1
            // 
            this.tb_Rea1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.tb_Rea1.Font = new System.Drawing.Font("Calibri", 9F);
            this.tb_Rea1.Location = new System.Drawing.Point(128, 98);
            this.tb_Rea1.Name = "tb_Rea1";
            this.tb_Rea1.ReadOnly = true;
            this.tb_Rea1.Size = new System.Drawing.Size(55, 22);
            this.tb_Rea1.TabIndex = 3;
            this.tb_Rea1.Text = "0";
            this.tb_Rea1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tb_Env1
            // 
            this.tb_Env1.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.tb_Env1.Font = new System.Drawing.Font("Calibri", 9F);
            this.tb_Env1.Location = new System.Drawing.Point(128, 67);
            this.tb_Env1.Name = "tb_Env1";
            this.tb_Env1.ReadOnly = true;
            this.tb_Env1.Size = new System.Drawing.Size(55, 22);
            this.tb_Env1.TabIndex = 3;
            this.tb_Env1.Text = "0";
            this.tb_Env1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(6, 101);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "实际值";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(6, 70);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 17);
            this.label1.TabIndex = 2;
            this.label1.Text = "环境值";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tabControl.Location = new System.Drawing.Point(179, 2);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(913, 344);
            this.tabControl.TabIndex = 10;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPage1.Controls.Add(this.pb_Light0);
            this.tabPage1.Controls.Add(this.pb_Depth0);
            this.tabPage1.Controls.Add(this.label16);
            this.tabPage1.Controls.Add(this.label15);
            this.tabPage1.Controls.Add(this.pb_Depth11);
            this.tabPage1.Controls.Add(this.pb_Depth10);
            this.tabPage1.Controls.Add(this.pb_Depth9);
            this.tabPage1.Controls.Add(this.pb_Depth8);
            this.tabPage1.Controls.Add(this.pb_Depth7);
            this.tabPage1.Controls.Add(this.pb_Depth6);
            this.tabPage1.Controls.Add(this.pb_Depth5);
            this.tabPage1.Controls.Add(this.pb_Depth4);
            this.tabPage1.Controls.Add(this.pb_Depth3);
            this.tabPage1.Controls.Add(this.pb_Depth2);
            this.tabPage1.Controls.Add(this.pb_Depth1);
            this.tabPage1.Controls.Add(this.pb_Light11);
            this.tabPage1.Controls.Add(this.pb_Light10);
            this.tabPage1.Controls.Add(this.pb_Light9);
            this.tabPage1.Controls.Add(this.pb_Light8);
            this.tabPage1.Controls.Add(this.pb_Light7);
            this.tabPage1.Controls.Add(this.pb_Light6);
            this.tabPage1.Controls.Add(this.pb_Light5);
            this.tabPage1.Controls.Add(this.pb_Light4);
            this.tabPage1.Controls.Add(this.pb_Light3);
            this.tabPage1.Controls.Add(this.pb_Light2);
            this.tabPage1.Controls.Add(this.pb_Light1);
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(905, 314);
            this.tabPage1.TabIndex = 1;
            this.tabPage1.Text = "强度值";
            // 
            // pb_Light0
            // 
            this.pb_Light0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pb_Light0.Location = new System.Drawing.Point(67, 258);
            this.pb_Light0.Name = "pb_Light0";
            this.pb_Light0.Size = new System.Drawing.Size(26, 26);
            this.pb_Light0.TabIndex = 5;
            this.pb_Light0.TabStop = false;
            // 
            // pb_Depth0
            // 
            this.pb_Depth0.BackColor = System.Drawing.Color.LightSteelBlue;
            this.pb_Depth0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pb_Depth0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pb_Depth0.Location = new System.Drawing.Point(56, 33);
            this.pb_Depth0.Name = "pb_Depth0";
            this.pb_Depth0.Size = new System.Drawing.Size(48, 190);
            this.pb_Depth0.TabIndex = 4;
            this.pb_Depth0.TabStop = false;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label16.Location = new System.Drawing.Point(7, 263);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(35, 17);
            this.label16.TabIndex = 3;
            this.label16.Text = "状态:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label15.Location = new System.Drawing.Point(7, 33);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(35, 17);
            this.label15.TabIndex = 3;
            this.label15.Text = "强度:";
            // 
            // pb_Depth11
            // 
            this.pb_Depth11.BackColor = System.Drawing.Color.LightSteelBlue;
            this.pb_Depth11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pb_Depth11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pb_Depth11.Location = new System.Drawing.Point(837, 33);
            this.pb_Depth11.Name = "pb_Depth11";
            this.pb_Depth11.Size = new System.Drawing.Size(48, 190);
            this.pb_Depth11.TabIndex = 1;
            this.pb_Depth11.TabStop = false;
            // 
            // pb_Depth10
            // 
            this.pb_Depth10.BackColor = System.Drawing.Color.LightSteelBlue;
            this.pb_Depth10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pb_Depth10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pb_Depth10.Location = new System.Drawing.Point(766, 33);
            this.pb_Depth10.Name = "pb_Depth10";
            this.pb_Depth10.Size = new System.Drawing.Size(48, 190);
            this.pb_Depth10.TabIndex = 1;
            this.pb_Depth10.TabStop = false;
            // 
            // pb_Depth9
            // 
            this.pb_Depth9.BackColor = System.Drawing.Color.LightSteelBlue;
            this.pb_Depth9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pb_Depth9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pb_Depth9.Location = new System.Drawing.Point(695, 33);
            this.pb_Depth9.Name = "pb_Depth9";
            this.pb_Depth9.Size = new System.Drawing.Size(48, 190);
            this.pb_Depth9.TabIndex = 1;
            this.pb_Depth9.TabStop = false;
            // 
            // pb_Depth8
            // 
            this.pb_Depth8.BackColor = System.Drawing.Color.LightSteelBlue;
            this.pb_Depth8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pb_Depth8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pb_Depth8.Location = new System.Drawing.Point(624, 33);
            this.pb_Depth8.Name = "pb_Depth8";
            this.pb_Depth8.Size = new System.Drawing.Size(48, 190);
            this.pb_Depth8.TabIndex = 1;
            this.pb_Depth8.TabStop = false;
            // 
            // pb_Depth7
            // 
            this.pb_Depth7.BackColor = System.Drawing.Color.LightSteelBlue;
            this.pb_Depth7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pb_Depth7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pb_Depth7.Location = new System.Drawing.Point(553, 33);
            this.pb_Depth7.Name = "pb_Depth7";
            this.pb_Depth7.Size = new System.Drawing.Size(48, 190);
            this.pb_Depth7.TabIndex = 1;
            this.pb_Depth7.TabStop = false;
            // 
            // pb_Depth6
            // 
            this.pb_Depth6.BackColor = System.Drawing.Color.LightSteelBlue;
            this.pb_Depth6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pb_Depth6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pb_Depth6.Location = new System.Drawing.Point(482, 33);
            this.pb_Depth6.Name = "pb_Depth6";
            this.pb_Depth6.Size = new System.Drawing.Size(48, 190);
            this.pb_Depth6.TabIndex = 1;
            this.pb_Depth6.TabStop = false;
            // 
            // pb_Depth5
            // 
            this.pb_Depth5.BackColor = System.Drawing.Color.LightSteelBlue;
            this.pb_Depth5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pb_Depth5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pb_Depth5.Location = new System.Drawing.Point(411, 33);
            this.pb_Depth5.Name = "pb_Depth5";
            this.pb_Depth5.Size = new System.Drawing.Size(48, 190);
            this.pb_Depth5.TabIndex = 1;
            this.pb_Depth5.TabStop = false;
            // 
            // pb_Depth4
            // 
            this.pb_Depth4.BackColor = System.Drawing.Color.LightSteelBlue;
            this.pb_Depth4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pb_Depth4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pb_Depth4.Location = new System.Drawing.Point(340, 33);
            this.pb_Depth4.Name = "pb_Depth4";
            this.pb_Depth4.Size = new System.Drawing.Size(48, 190);
            this.pb_Depth4.TabIndex = 1;
            this.pb_Depth4.TabStop = false;
            // 
            // pb_Depth3
            // 
            this.pb_Depth3.BackColor = System.Drawing.Color.LightSteelBlue;
            this.pb_Depth3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pb_Depth3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pb_Depth3.Location = new System.Drawing.Point(269, 33);
            this.pb_Depth3.Name = "pb_Depth3";
            this.pb_Depth3.Size = new System.Drawing.Size(48, 190);
            this.pb_Depth3.TabIndex = 1;
            this.pb_Depth3.TabStop = false;
            // 
            // pb_Depth2
            // 
            this.pb_Depth2.BackColor = System.Drawing.Color.LightSteelBlue;
            this.pb_Depth2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pb_Depth2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pb_Depth2.Location = new System.Drawing.Point(198, 33);
            this.pb_Depth2.Name = "pb_Depth2";
            this.pb_Depth2.Size = new System.Drawing.Size(48, 190);
            this.pb_Depth2.TabIndex = 1;
            this.pb_Depth2.TabStop = false;
            // 
            // pb_Depth1
            // 
            this.pb_Depth1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.pb_Depth1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pb_Depth1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pb_Depth1.Location = new System.Drawing.Point(127, 33);
            this.pb_Depth1.Name = "pb_Depth1";
            this.pb_Depth1.Size = new System.Drawing.Size(48, 190);
            this.pb_Depth1.TabIndex = 1;
            this.pb_Depth1.TabStop = false;
            // 
            // pb_Light11
            // 
            this.pb_Light11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pb_Light11.Location = new System.Drawing.Point(848, 258);
            this.pb_Light11.Name = "pb_Light11";
            this.pb_Light11.Size = new System.Drawing.Size(26, 26);
            this.pb_Light11.TabIndex = 0;
            this.pb_Light11.TabStop = false;
            // 
            // pb_Light10
            // 
            this.pb_Light10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pb_Light10.Location = new System.Drawing.Point(777, 258);
            this.pb_Light10.Name = "pb_Light10";
            this.pb_Light10.Size = new System.Drawing.Size(26, 26);
            this.pb_Light10.TabIndex = 0;
            this.pb_Light10.TabStop = false;
            // 
            // pb_Light9
            // 
            this.pb_Light9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pb_Light9.Location = new System.Drawing.Point(706, 258);
            this.pb_Light9.Name = "pb_Light9";
            this.pb_Light9.Size = new System.Drawing.Size(26, 26);
            this.pb_Light9.TabIndex = 0;
            this.pb_Light9.TabStop = false;
            // 
            // pb_Light8
            // 
            this.pb_Light8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pb_Light8.Location = new System.Drawing.Point(635, 258);
            this.pb_Light8.Name = "pb_Light8";
            this.pb_Light8.Size = new System.Drawing.Size(26, 26);
            this.pb_Light8.TabIndex = 0;
            this.pb_Light8.TabStop = false;
            // 
            // pb_Light7
            // 
            this.pb_Light7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pb_Light7.Location = new System.Drawing.Point(564, 258);
            this.pb_Light7.Name = "pb_Light7";
            this.pb_Light7.Size = new System.Drawing.Size(26, 26);
            this.pb_Light7.TabIndex = 0;
            this.pb_Light7.TabStop = false;
            // 
            // pb_Light6
            // 
            this.pb_Light6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pb_Light6.Location = new System.Drawing.Point(493, 258);
            this.pb_Light6.Name = "pb_Light6";
            this.pb_Light6.Size = new System.Drawing.Size(26, 26);
            this.pb_Light6.TabIndex = 0;
            this.pb_Light6.TabStop = false;
            // 
            // pb_Light5
            // 
            this.pb_Light5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pb_Light5.Location = new System.Drawing.Point(422, 258);
            this.pb_Light5.Name = "pb_Light5";
            this.pb_Light5.Size = new System.Drawing.Size(26, 26);
            this.pb_Light5.TabIndex = 0;
            this.pb_Light5.TabStop = false;
            // 
            // pb_Light4
            // 
            this.pb_Light4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pb_Light4.Location = new System.Drawing.Point(351, 258);
            this.pb_Light4.Name = "pb_Light4";
            this.pb_Light4.Size = new System.Drawing.Size(26, 26);
            this.pb_Light4.TabIndex = 0;
            this.pb_Light4.TabStop = false;
            // 
            // pb_Light3
            // 
            this.pb_Light3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pb_Light3.Location = new System.Drawing.Point(280, 258);
            this.pb_Light3.Name = "pb_Light3";
            this.pb_Light3.Size = new System.Drawing.Size(26, 26);
            this.pb_Light3.TabIndex = 0;
            this.pb_Light3.TabStop = false;
            // 
            // pb_Light2
            // 
            this.pb_Light2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pb_Light2.Location = new System.Drawing.Point(209, 258);
            this.pb_Light2.Name = "pb_Light2";
            this.pb_Light2.Size = new System.Drawing.Size(26, 26);
            this.pb_Light2.TabIndex = 0;
            this.pb_Light2.TabStop = false;
            // 
            // pb_Light1
            // 
            this.pb_Light1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pb_Light1.Location = new System.Drawing.Point(138, 258);
            this.pb_Light1.Name = "pb_Light1";
            this.pb_Light1.Size = new System.Drawing.Size(26, 26);
            this.pb_Light1.TabIndex = 0;
            this.pb_Light1.TabStop = false;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPage2.Controls.Add(this.ck_Tag0);
            this.tabPage2.Controls.Add(this.tb_TKNums);
            this.tabPage2.Controls.Add(this.tb_radio);
            this.tabPage2.Controls.Add(this.cb_cnt);
            this.tabPage2.Controls.Add(this.label30);
            this.tabPage2.Controls.Add(this.label29);
            this.tabPage2.Controls.Add(this.label28);
            this.tabPage2.Controls.Add(this.label27);
            this.tabPage2.Controls.Add(this.label26);
            this.tabPage2.Controls.Add(this.label25);
            this.tabPage2.Controls.Add(this.label24);
            this.tabPage2.Controls.Add(this.label23);
            this.tabPage2.Controls.Add(this.label22);
            this.tabPage2.Controls.Add(this.label21);
            this.tabPage2.Controls.Add(this.cb_Env_Value);
            this.tabPage2.Controls.Add(this.ck_Tag11);
            this.tabPage2.Controls.Add(this.ck_Tag10);
            this.tabPage2.Controls.Add(this.ck_Tag9);
            this.tabPage2.Controls.Add(this.ck_Tag8);
            this.tabPage2.Controls.Add(this.ck_Tag7);
            this.tabPage2.Controls.Add(this.ck_Tag6);
            this.tabPage2.Controls.Add(this.ck_Tag5);
            this.tabPage2.Controls.Add(this.ck_Tag4);
            this.tabPage2.Controls.Add(this.ck_Tag3);
            this.tabPage2.Controls.Add(this.ck_Tag2);
            this.tabPage2.Controls.Add(this.ck_Tag1);
            this.tabPage2.Controls.Add(this.pb_DrawData);
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(905, 314);
            this.tabPage2.TabIndex = 0;
            this.tabPage2.Text = "数据图";
            // 
            // ck_Tag0
            // 
            this.ck_Tag0.AutoSize = true;
            this.ck_Tag0.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ck_Tag0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ck_Tag0.Location = new System.Drawing.Point(74, 292);
            this.ck_Tag0.Name = "ck_Tag0";
            this.ck_Tag0.Size = new System.Drawing.Size(15, 14);
            this.ck_Tag0.TabIndex = 8;
            this.ck_Tag0.Tag = "0";
            this.ck_Tag0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ck_Tag0.UseVisualStyleBackColor = true;
            this.ck_Tag0.CheckedChanged += new System.EventHandler(this.ck_Tag_CheckedChanged);
            // 
            // tb_TKNums
            // 
            this.tb_TKNums.Location = new System.Drawing.Point(626, 4);
            this.tb_TKNums.Name = "tb_TKNums";
            this.tb_TKNums.ReadOnly = true;
            this.tb_TKNums.Size = new System.Drawing.Size(26, 23);
            this.tb_TKNums.TabIndex = 7;
            this.tb_TKNums.Text = "3";
            this.tb_TKNums.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tb_radio
            // 
            this.tb_radio.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Underline);
            this.tb_radio.Location = new System.Drawing.Point(10, 4);
            this.tb_radio.Name = "tb_radio";
            this.tb_radio.ReadOnly = true;
            this.tb_radio.Size = new System.Drawing.Size(34, 22);
            this.tb_radio.TabIndex = 6;
            this.tb_radio.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cb_cnt
            // 
            this.cb_cnt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_cnt.FormattingEnabled = true;
            this.cb_cnt.Location = new System.Drawing.Point(821, 3);
            this.cb_cnt.Name = "cb_cnt";
            this.cb_cnt.Size = new System.Drawing.Size(67, 25);
            this.cb_cnt.TabIndex = 5;
            this.cb_cnt.SelectedIndexChanged += new System.EventHandler(this.cb_cnt_SelectedIndexChanged);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label30.Location = new System.Drawing.Point(479, 7);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(143, 17);
            this.label30.TabIndex = 4;
            this.label30.Text = "TK允许同时最多显示数量";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label29.Location = new System.Drawing.Point(749, 7);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(68, 17);
            this.label29.TabIndex = 4;
            this.label29.Text = "显示分辨率";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Calibri", 9F);
            this.label28.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label28.Location = new System.Drawing.Point(21, 57);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(19, 14);
            this.label28.TabIndex = 3;
            this.label28.Text = "E0";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Calibri", 9F);
            this.label27.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label27.Location = new System.Drawing.Point(21, 89);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(19, 14);
            this.label27.TabIndex = 3;
            this.label27.Text = "C0";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Calibri", 9F);
            this.label26.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label26.Location = new System.Drawing.Point(21, 121);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(20, 14);
            this.label26.TabIndex = 3;
            this.label26.Text = "A0";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Calibri", 9F);
            this.label25.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label25.Location = new System.Drawing.Point(21, 153);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(19, 14);
            this.label25.TabIndex = 3;
            this.label25.Text = "80";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Calibri", 9F);
            this.label24.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label24.Location = new System.Drawing.Point(21, 184);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(19, 14);
            this.label24.TabIndex = 3;
            this.label24.Text = "60";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Calibri", 9F);
            this.label23.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label23.Location = new System.Drawing.Point(21, 217);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(19, 14);
            this.label23.TabIndex = 3;
            this.label23.Text = "40";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Calibri", 9F);
            this.label22.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label22.Location = new System.Drawing.Point(21, 248);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(19, 14);
            this.label22.TabIndex = 3;
            this.label22.Text = "20";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Calibri", 9F);
            this.label21.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label21.Location = new System.Drawing.Point(21, 276);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(19, 14);
            this.label21.TabIndex = 3;
            this.label21.Text = "00";
            // 
            // cb_Env_Value
            // 
            this.cb_Env_Value.AutoSize = true;
            this.cb_Env_Value.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cb_Env_Value.Location = new System.Drawing.Point(113, 5);
            this.cb_Env_Value.Name = "cb_Env_Value";
            this.cb_Env_Value.Size = new System.Drawing.Size(87, 21);
            this.cb_Env_Value.TabIndex = 2;
            this.cb_Env_Value.Text = "环境值显示";
            this.cb_Env_Value.UseVisualStyleBackColor = true;
            // 
            // ck_Tag11
            // 
            this.ck_Tag11.AutoSize = true;
            this.ck_Tag11.Font = new System.Drawing.Font("Calibri", 10.5F);
            this.ck_Tag11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ck_Tag11.Location = new System.Drawing.Point(855, 292);
            this.ck_Tag11.Name = "ck_Tag11";
            this.ck_Tag11.Size = new System.Drawing.Size(15, 14);
            this.ck_Tag11.TabIndex = 1;
            this.ck_Tag11.Tag = "11";
            this.ck_Tag11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ck_Tag11.UseVisualStyleBackColor = true;
            this.ck_Tag11.CheckedChanged += new System.EventHandler(this.ck_Tag_CheckedChanged);
            // 
            // ck_Tag10
            // 
            this.ck_Tag10.AutoSize = true;
            this.ck_Tag10.Font = new System.Drawing.Font("Calibri", 10.5F);
            this.ck_Tag10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ck_Tag10.Location = new System.Drawing.Point(784, 292);
            this.ck_Tag10.Name = "ck_Tag10";
            this.ck_Tag10.Size = new System.Drawing.Size(15, 14);
            this.ck_Tag10.TabIndex = 1;
            this.ck_Tag10.Tag = "10";
            this.ck_Tag10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ck_Tag10.UseVisualStyleBackColor = true;
            this.ck_Tag10.CheckedChanged += new System.EventHandler(this.ck_Tag_CheckedChanged);
            // 
            // ck_Tag9
            // 
            this.ck_Tag9.AutoSize = true;
            this.ck_Tag9.Font = new System.Drawing.Font("Calibri", 10.5F);
            this.ck_Tag9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ck_Tag9.Location = new System.Drawing.Point(713, 292);
            this.ck_Tag9.Name = "ck_Tag9";
            this.ck_Tag9.Size = new System.Drawing.Size(15, 14);
            this.ck_Tag9.TabIndex = 1;
            this.ck_Tag9.Tag = "9";
            this.ck_Tag9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ck_Tag9.UseVisualStyleBackColor = true;
            this.ck_Tag9.CheckedChanged += new System.EventHandler(this.ck_Tag_CheckedChanged);
            // 
            // ck_Tag8
            // 
            this.ck_Tag8.AutoSize = true;
            this.ck_Tag8.Font = new System.Drawing.Font("Calibri", 10.5F);
            this.ck_Tag8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ck_Tag8.Location = new System.Drawing.Point(642, 292);
            this.ck_Tag8.Name = "ck_Tag8";
            this.ck_Tag8.Size = new System.Drawing.Size(15, 14);
            this.ck_Tag8.TabIndex = 1;
            this.ck_Tag8.Tag = "8";
            this.ck_Tag8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ck_Tag8.UseVisualStyleBackColor = true;
            this.ck_Tag8.CheckedChanged += new System.EventHandler(this.ck_Tag_CheckedChanged);
            // 
            // ck_Tag7
            // 
            this.ck_Tag7.AutoSize = true;
            this.ck_Tag7.Font = new System.Drawing.Font("Calibri", 10.5F);
            this.ck_Tag7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ck_Tag7.Location = new System.Drawing.Point(571, 292);
            this.ck_Tag7.Name = "ck_Tag7";
            this.ck_Tag7.Size = new System.Drawing.Size(15, 14);
            this.ck_Tag7.TabIndex = 1;
            this.ck_Tag7.Tag = "7";
            this.ck_Tag7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ck_Tag7.UseVisualStyleBackColor = true;
            this.ck_Tag7.CheckedChanged += new System.EventHandler(this.ck_Tag_CheckedChanged);
            // 
            // ck_Tag6
            // 
            this.ck_Tag6.AutoSize = true;
            this.ck_Tag6.Font = new System.Drawing.Font("Calibri", 10.5F);
            this.ck_Tag6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ck_Tag6.Location = new System.Drawing.Point(500, 292);
            this.ck_Tag6.Name = "ck_Tag6";
            this.ck_Tag6.Size = new System.Drawing.Size(15, 14);
            this.ck_Tag6.TabIndex = 1;
            this.ck_Tag6.Tag = "6";
            this.ck_Tag6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ck_Tag6.UseVisualStyleBackColor = true;
            this.ck_Tag6.CheckedChanged += new System.EventHandler(this.ck_Tag_CheckedChanged);
            // 
            // ck_Tag5
            // 
            this.ck_Tag5.AutoSize = true;
            this.ck_Tag5.Font = new System.Drawing.Font("Calibri", 10.5F);
            this.ck_Tag5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ck_Tag5.Location = new System.Drawing.Point(429, 292);
            this.ck_Tag5.Name = "ck_Tag5";
            this.ck_Tag5.Size = new System.Drawing.Size(15, 14);
            this.ck_Tag5.TabIndex = 1;
            this.ck_Tag5.Tag = "5";
            this.ck_Tag5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ck_Tag5.UseVisualStyleBackColor = true;
            this.ck_Tag5.CheckedChanged += new System.EventHandler(this.ck_Tag_CheckedChanged);
            // 
            // ck_Tag4
            // 
            this.ck_Tag4.AutoSize = true;
            this.ck_Tag4.Font = new System.Drawing.Font("Calibri", 10.5F);
            this.ck_Tag4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ck_Tag4.Location = new System.Drawing.Point(358, 292);
            this.ck_Tag4.Name = "ck_Tag4";
            this.ck_Tag4.Size = new System.Drawing.Size(15, 14);
            this.ck_Tag4.TabIndex = 1;
            this.ck_Tag4.Tag = "4";
            this.ck_Tag4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ck_Tag4.UseVisualStyleBackColor = true;
            this.ck_Tag4.CheckedChanged += new System.EventHandler(this.ck_Tag_CheckedChanged);
            // 
            // ck_Tag3
            // 
            this.ck_Tag3.AutoSize = true;
            this.ck_Tag3.Font = new System.Drawing.Font("Calibri", 10.5F);
            this.ck_Tag3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ck_Tag3.Location = new System.Drawing.Point(287, 292);
            this.ck_Tag3.Name = "ck_Tag3";
            this.ck_Tag3.Size = new System.Drawing.Size(15, 14);
            this.ck_Tag3.TabIndex = 1;
            this.ck_Tag3.Tag = "3";
            this.ck_Tag3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ck_Tag3.UseVisualStyleBackColor = true;
            this.ck_Tag3.CheckedChanged += new System.EventHandler(this.ck_Tag_CheckedChanged);
            // 
            // ck_Tag2
            // 
            this.ck_Tag2.AutoSize = true;
            this.ck_Tag2.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ck_Tag2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ck_Tag2.Location = new System.Drawing.Point(216, 292);
            this.ck_Tag2.Name = "ck_Tag2";
            this.ck_Tag2.Size = new System.Drawing.Size(15, 14);
            this.ck_Tag2.TabIndex = 1;
            this.ck_Tag2.Tag = "2";
            this.ck_Tag2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ck_Tag2.UseVisualStyleBackColor = true;
            this.ck_Tag2.CheckedChanged += new System.EventHandler(this.ck_Tag_CheckedChanged);
            // 
            // ck_Tag1
            // 
            this.ck_Tag1.AutoSize = true;
            this.ck_Tag1.Font = new System.Drawing.Font("Calibri", 10.5F);
            this.ck_Tag1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ck_Tag1.Location = new System.Drawing.Point(145, 292);
            this.ck_Tag1.Name = "ck_Tag1";
            this.ck_Tag1.Size = new System.Drawing.Size(15, 14);
            this.ck_Tag1.TabIndex = 1;
            this.ck_Tag1.Tag = "1";
            this.ck_Tag1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ck_Tag1.UseVisualStyleBackColor = true;
            this.ck_Tag1.CheckedChanged += new System.EventHandler(this.ck_Tag_CheckedChanged);
            // 
            // pb_DrawData
            // 
            this.pb_DrawData.BackColor = System.Drawing.Color.White;
            this.pb_DrawData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pb_DrawData.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pb_DrawData.Location = new System.Drawing.Point(52, 29);
            this.pb_DrawData.Name = "pb_DrawData";
            this.pb_DrawData.Size = new System.Drawing.Size(836, 256);
            this.pb_DrawData.TabIndex = 0;
            this.pb_DrawData.TabStop = false;
            this.pb_DrawData.Paint += new System.Windows.Forms.PaintEventHandler(this.pb_DrawData_Paint);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "light_1.png");
            this.imageList.Images.SetKeyName(1, "light_2.png");
            // 
            // serialPort
            // 
            this.serialPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort_DataReceived);
            // 
            // btn_ScreenShot
            // 
            this.btn_ScreenShot.BackgroundImage = global::T_Watch.Properties.Resources.screenshot1;
            this.btn_ScreenShot.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_ScreenShot.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_ScreenShot.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_ScreenShot.Location = new System.Drawing.Point(75, 486);
            this.btn_ScreenShot.Name = "btn_ScreenShot";
            this.btn_ScreenShot.Size = new System.Drawing.Size(32, 32);
            this.btn_ScreenShot.TabIndex = 7;
            this.toolTip1.SetToolTip(this.btn_ScreenShot, "自定义截图");
            this.btn_ScreenShot.UseVisualStyleBackColor = true;
            this.btn_ScreenShot.Visible = false;
            this.btn_ScreenShot.Click += new System.EventHandler(this.btn_ScreenShot_Click);
            // 
            // btn_Explain
            // 
            this.btn_Explain.BackgroundImage = global::T_Watch.Properties.Resources.explain;
            this.btn_Explain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Explain.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btn_Explain.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_Explain.Location = new System.Drawing.Point(31, 486);
            this.btn_Explain.Name = "btn_Explain";
            this.btn_Explain.Size = new System.Drawing.Size(32, 32);
            this.btn_Explain.TabIndex = 4;
            this.toolTip1.SetToolTip(this.btn_Explain, "使用说明");
            this.btn_Explain.UseVisualStyleBackColor = true;
            this.btn_Explain.Click += new System.EventHandler(this.btn_Explain_Click);
            // 
            // btn_Shot
            // 
            this.btn_Shot.BackgroundImage = global::T_Watch.Properties.Resources.shot;
            this.btn_Shot.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_Shot.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Shot.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_Shot.Location = new System.Drawing.Point(119, 486);
            this.btn_Shot.Name = "btn_Shot";
            this.btn_Shot.Size = new System.Drawing.Size(32, 32);
            this.btn_Shot.TabIndex = 14;
            this.toolTip1.SetToolTip(this.btn_Shot, "截图");
            this.btn_Shot.UseVisualStyleBackColor = true;
            this.btn_Shot.Click += new System.EventHandler(this.btn_Shot_Click);
            // 
            // btn_Scroll
            // 
            this.btn_Scroll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Scroll.BackgroundImage")));
            this.btn_Scroll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_Scroll.Location = new System.Drawing.Point(1061, 488);
            this.btn_Scroll.Name = "btn_Scroll";
            this.btn_Scroll.Size = new System.Drawing.Size(32, 32);
            this.btn_Scroll.TabIndex = 19;
            this.toolTip1.SetToolTip(this.btn_Scroll, "Scroll");
            this.btn_Scroll.UseVisualStyleBackColor = true;
            this.btn_Scroll.Click += new System.EventHandler(this.btn_Scroll_Click);
            // 
            // btn_SaveData
            // 
            this.btn_SaveData.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_SaveData.Location = new System.Drawing.Point(618, 491);
            this.btn_SaveData.Name = "btn_SaveData";
            this.btn_SaveData.Size = new System.Drawing.Size(98, 25);
            this.btn_SaveData.TabIndex = 8;
            this.btn_SaveData.Text = "保存数据";
            this.btn_SaveData.UseVisualStyleBackColor = true;
            this.btn_SaveData.Click += new System.EventHandler(this.btn_SaveData_Click);
            // 
            // btn_ImportData
            // 
            this.btn_ImportData.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_ImportData.Location = new System.Drawing.Point(954, 492);
            this.btn_ImportData.Name = "btn_ImportData";
            this.btn_ImportData.Size = new System.Drawing.Size(98, 25);
            this.btn_ImportData.TabIndex = 9;
            this.btn_ImportData.Text = "导入数据";
            this.btn_ImportData.UseVisualStyleBackColor = true;
            this.btn_ImportData.Click += new System.EventHandler(this.btn_ImportData_Click);
            // 
            // tb_SelectPath
            // 
            this.tb_SelectPath.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_SelectPath.Location = new System.Drawing.Point(235, 492);
            this.tb_SelectPath.Name = "tb_SelectPath";
            this.tb_SelectPath.ReadOnly = true;
            this.tb_SelectPath.Size = new System.Drawing.Size(326, 23);
            this.tb_SelectPath.TabIndex = 11;
            // 
            // btn_SelectPath
            // 
            this.btn_SelectPath.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_SelectPath.Location = new System.Drawing.Point(565, 491);
            this.btn_SelectPath.Name = "btn_SelectPath";
            this.btn_SelectPath.Size = new System.Drawing.Size(30, 25);
            this.btn_SelectPath.TabIndex = 12;
            this.btn_SelectPath.Text = "...";
            this.btn_SelectPath.UseVisualStyleBackColor = true;
            this.btn_SelectPath.Click += new System.EventHandler(this.btn_SelectPath_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(184, 495);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 17);
            this.label4.TabIndex = 13;
            this.label4.Text = "路径：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(849, 495);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(32, 17);
            this.label6.TabIndex = 17;
            this.label6.Text = "速度";
            // 
            // cb_Speed
            // 
            this.cb_Speed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Speed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_Speed.FormattingEnabled = true;
            this.cb_Speed.Location = new System.Drawing.Point(884, 492);
            this.cb_Speed.Margin = new System.Windows.Forms.Padding(2);
            this.cb_Speed.Name = "cb_Speed";
            this.cb_Speed.Size = new System.Drawing.Size(58, 25);
            this.cb_Speed.TabIndex = 18;
            this.cb_Speed.SelectedIndexChanged += new System.EventHandler(this.cb_Speed_SelectedIndexChanged);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1104, 526);
            this.Controls.Add(this.btn_Scroll);
            this.Controls.Add(this.cb_Speed);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btn_Shot);
            this.Controls.Add(this.btn_ScreenShot);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btn_SelectPath);
            this.Controls.Add(this.btn_Explain);
            this.Controls.Add(this.tb_SelectPath);
            this.Controls.Add(this.btn_ImportData);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.btn_SaveData);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "T-Watch 【P-Touch V1.6】";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Env)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_status)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Light0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Depth0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Depth11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Depth10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Depth9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Depth8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Depth7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Depth6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Depth5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Depth4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Depth3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Depth2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Depth1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Light11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Light10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Light9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Light8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Light7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Light6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Light5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Light4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Light3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Light2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Light1)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_DrawData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
