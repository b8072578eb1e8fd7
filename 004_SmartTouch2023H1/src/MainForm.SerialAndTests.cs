namespace Smart_Touch_2023_H1
{
    using ClosedXML.Excel;
    using System;
    using System.Drawing;
    using System.IO.Ports;
    using System.Management;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Timers;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;
    using Timer = System.Windows.Forms.Timer;

    /// <summary>
    /// The main form.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// 测试模式
        /// </summary>
        public enum Mode
        {
            /// <summary>
            /// 测试Clock
            /// </summary>
            Clk,
            /// <summary>
            /// 测试关键电压
            /// </summary>
            Vref,
            /// <summary>
            /// 测试自动
            /// </summary>
            All,
            /// <summary>
            /// 测试放电
            /// </summary>
            Discharge,
            /// <summary>
            /// 默认不测试
            /// </summary>
            None
        }

#if SECOND_COPY // 005 holds the built copy of these members
        /// <summary>
        /// Guards Receive_Data, RxDat_List and ReadOK between the serial thread and the UI thread.
        /// </summary>
        private readonly object rxLock = new object();

        #region 方法
        #region TimerNew
        private void TimerNew_Tick(object sender, EventArgs e)
        {
            // Stopped while HandleNews runs and started afterwards, so the next interval counts
            // from the end of this tick's work. time_400ms grows by one per tick.
            this.TimerNew.Stop();
            this.HandleNews();
            this.time_400ms++;

            this.TimerNew.Start();
        }
        #endregion

        #region 串口选择
        /// <summary>
        /// 串口Uart选择.
        /// </summary>
        /// <param name="sender">
        /// 发送者.
        /// </param>
        /// <param name="e">
        /// 鼠标参数
        /// </param>
        private void CbB_Uart_Port_MouseClick(object sender, MouseEventArgs e)
        {
            // The current text is saved and put back at the end because the item list is rebuilt
            // underneath it.
            string text = this.CbB_Uart_Port.Text;
            var SeriaPorts = SerialProtFindHelper.GetSerialPort();
            // With no ports found the old items are kept.
            if (SeriaPorts == null || SeriaPorts.Length == 0)
            {
                if (this.LanguageChinese)
                {
                    MessageBox.Show("无可用Uart", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show("No Uart Available", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                this.CbB_Uart_Port.Items.Clear();

                for (int i = 0; i < SeriaPorts.Length; i++)
                {
                    string[] str = SeriaPorts[i].Split(' ');
                    string result = null;
                    // For an entry "USB Serial Port (COM3)" the split gives four words. The last
                    // word is always skipped and at most the first three are kept, with spaces
                    // only between kept words, giving "USB Serial Port".
                    for (int j = 0; j < str.Length - 1; j++)
                    {
                        result += str[j];
                        if (j >= 2)
                        {
                            // 不显示Port MSI Comvert
                            break;
                        }

                        if (j < str.Length - 2)
                        {
                            result += ' ';
                        }
                    }

                    // With both parentheses found, the text inside the last pair moves to the
                    // front, giving "COM3(USB Serial Port)", the form BT_OpenUart_Click slices the
                    // port name from. Without parentheses the entry stays as the words alone.
                    int start = SeriaPorts[i].LastIndexOf('(');
                    int end = SeriaPorts[i].LastIndexOf(')');
                    if (start != -1 && end != -1)
                    {
                        // 显示 COMX(USI Comvert)
                        result = SeriaPorts[i].Substring(start + 1, end - start - 1) + "(" + result + ")";
                    }

                    this.CbB_Uart_Port.Items.Add(result);
                }
            }

            this.CbB_Uart_Port.Text = text;
        }

        /// <summary>
        /// 打开/关闭串口
        /// </summary>
        /// <param name="sender">
        /// 发送者.
        /// </param>
        /// <param name="e">
        /// 事件参数
        /// </param>
        private void BT_OpenUart_Click(object sender, EventArgs e)
        {
            if (!this.SerialPort1.IsOpen)
            {
                if (this.CbB_Uart_Port.Text != string.Empty && this.CbB_BaudRate.Text != string.Empty)
                {
                    // Items look like "COM3(USB Serial Port)". The first five characters give
                    // "COM3(" or "COM12", and dropping "(" leaves the bare port name. The text
                    // must be at least five characters long or Substring throws.
                    this.SerialPort1.PortName = this.CbB_Uart_Port.Text.Substring(0, 5).Trim().Replace("(", string.Empty);
                    this.SerialPort1.BaudRate = int.Parse(this.CbB_BaudRate.Text);
                    this.SerialPort1.DataBits = 8;
                    this.SerialPort1.Parity = Parity.None;
                    this.SerialPort1.StopBits = StopBits.One;
                    this.SerialPort1.ReadBufferSize = 20;
                    this.SerialPort1.WriteBufferSize = 20;
                    try
                    {
                        this.SerialPort1.Open();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        if (this.LanguageChinese)
                        {
                            this.toolTip1.SetToolTip(this.BT_OpenUart, "打开串口");
                            this.Lab_State.Text = "未连接";
                        }
                        else
                        {
                            this.toolTip1.SetToolTip(this.BT_OpenUart, "Open the serial port");
                            this.Lab_State.BackColor = Color.Orange;
                            this.Lab_State.Text = "unconnected";
                        }

                        // BT_Draw_Click and BT_Test_Click toggle, so they are called only while
                        // their flag shows a run is active. Called otherwise, they would try to
                        // start a run instead of ending it.
                        if (this.Draw_Flag)
                        {
                            // 绘图测试时 退出.
                            this.BT_Draw_Click(sender, e);
                        }

                        if (this.TestFlag)
                        {
                            // 自动测试时 退出.
                            this.BT_Test_Click(sender, e);
                        }

                        this.BT_OpenUart.BackgroundImage = this.imageList1.Images[0];
                        this.CbB_Uart_Port.Enabled = true;
                        this.CbB_BaudRate.Enabled = true;
                        // Open failed, yet the port is closed and the timers stopped, so the form
                        // ends in the same state as after a normal close.
                        this.SerialPort1.Close();
                        this.Timer_Draw.Stop();
                        this.Time2_Thread1.Stop();
                        this.DeviceConnected = false;
                        this.label1.BackColor = Color.White;
                        this.label2.BackColor = Color.White;

                        return;
                    }

                    if (this.LanguageChinese)
                    {
                        this.toolTip1.SetToolTip(this.BT_OpenUart, "关闭串口");
                    }
                    else
                    {
                        this.toolTip1.SetToolTip(this.BT_OpenUart, "Close the serial port");
                    }

                    // The drawing timer starts only after Open has succeeded.
                    this.BT_OpenUart.BackgroundImage = this.imageList1.Images[1];
                    this.CbB_Uart_Port.Enabled = false;
                    this.CbB_BaudRate.Enabled = false;
                    this.Timer_Draw.Interval = 2;
                    this.Timer_Draw.Start();
                    this.label1.BackColor = Color.Green;
                    this.label2.BackColor = Color.Green;
                }
                else if (this.CbB_Uart_Port.Text == string.Empty)
                {
                    this.CbB_Uart_Port.Focus();
                    if (this.LanguageChinese)
                    {
                        MessageBox.Show("请选择串口号！！！", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        MessageBox.Show("Please select COM!!!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    this.CbB_BaudRate.Focus();
                    if (this.LanguageChinese)
                    {
                        MessageBox.Show("请选择波特率！！！", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        MessageBox.Show("Please select baud rate.!!!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            else
            {
                this.label1.BackColor = Color.White;
                this.label2.BackColor = Color.White;
                if (this.LanguageChinese)
                {
                    this.toolTip1.SetToolTip(this.BT_OpenUart, "打开串口");
                    this.Lab_State.Text = "未连接";
                }
                else
                {
                    this.toolTip1.SetToolTip(this.BT_OpenUart, "Open the serial port");
                    this.Lab_State.BackColor = Color.Orange;
                    this.Lab_State.Text = "unconnected";
                }

                if (this.Draw_Flag)
                {
                    // 绘图测试时 退出.
                    this.BT_Draw_Click(sender, e);
                }

                if (this.TestFlag)
                {
                    // 自动测试时 退出.
                    this.BT_Test_Click(sender, e);
                }

                this.BT_OpenUart.BackgroundImage = this.imageList1.Images[0];
                this.CbB_Uart_Port.Enabled = true;
                this.CbB_BaudRate.Enabled = true;
                this.SerialPort1.Close();
                this.Timer_Draw.Stop();
                this.Time2_Thread1.Stop();
                this.DeviceConnected = false;
            }
        }
        #endregion

        #region TabControl
        private void TabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.TabControl1.SelectedIndex)
            {
                case 0:
                    break;

                case 1:
                    // Opening this tab rebuilds every series, so points drawn earlier are
                    // discarded. Two unnamed placeholders are added so indices 0 and 1 exist and
                    // can be replaced below.
                    this.chart1.Series.Clear();
                    this.chart1.Series.Add(string.Empty);
                    this.chart1.Series.Add(string.Empty);
                    this.chart1.Series[0] = new Series
                    {
                        Name = "RealData",
                        ChartType = SeriesChartType.Line,
                        Color = Color.Blue,
                        IsVisibleInLegend = false,
                        BorderWidth = 2
                    };
                    this.Lab_Waveform_Colour.BackColor = this.chart1.Series[0].Color;

                    this.chart1.Series[1] = new Series
                    {
                        Name = "BaseData",
                        ChartType = SeriesChartType.Line,
                        BorderDashStyle = ChartDashStyle.Solid,
                        Color = Color.Red,
                        IsVisibleInLegend = false,
                        BorderWidth = 2
                    };

                    // 副Y坐标
                    Series series = new Series("Sen")
                    {
                        ChartType = SeriesChartType.Line,
                        YAxisType = AxisType.Secondary,
                        Color = Color.Red,
                        BorderWidth = 2,
                        IsVisibleInLegend = false
                    };
                    // "Sen" sits at index 2 and plots against the secondary Y axis.
                    this.chart1.Series.Add(series);

                    this.chart1.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.Silver;
                    this.chart1.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.Silver;

                    this.chart1.ChartAreas[0].AxisY.Minimum = 00;
                    this.chart1.ChartAreas[0].AxisY.Maximum = 100;
                    // The Y axis runs 0 to 100 with a label every 100 / 10 = 10 units.
                    this.chart1.ChartAreas[0].AxisY.Interval = this.chart1.ChartAreas[0].AxisY.Maximum / 10;
                    this.chart1.ChartAreas[0].AxisX.Minimum = 0;
                    this.chart1.ChartAreas[0].AxisX.Maximum = 10;
                    this.chart1.ChartAreas[0].AxisX.Interval = 10;

                    // 设置X坐标刻度显示
                    this.chart1.ChartAreas["ChartArea1"].AxisX.ScaleView.Size = 200;
                    this.chart1.ChartAreas[0].AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Solid;
                    this.chart1.ChartAreas[0].AxisX.MajorTickMark.Interval = 10;
                    this.chart1.ChartAreas[0].AxisY.MajorTickMark.Interval = 10;
                    this.chart1.ChartAreas[0].AxisX.MajorGrid.Interval = 10;
                    this.chart1.ChartAreas[0].AxisY.MajorGrid.Interval = 10;

                    // 次要网格线与网格线类似
                    this.chart1.ChartAreas[0].AxisX.MinorGrid.LineColor = Color.Silver;
                    this.chart1.ChartAreas[0].AxisY.MinorGrid.LineColor = Color.Silver;
                    this.chart1.ChartAreas[0].AxisX.MinorGrid.LineDashStyle = ChartDashStyle.DashDot;
                    this.chart1.ChartAreas[0].AxisY.MinorGrid.LineDashStyle = ChartDashStyle.DashDot;
                    this.chart1.ChartAreas[0].AxisX.MinorTickMark.Interval = 5;
                    this.chart1.ChartAreas[0].AxisY.MinorTickMark.Interval = 5;
                    this.chart1.ChartAreas[0].AxisX.MinorGrid.Interval = 5;
                    this.chart1.ChartAreas[0].AxisY.MinorGrid.Interval = 5;

                    // 次要刻度线与次要网格线显示
                    this.chart1.ChartAreas[0].AxisX.MinorTickMark.LineDashStyle = ChartDashStyle.Dash;
                    this.chart1.ChartAreas[0].AxisY.MinorTickMark.LineDashStyle = ChartDashStyle.Dash;
                    this.chart1.ChartAreas[0].AxisX.MinorTickMark.Enabled = true;
                    this.chart1.ChartAreas[0].AxisY.MinorTickMark.Enabled = true;
                    this.chart1.ChartAreas[0].AxisY.MinorGrid.Enabled = true;
                    this.chart1.ChartAreas[0].AxisX.MinorGrid.Enabled = true;
                    this.chart1.ChartAreas[0].AxisY.InterlacedColor = Color.Cyan;

                    if (this.DisplayValue.Checked)
                    {
                        this.chart1.Series[0].IsValueShownAsLabel = true;
                    }
                    else
                    {
                        this.chart1.Series[0].IsValueShownAsLabel = false;
                    }

                    // Each series starts with one point at (0, 0).
                    this.chart1.Series[0].Points.AddXY(0, 0);
                    this.chart1.Series[1].Points.AddXY(0, 0);

                    // The wave value labels show only for the chip name "PMS160B".
                    if (this.ChipName.Text == "PMS160B")
                    {
                        this.label19.Visible = true;
                        this.label_WaveDatDis.Visible = true;
                    }
                    else
                    {
                        this.label19.Visible = false;
                        this.label_WaveDatDis.Visible = false;
                    }

                    break;

                case 2:
                    this.dataView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                    break;
            }
        }
        #endregion

        #region TabControl画图
        /// <summary>
        /// TabControl1界面绘制
        /// </summary>
        /// <param name="sender">
        /// 发送者.
        /// </param>
        /// <param name="e">
        /// 绘图参数.
        /// </param>
        private void TabControl1_DrawItem(object sender, DrawItemEventArgs e)
        {
            StringFormat format = new StringFormat()
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            };
            for (int i = 0; i < this.TabControl1.TabPages.Count; i++)
            {
                Rectangle tabRect = this.TabControl1.GetTabRect(i);
                // Tabs beyond the end of pageTxt are not painted by this handler.
                if (i < this.pageTxt.Length)
                {
                    // The selected tab gets a darker fill and bold white text in angle brackets;
                    // the others get a light fill and plain black text.
                    if (this.TabControl1.SelectedIndex == i)
                    {
                        e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(200, 235, 142, 85)), tabRect);
                        e.Graphics.DrawString("<" + this.pageTxt[i] + ">", new Font("微软雅黑", 9, FontStyle.Bold), new SolidBrush(Color.FromArgb(255, 255, 255)), tabRect, format);
                    }
                    else
                    {
                        e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(200, 250, 235, 215)), tabRect);
                        e.Graphics.DrawString(this.pageTxt[i], new Font("微软雅黑", 9), new SolidBrush(Color.FromArgb(0, 0, 0)), tabRect, format);
                    }
                }
            }
        }
        #endregion

        #region Test
        private void CB_Auto_Test_CheckedChanged(object sender, EventArgs e)
        {
            if (this.CB_Auto_Test.Checked == true)
            {
                // Test_Mode is set before the other boxes are cleared. Their handlers then see a
                // mode that is not theirs and leave it alone. Setting it afterwards would let the
                // handler of the previously active box set None and re-check Auto.
                this.Test_Mode = Mode.All;
                this.CB_CLK_Test.Checked = false;
                this.CB_Voltage_Test.Checked = false;
                this.CB_Discharge_Test.Checked = false;
            }
            else
            {
                // Only unchecking Auto by hand leaves the mode at None. When another box caused
                // the uncheck, Test_Mode already holds that box's mode.
                if (this.Test_Mode == Mode.All)
                {
                    this.Test_Mode = Mode.None;
                }
            }
        }
        private void CB_CLK_Test_CheckedChanged(object sender, EventArgs e)
        {
            if (this.CB_CLK_Test.Checked == true)
            {
                this.Test_Mode = Mode.Clk;
                this.CB_Auto_Test.Checked = false;
                this.CB_Voltage_Test.Checked = false;
                this.CB_Discharge_Test.Checked = false;
            }
            else
            {
                // Clearing the active single test falls back to the full test: Auto is checked and
                // its handler sets Mode.All. Clearing a box whose mode is not active changes
                // nothing.
                if (this.Test_Mode == Mode.Clk)
                {
                    this.Test_Mode = Mode.None;
                    this.CB_Auto_Test.Checked = true;
                }
            }
        }
        private void CB_Voltage_Test_CheckedChanged(object sender, EventArgs e)
        {
            if (this.CB_Voltage_Test.Checked == true)
            {
                this.Test_Mode = Mode.Vref;
                this.CB_Auto_Test.Checked = false;
                this.CB_CLK_Test.Checked = false;
                this.CB_Discharge_Test.Checked = false;
            }
            else
            {
                if (this.Test_Mode == Mode.Vref)
                {
                    this.Test_Mode = Mode.None;
                    this.CB_Auto_Test.Checked = true;
                }
            }
        }
        private void CB_Discharge_Test_CheckedChanged(object sender, EventArgs e)
        {
            if (this.CB_Discharge_Test.Checked == true)
            {
                this.Test_Mode = Mode.Discharge;
                this.CB_Auto_Test.Checked = false;
                this.CB_CLK_Test.Checked = false;
                this.CB_Voltage_Test.Checked = false;
            }
            else
            {
                if (this.Test_Mode == Mode.Discharge)
                {
                    this.Test_Mode = Mode.None;
                    this.CB_Auto_Test.Checked = true;
                }
            }
        }
        #endregion

        #region 接收硬件数据
        /// <summary>
        /// 接收数据.
        /// </summary>
        /// <param name="sender">
        /// 发送者.
        /// </param>
        /// <param name="e">
        /// 串口参数.
        /// </param>
        private void SerialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // DataReceived is raised on a secondary thread, not the UI thread. This drains every
            // waiting byte into Receive_Data and parses it there, touching no controls.
            lock (this.rxLock)
            {
                while (this.SerialPort1.BytesToRead > 0)
                {
                    int readData = this.SerialPort1.ReadByte();
                    this.Receive_Data.Add((byte)readData);
                }

                this.HandleReceiveData();
            }
        }
        #endregion

        /// <summary>
        /// 形状变换.
        /// </summary>
        /// <param name="sender">
        /// 发送者.
        /// </param>
        /// <param name="e">
        /// 事件参数.
        /// </param>
        private void MainForm_Resize(object sender, EventArgs e)
        {
            // Form_Max_Flag flips on every Resize event, whatever the new size.
            this.dataView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            if (this.Form_Max_Flag == true)
            {
                this.Form_Max_Flag = false;
            }
            else
            {
                this.Form_Max_Flag = true;
            }
        }

        /// <summary>
        /// Uart错.
        /// </summary>
        /// <param name="sender">
        /// 发送者.
        /// </param>
        /// <param name="e">
        /// 串口参数.
        /// </param>
        private void SerialPort1_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            MessageBox.Show("数据出错", "Err", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Pin脚出错.
        /// </summary>
        /// <param name="sender">
        /// 发送者.
        /// </param>
        /// <param name="e">
        /// 串口参数.
        /// </param>
        private void SerialPort1_PinChanged(object sender, SerialPinChangedEventArgs e)
        {
            MessageBox.Show("数据出错", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 处理接收到的数据
        /// </summary>
        private void HandleReceiveData()
        {
            // While ReadOK is set nothing is parsed, and new bytes only collect in Receive_Data.
            // The finished frame stays in RxDat_List until ReadOK and the list are cleared, as
            // BT_Connect_Click and BT_Test_Click do.
            if (!this.ReadOK)
            {
                while (this.Receive_Data.Count > 0)
                {
                    if (this.RxDat_List.Count == 0)
                    {
                        // Bytes before a 0xA5 sync byte are discarded one at a time; only a 0xA5
                        // may start RxDat_List.
                        if (this.Receive_Data[0] != 0xA5)
                        {
                            this.Receive_Data.RemoveAt(0);
                            continue;
                        }
                    }

                    this.RxDat_List.Add(this.Receive_Data[0]);
                    this.Receive_Data.RemoveAt(0);
                    // A frame is 0xA5, a count byte n, then more bytes until the total reaches
                    // 2n+3. The last byte must equal the low eight bits of the sum of the two
                    // bytes before it. For n = 1 that is five bytes, e.g. A5 01 10 F5 05, since
                    // 0x10 + 0xF5 = 0x105 and 0x105 & 0xFF = 0x05.
                    if (this.RxDat_List.Count > 2 && this.RxDat_List.Count == ((this.RxDat_List[1] * 2) + 3))
                    {
                        if (this.RxDat_List[this.RxDat_List.Count - 1] == ((this.RxDat_List[this.RxDat_List.Count - 2] + this.RxDat_List[this.RxDat_List.Count - 3]) & 0xFF))
                        {
                            this.ReadOK = true;
                            // Bytes after a complete frame stay in Receive_Data for a later call,
                            // so a second frame arriving in the same read is kept.
                            break;
                        }
                    }
                    else if (this.RxDat_List.Count >= 5)
                    {
                        do
                        {
                            this.RxDat_List.RemoveAt(0);
                        }
                        while (this.RxDat_List.Count > 0 && this.RxDat_List[0] != 0xA5);
                    }
                }
            }
        }

        #region 程控软件与芯片板建立连接
        /// <summary>
        /// 连接测试版
        /// </summary>
        /// <param name="sender">
        /// 发送者.
        /// </param>
        /// <param name="e">
        /// 摁键参数.
        /// </param>
        private void BT_Connect_Click(object sender, EventArgs e)
        {
            if (this.SerialPort1.IsOpen)
            {
                // A running test or drawing is stopped first, since connecting resets the receive
                // state the test uses.
                if (this.TestFlag) this.BT_Test_Click(sender, e);

                if (this.Draw_Flag) this.BT_Draw_Click(sender, e);

                this.Lab_State.BackColor = Color.FromArgb(200, 50, 210, 0);
                if (this.LanguageChinese)
                {
                    this.ChipName.Text = "连接后显示";
                    this.Lab_State.Text = "连接中.";
                }
                else
                {
                    this.ChipName.Text = null;
                    this.Lab_State.Text = "Connecting.";
                }

                // Refresh paints this state at once, before the colours below are set.
                this.Lab_State.Refresh();

                // The parser state is reset before the request goes out, so the reply is parsed
                // from an empty RxDat_List and OverTime10ms counts from this request.
                this.DeviceConnected = false;
                this.Lab_State.BackColor = Color.LightGreen;
                this.Lab_State.ForeColor = Color.White;
                lock (this.rxLock)
                {
                    this.ReadOK = false;
                    this.RxDat_List.Clear();
                }

                this.OverTime10ms = 0;

                // The connect request is the two bytes 0xAA 0xA1.
                this.TxDat_Array[0] = 0xAA;
                this.TxDat_Array[1] = 0xA1;
                this.SerialPort1.Write(this.TxDat_Array, 0, 2);

                this.Timer_Connect.Interval = 10;
                this.Timer_Connect.Start();
                // The button stays disabled so no second request can be sent while this one is
                // pending.
                this.BT_Connect.Enabled = false;
            }
            else
            {
                if (this.LanguageChinese)
                {
                    MessageBox.Show("串口未打开！！请先打开串口！！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show("Serial port is not opened!! Please open the serial port first!!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // 串口未打开闪烁串口按钮
                this.BT_OpenUart.BackColor = Color.DarkOrange;
                this.BT_OpenUart.BackgroundImage = this.imageList1.Images[2];
                this.BT_OpenUart.BackgroundImageLayout = ImageLayout.Zoom;
                this.BT_OpenUart.Refresh();
                Thread.Sleep(500);
                this.BT_OpenUart.BackColor = Color.FloralWhite;
                this.BT_OpenUart.BackgroundImage = this.imageList1.Images[0];
                this.BT_OpenUart.BackgroundImageLayout = ImageLayout.Center;
                this.BT_OpenUart.Refresh();
                Thread.Sleep(500);
                this.BT_OpenUart.BackColor = Color.DarkOrange;
                this.BT_OpenUart.BackgroundImage = this.imageList1.Images[2];
                this.BT_OpenUart.BackgroundImageLayout = ImageLayout.Zoom;
                this.BT_OpenUart.Refresh();
                Thread.Sleep(500);
                this.BT_OpenUart.BackColor = Color.FloralWhite;
                this.BT_OpenUart.BackgroundImage = this.imageList1.Images[0];
                this.BT_OpenUart.BackgroundImageLayout = ImageLayout.Center;
                this.BT_OpenUart.Refresh();
            }
        }

        /// <summary>
        /// 开始/结束自动化测试.
        /// </summary>
        /// <param name="sender">
        /// 发送者.
        /// </param>
        /// <param name="e">
        /// 摁键参数.
        /// </param>
        private void BT_Test_Click(object sender, EventArgs e)
        {
            // Start or stop is chosen by the button text, so the text must match the language
            // exactly. "开始测试" or "Start test" starts a run; any other text ends it.
            if (this.LanguageChinese)
            {
                if (this.BT_Test.Text == "开始测试")
                {
                    if (this.DeviceConnected)
                    {
                        this.BT_Test.Text = "结束测试";
                        this.BT_Test.BackColor = Color.DarkOrange;
                        this.TestFlag = true;
                    }
                    else
                    {
                        // The button's own image is saved first and put back between flashes; the
                        // blink blocks the form for about 1.5 seconds.
                        var img = this.BT_Connect.BackgroundImage;
                        MessageBox.Show("请先连接测试版!!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.BT_Connect.BackColor = Color.DarkOrange;
                        this.BT_Connect.BackgroundImageLayout = ImageLayout.Zoom;
                        this.BT_Connect.BackgroundImage = this.imageList1.Images[2];
                        this.BT_Connect.Refresh();
                        Thread.Sleep(500);
                        this.BT_Connect.BackColor = Color.FloralWhite;
                        this.BT_Connect.BackgroundImage = img;
                        this.BT_Connect.BackgroundImageLayout = ImageLayout.Center;
                        this.BT_Connect.Refresh();
                        Thread.Sleep(500);
                        this.BT_Connect.BackColor = Color.DarkOrange;
                        this.BT_Connect.BackgroundImage = this.imageList1.Images[2];
                        this.BT_Connect.BackgroundImageLayout = ImageLayout.Zoom;
                        this.BT_Connect.Refresh();
                        Thread.Sleep(500);
                        this.BT_Connect.BackColor = Color.FloralWhite;
                        this.BT_Connect.BackgroundImage = img;
                        this.BT_Connect.BackgroundImageLayout = ImageLayout.Center;
                        this.BT_Connect.Refresh();
                    }
                }
                else
                {
                    this.BT_Test.Text = "开始测试";
                    this.BT_Test.BackColor = Color.PaleTurquoise;
                    this.TestFlag = false;
                }
            }
            else
            {
                if (this.BT_Test.Text == "Start test")
                {
                    if (this.DeviceConnected)
                    {
                        this.BT_Test.Text = "End test";
                        this.BT_Test.BackColor = Color.DarkOrange;
                        this.TestFlag = true;

                        // Only the English path clears Draw_Flag and resets the draw buttons here.
                        // In the Chinese path drawing is stopped by the BT_Draw_Click call below.
                        this.Draw_Flag = false;
                        this.Timer_Test.Enabled = false;
                        this.BT_Draw.Text = "Start";
                        this.BT_Draw2.Text = "Start";
                    }
                    else
                    {
                        var img = this.BT_Connect.BackgroundImage;
                        MessageBox.Show("Please connect the device first!!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.BT_Connect.BackColor = Color.DarkOrange;
                        this.BT_Connect.BackgroundImageLayout = ImageLayout.Zoom;
                        this.BT_Connect.BackgroundImage = this.imageList1.Images[2];
                        this.BT_Connect.Refresh();
                        Thread.Sleep(500);
                        this.BT_Connect.BackColor = Color.FloralWhite;
                        this.BT_Connect.BackgroundImage = img;
                        this.BT_Connect.BackgroundImageLayout = ImageLayout.Center;
                        this.BT_Connect.Refresh();
                        Thread.Sleep(500);
                        this.BT_Connect.BackColor = Color.DarkOrange;
                        this.BT_Connect.BackgroundImage = this.imageList1.Images[2];
                        this.BT_Connect.BackgroundImageLayout = ImageLayout.Zoom;
                        this.BT_Connect.Refresh();
                        Thread.Sleep(500);
                        this.BT_Connect.BackColor = Color.FloralWhite;
                        this.BT_Connect.BackgroundImage = img;
                        this.BT_Connect.BackgroundImageLayout = ImageLayout.Center;
                        this.BT_Connect.Refresh();
                    }
                }
                else
                {
                    this.BT_Test.Text = "Start test";
                    this.BT_Test.BackColor = Color.PaleTurquoise;
                    this.TestFlag = false;
                }
            }

            if (this.TestFlag)
            {
                // 开启测试
                if (this.Draw_Flag) this.BT_Draw_Click(sender, e);

                // Counters, buffers and the parser are cleared so the run starts at its first step
                // with no bytes left from before.
                this.Test_Icnt = 0;
                lock (this.rxLock)
                {
                    this.Receive_Data.Clear();
                    this.RxDat_List.Clear();
                    this.ReadOK = false;
                }

                this.ParaDisable();

                this.Timer_Test.Interval = 1;
                this.Timer_Test.Enabled = true;

                if (this.LanguageChinese)
                {
                    this.LED.Text = "测试中";
                }
                else
                {
                    this.LED.Text = "Testing";
                }
            }
            else
            {
                this.LED_ON = false;
                if (this.LanguageChinese)
                {
                    this.LED.Text = string.Empty;
                }
                else
                {
                    this.LED.Text = string.Empty;
                }

                // A finished run keeps its full bar; only an interrupted run is reset to zero.
                if (this.progressBar1.Value != this.progressBar1.Maximum)
                {
                    this.progressBar1.Value = 0;
                    this.label_Progress.Text = "00.0%";
                }

                this.ParaEnable();
                this.Timer_Test.Enabled = false;
                lock (this.rxLock)
                {
                    this.Receive_Data.Clear();
                    this.RxDat_List.Clear();
                    this.ReadOK = false;
                }
                // testStep returns to 0 so the next start begins at the first step.
                this.testStep = 0;
            }
        }
        #endregion

        #region COM口赋值
        /// <summary>
        /// 选择具体的COM 串口.
        /// </summary>
        /// <param name="sender">
        /// 发送者.
        /// </param>
        /// <param name="e">
        /// 事件参数.
        /// </param>
        private void CbB_Uart_Port_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.toolTip1.SetToolTip(this.CbB_Uart_Port, this.CbB_Uart_Port.Text);
        }
        #endregion

        #region 系统调试
        /// <summary>
        /// 数据来源模式选择，用于选择程序测试是对芯片测试和对文件测试.
        /// </summary>
        /// <param name="sender">
        /// 发送者.
        /// </param>
        /// <param name="e">
        /// 事件参数.
        /// </param>
        private void SystemMode_CheckedChanged(object sender, EventArgs e)
        {
            // 检验是否被选中
            if (this.SystemMode.Checked == true)
            {
                this.DataSourceMode = true;

                // The two boxes are kept opposite. Setting the other box fires its handler once,
                // and that handler sets this box to the value it already has. No further event
                // follows, so the exchange ends there.
                this.HeadMode.Checked = false;

                // 如果已连接芯片，则重新添加
                if (this.DeviceConnected == true)
                {
                    this.ItemsAdd();
                }
            }
            else
            {
                this.DataSourceMode = false;

                this.HeadMode.Checked = true;
            }
        }
        #endregion

        #region 手动测量
        /// <summary>
        /// 头检验和系统校验互锁.
        /// </summary>
        /// <param name="sender">
        /// 发送者.
        /// </param>
        /// <param name="e">
        /// 事件参数.
        /// </param>
        private void HeadMode_CheckedChanged(object sender, EventArgs e)
        {
            if (this.HeadMode.Checked == true)
            {
                this.DataSourceMode = false;
                this.SystemMode.Checked = false;

                // 无读头文件加载时，打开窗口修改.
                if (this.HeadChipID == 0)
                {
                    this.BT_LoadHead_Click(sender, e);
                }
                else if (this.lab_Path.Text != null && this.lab_Path.Text != string.Empty)
                {
                    // 若存在，则添加文件路径并重添加Item
                    this.ReadHeadFile(this.lab_Path.Text);
                }
            }
            else
            {
                this.DataSourceMode = true;
                this.SystemMode.Checked = true;
            }
        }
        #endregion
        #endregion
#endif
    }
}
