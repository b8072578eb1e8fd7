/*
 * Serial-link and test-control event handlers for the main form. Available ports are listed with a
 * short device label, SerialPort1 is opened at 8N1 with the chosen baud rate, and BT_Connect_Click
 * sends a two-byte command and starts Timer_Connect. Incoming bytes arrive on the serial worker
 * thread, are appended to Receive_Data and framed by HandleReceiveData into RxDat_List until
 * ReadOK is set; UI handlers reset these three under rxLock before a new exchange. Closing the
 * port first stops drawing and testing through BT_Draw_Click and BT_Test_Click, and the test-mode
 * and data-source check boxes keep each other exclusive through their own CheckedChanged handlers.
 */
namespace Smart_Touch_2023_H1
{
    using System; 
    using System.Drawing;
	using System.Security.Policy;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;
	using System.IO.Ports;
	using System.Management;
	using ClosedXML.Excel;
	using System.Threading;

	public partial class MainForm : Form
	{
		
		/// <summary>
		/// Taken both by SerialPort1_DataReceived on the serial worker thread and by the UI
		/// handlers that reset Receive_Data, RxDat_List and ReadOK, so a reset never interleaves
		/// with a frame being built; new code touching those three should take it as well.
		/// </summary>
		private readonly object rxLock = new object();

	private void TimerNew_Tick(object sender, EventArgs e)
		{
			// The timer is stopped while HandleNews runs and started again afterwards, so the next
			// interval is measured from the end of HandleNews rather than from the previous tick.
			TimerNew.Stop();
			HandleNews();
			time_400ms++;
			if (time_400ms >= 10)
			{
			}
			TimerNew.Start();  
		}

		private void CbB_Uart_Port_MouseClick(object sender, MouseEventArgs e)
		{
			// The current selection is saved because Items.Clear below can reset the box's text;
			// it is written back at the end, also when no port is found.
			string pBefore = CbB_Uart_Port.Text;

			string[] sCOMPort = SerialProtFindHelper.GetSerialPort();
			if (sCOMPort == null || sCOMPort.Length == 0)
			{
				if (LanguageChinese == true)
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
				// The list is rebuilt on every click, so adapters that have been unplugged drop
				// out.
				CbB_Uart_Port.Items.Clear();
				for (int i = 0; i < sCOMPort.Length; i++)
				{
					string[] p = sCOMPort[i].Split(' ');        // 中间的字符串是不确定的，把最前面的和最后面的分开来存储
					string p1 = null;

					// Example: "Silicon Labs Dual CP2105 USB to UART Bridge: Enhanced COM Port
					// (COM5)" splits into twelve words; this loop joins only the first three into
					// "Silicon Labs Dual", and the bracket step below turns that into
					// "COM5(Silicon Labs Dual)".
					for (int j = 0; j < p.Length - 1; j++)         // 对“Silicon Labs Dual CP2105 USB to UART Bridge: Enhanced COM Port (COM5)”中间部分给连接起来 
					{
						p1 += p[j];
						// Stops after the third word (j == 2); the space check avoids a trailing
						// blank for short names, e.g. "Foo Bar (COM3)" gives "Foo Bar".
						if (j >= 2) break;
						if (j < p.Length - 2) p1 += " ";
					}
					// LastIndexOf picks the final bracket pair, so the port name comes from the
					// trailing "(COMn)"; an entry with no spaces leaves p1 null before this step,
					// giving "COM5()".
					int L_brackets = sCOMPort[i].LastIndexOf('(');
					int R_brackets = sCOMPort[i].LastIndexOf(')');
					if (L_brackets != -1 && R_brackets != -1)
					{
						p1 = sCOMPort[i].Substring(L_brackets + 1, R_brackets - L_brackets - 1) + "(" + p1 + ")";
					}
					
					CbB_Uart_Port.Items.Add(p1);                    // p1是从中间截取的“Silicon Labs Dual CP2105 USB to UART Bridge”
				}
			}
			
			CbB_Uart_Port.Text = pBefore;
		}

		private void BT_OpenUart_Click(object sender, EventArgs e)
		{
			// One button does both jobs: it opens a closed port and closes an open one.
			if (SerialPort1.IsOpen == false)
			{
				if (CbB_Uart_Port.Text != "" && CbB_BaudRate.Text != "")            // 选择串口和波特率不为空
				{
					// Reverses the label built in the port list: "COM5(Silicon Labs Dual)" → first
					// five characters "COM5(" → Trim → "(" removed → "COM5"; "COM12(...)" yields
					// "COM12" directly.
					SerialPort1.PortName = CbB_Uart_Port.Text.Substring(0, 5).Trim().Replace("(", string.Empty);      // 取前5个字符作为串口号
					SerialPort1.BaudRate = int.Parse(CbB_BaudRate.Text);            // 串口波特率
					SerialPort1.DataBits = 8;                                       // 数据位 8 bit
					SerialPort1.Parity = Parity.None;                               // 无奇偶校验
					SerialPort1.StopBits = StopBits.One;                            // 1位停止位
					SerialPort1.ReadBufferSize = 20;                                // 读取缓冲区大小为20
					SerialPort1.WriteBufferSize = 20;                               // 写入缓冲区大小为20
					try
					{
						// Open throws if the port is missing or held by another program; the catch
						// returns the whole form to its disconnected state.
						SerialPort1.Open();
					}
					catch (Exception p)
					{
						MessageBox.Show(p.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						if (LanguageChinese == true)
						{
							toolTip1.SetToolTip(BT_OpenUart, "打开串口");
							Lab_State.Text = "未连接";
						}
						else
						{
							toolTip1.SetToolTip(BT_OpenUart, "Open the serial port");
							Lab_State.BackColor = Color.Orange;
							Lab_State.Text = "unconnected";
						}

						// BT_Test_Click toggles on its caption, so it is called only while
						// TestFlag is set; BT_Draw_Click is guarded the same way by Draw_Flag.
						if (Draw_Flag) BT_Draw_Click(sender, e);        // 关闭串口，相关联的测试停止
						if (TestFlag) BT_Test_Click(sender, e);

						BT_OpenUart.BackgroundImage = imageList1.Images[0];
						CbB_Uart_Port.Enabled = true;
						CbB_BaudRate.Enabled = true;
						SerialPort1.Close();                            // 出现错误的时候关闭串口
						Timer_Draw.Stop();
						Time2_Thread1.Stop();
						DeviceConnected = false;
						label1.BackColor = Color.White;
						label2.BackColor = Color.White;
						return;
					}

					if (LanguageChinese == true)
					{
						toolTip1.SetToolTip(BT_OpenUart, "关闭串口");
					}
					else
					{
						toolTip1.SetToolTip(BT_OpenUart, "Close the serial port");
					}
					// Image 1 of imageList1 marks the open state and image 0 the closed state, as
					// both close paths set back.
					BT_OpenUart.BackgroundImage = imageList1.Images[1];
					CbB_Uart_Port.Enabled = false;          // 关闭使能
					CbB_BaudRate.Enabled = false;
					// Timer_Draw runs only after a successful open; both close paths stop it
					// together with Time2_Thread1.
					Timer_Draw.Interval = 2;                // 时间间隔2ms
					Timer_Draw.Start();                     // 计时器开始
					label1.BackColor = Color.Green;
					label2.BackColor = Color.Green;
				}
				else if (CbB_Uart_Port.Text == "") 
				{
					CbB_Uart_Port.Focus();
					if (LanguageChinese == true)
						MessageBox.Show("请选择串口号！！！", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					else
						MessageBox.Show("Please select COM!!!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);			
				}			
				else 
				{
					CbB_BaudRate.Focus();
					if (LanguageChinese == true)
						MessageBox.Show("请选择波特率！！！", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					else
						MessageBox.Show("Please select baud rate.!!!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			else                                        // 串口已经打开
			{
				// Closing follows the same steps as the failed-open path: status labels reset,
				// drawing and testing stopped, port closed, timers stopped and DeviceConnected
				// cleared.
				label1.BackColor = Color.White;
				label2.BackColor = Color.White;
				if (LanguageChinese == true)
				{
					toolTip1.SetToolTip(BT_OpenUart, "打开串口");
					Lab_State.Text = "未连接";
				}
				else
				{
					toolTip1.SetToolTip(BT_OpenUart, "Open the serial port");
					Lab_State.BackColor = Color.Orange;
					Lab_State.Text = "unconnected";					
				}
				if (Draw_Flag) BT_Draw_Click(sender, e);
				if (TestFlag) BT_Test_Click(sender, e);

				BT_OpenUart.BackgroundImage = imageList1.Images[0];
				CbB_Uart_Port.Enabled = true;
				CbB_BaudRate.Enabled = true;
				SerialPort1.Close();
				Timer_Draw.Stop();
				Time2_Thread1.Stop();    
				DeviceConnected = false;
			}
		}

		private void TabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			switch (TabControl1.SelectedIndex)
			{
				case 0:
					break;
				case 1:
					// The chart is rebuilt on every visit to tab 1, so earlier points are
					// discarded. Two empty series are added and then replaced by index, making
					// Series[0] "RealData" (blue) and Series[1] "BaseData" (red); "Sen" is
					// appended as Series[2] on the secondary Y axis.
					chart1.Series.Clear();
					chart1.Series.Add("");
					chart1.Series.Add("");
					chart1.Series[0] = new System.Windows.Forms.DataVisualization.Charting.Series()
					{
						Name = "RealData",
						ChartType = SeriesChartType.Line,
						Color = Color.Blue,
						IsVisibleInLegend = false,
						BorderWidth = 2,
					};
					Lab_Waveform_Colour.BackColor = chart1.Series[0].Color;
					chart1.Series[1] = new System.Windows.Forms.DataVisualization.Charting.Series()
					{
						Name = "BaseData",
						ChartType = SeriesChartType.Line,
						BorderDashStyle = ChartDashStyle.Solid,
						Color = Color.Red,
						IsVisibleInLegend = false,
						BorderWidth = 2,
					};
					{
						var Sen = new Series("Sen")
						{
							ChartType = SeriesChartType.Line,
							YAxisType = AxisType.Secondary,
							Color = Color.Red,
							BorderWidth = 2,
							IsVisibleInLegend = false
						};
						chart1.Series.Add(Sen);
					}

					chart1.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.Silver;
					chart1.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.Silver;

					chart1.ChartAreas[0].AxisY.Minimum = 0;                                                                 // y 轴坐标最小值为零
					chart1.ChartAreas[0].AxisY.Maximum = 100;																// y 轴坐标最大值为 100
					// 100 / 10 = 10, the same spacing used for the major grid and tick marks
					// below.
					chart1.ChartAreas[0].AxisY.Interval = chart1.ChartAreas[0].AxisY.Maximum / 10;                         // y 轴坐标少刻度线最小间距
					chart1.ChartAreas[0].AxisX.Minimum = 0;                                                                 // x 轴坐标最小值为零
					chart1.ChartAreas[0].AxisX.Maximum = 10;																// x 轴坐标最大值为 10
					chart1.ChartAreas[0].AxisX.Interval = 10;																// x 轴坐标少刻度线最小间距
					// A 200-unit scroll window on X, set after the 0–10 range above.
					chart1.ChartAreas["ChartArea1"].AxisX.ScaleView.Size = 200;
					chart1.ChartAreas[0].AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Solid;                              // x 轴坐标多刻度线线型  实线
					chart1.ChartAreas[0].AxisX.MajorTickMark.Interval = 10;
					chart1.ChartAreas[0].AxisY.MajorTickMark.Interval = 10;
					chart1.ChartAreas[0].AxisX.MajorGrid.Interval = 10;																		// x 轴坐标大刻度线最小间距
					chart1.ChartAreas[0].AxisY.MajorGrid.Interval = 10;                                                                     // y 轴坐标大刻度线最小间距
					chart1.ChartAreas[0].AxisX.MinorGrid.LineColor = Color.Silver;											// x 轴坐标小刻度线颜色
					chart1.ChartAreas[0].AxisY.MinorGrid.LineColor = Color.Silver;											// y 轴坐标小刻度线颜色
					chart1.ChartAreas[0].AxisX.MinorGrid.LineDashStyle = ChartDashStyle.DashDot;                        // x 轴坐标小刻度线线型  点划线
					chart1.ChartAreas[0].AxisY.MinorGrid.LineDashStyle = ChartDashStyle.DashDot;						// y 轴坐标小刻度线线型  点划线
					chart1.ChartAreas[0].AxisX.MinorTickMark.Interval = 5;	                                                            // x 轴坐标小刻度线最小间距
					chart1.ChartAreas[0].AxisY.MinorTickMark.Interval = 5;                                                                            // y 轴坐标小刻度线最小间距
					chart1.ChartAreas[0].AxisX.MinorGrid.Interval = 5;		                                                            // x 轴坐标小刻度线最小间距
					chart1.ChartAreas[0].AxisY.MinorGrid.Interval = 5;		                                                            // y 轴坐标小刻度线最小间距	
					chart1.ChartAreas[0].AxisX.MinorTickMark.LineDashStyle = ChartDashStyle.Dash;                                           // x 轴坐标小刻度线线型  虚线
					chart1.ChartAreas[0].AxisY.MinorTickMark.LineDashStyle = ChartDashStyle.Dash;                                           // y 轴坐标小刻度线线型  虚线
					chart1.ChartAreas[0].AxisX.MinorTickMark.Enabled = true;                                                                // x 轴坐标允许绘制小刻度线
					chart1.ChartAreas[0].AxisY.MinorTickMark.Enabled = true;                                                                // y 轴坐标允许绘制小刻度线
					chart1.ChartAreas[0].AxisY.MinorGrid.Enabled = true;                                                                    // 启用          y 轴小刻度线网格
					chart1.ChartAreas[0].AxisX.MinorGrid.Enabled = true;                                                                    // 启用          x 轴小刻度线网格

					chart1.ChartAreas[0].AxisY.InterlacedColor = Color.Cyan;

					if (DisplayValue.Checked == true)
						chart1.Series[0].IsValueShownAsLabel = true;
					else
						chart1.Series[0].IsValueShownAsLabel = false;
					// Each of the first two series starts with a point at (0, 0); "Sen" starts
					// empty.
					chart1.Series[0].Points.AddXY(0, 0);
					chart1.Series[1].Points.AddXY(0, 0);

					// For "PMS160B" the base line is forced on: BaseData is checked and hidden so
					// it cannot be unchecked, and the two extra labels are shown.
					if (ChipName.Text == "PMS160B")
					{
						label19.Visible = true;
						label_WaveDatDis.Visible = true;
						BaseData.Checked = true;
						BaseData.Visible = false; 
					}
					else
					{
						label19.Visible = false;
						label_WaveDatDis.Visible = false;
						BaseData.Checked = false;
						BaseData.Visible = true;
					}
					break;
				case 2:
					dataView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
					break;
				default:
					break;
			}
		}
 
		private void TabControl1_DrawItem(object sender, DrawItemEventArgs e)
		{
			//为选项卡控件添加文字
			StringFormat sf = new StringFormat()
			{
				Alignment = StringAlignment.Center,
				LineAlignment = StringAlignment.Center
			};
			// Tabs are painted by hand; only tabs with an entry in pageTxt are filled and
			// labelled, later tabs are left unpainted.
			for (int i = 0; i < TabControl1.TabPages.Count; i++)
			{
				Rectangle r = TabControl1.GetTabRect(i);
				if (i < pageTxt.Length)
				{
					// The selected tab gets a semi-transparent orange fill (alpha 200) and white
					// bold text wrapped as "<" + text + ">"; others get a pale fill and black
					// text.
					if (TabControl1.SelectedIndex == i)
					{
						//选中选项卡时，颜色
						e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(200, 235, 142, 85)), r);
						e.Graphics.DrawString("<" + pageTxt[i] + ">", new Font("微软雅黑", 9, FontStyle.Bold), new SolidBrush(Color.FromArgb(255, 255, 255)), r, sf); 
					}
					else
					{
						//未选中选项卡时，颜色
						e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(200, 250, 235, 215)), r);
						e.Graphics.DrawString(pageTxt[i], new Font("微软雅黑", 9,FontStyle.Regular), new SolidBrush(Color.FromArgb(0, 0, 0)), r, sf);
					}
				}
			}
		}

		/// <summary>
		/// The four test-mode boxes behave like radio buttons. Unchecking another box fires its
		/// handler, and unchecked handlers clear Test_Mode only when it still equals their own
		/// mode, so the mode set here survives those nested calls.
		/// </summary>
		private void CB_Auto_Test_CheckedChanged(object sender, EventArgs e)
		{
			if (CB_Auto_Test.Checked == true)
			{
				Test_Mode = Mode.All;
				CB_CLK_Test.Checked = false;
				CB_Voltage_Test.Checked = false;
				CB_Discharge_Test.Checked = false;
			}
			else
			{
				// Unchecking the auto box directly leaves Mode.None with no box checked.
				if (Test_Mode == Mode.All)
				{
					Test_Mode = Mode.None;
				}
			}
		}

		private void CB_CLK_Test_CheckedChanged(object sender, EventArgs e)
		{
			if (CB_CLK_Test.Checked == true)
			{
				Test_Mode = Mode.Clk;
				CB_Auto_Test.Checked = false;
				CB_Voltage_Test.Checked = false;
				CB_Discharge_Test.Checked = false;
			}
			else
			{
				// Test_Mode is cleared before CB_Auto_Test is checked; the nested auto handler
				// then sets Mode.All, so unchecking the clock test ends in Mode.All. Swapping
				// these two lines would leave Mode.None.
				if (Test_Mode == Mode.Clk)
				{
					Test_Mode = Mode.None;
                    CB_Auto_Test.Checked = true;
				}
			}

		}

		private void CB_Voltage_Test_CheckedChanged(object sender, EventArgs e)
		{
			if (CB_Voltage_Test.Checked == true)
			{
				Test_Mode = Mode.Vref;
				CB_Auto_Test.Checked = false;
				CB_CLK_Test.Checked = false;
				CB_Discharge_Test.Checked = false;
			}
			else
			{
				// Same fallback to Mode.All as the clock box.
				if (Test_Mode == Mode.Vref)
				{
					Test_Mode = Mode.None;
					CB_Auto_Test.Checked = true;
				}
			}
		}
		private void CB_Discharge_Test_CheckedChanged(object sender, EventArgs e)
		{
			if (CB_Discharge_Test.Checked)
			{
				Test_Mode = Mode.Discharge;
				CB_Auto_Test.Checked = false;
				CB_CLK_Test.Checked = false;
				CB_Voltage_Test.Checked = false;
			}
			else
			{
				// Same fallback to Mode.All as the clock box.
				if (Test_Mode == Mode.Discharge)
				{
					Test_Mode = Mode.None;
					CB_Auto_Test.Checked = true;
				}
			}
		}

		/// <summary>
		/// Raised on a worker thread; bytes are appended to Receive_Data and parsed immediately under
		/// rxLock, which the UI-thread handlers that clear Receive_Data and RxDat_List also take.
		/// </summary>
		private void SerialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
		{
			lock (rxLock)
			{
				// BytesToRead is checked again on each pass, so bytes that arrive during the loop
				// are drained in the same call before parsing.
				while (SerialPort1.BytesToRead > 0)         // 如果缓冲区有数据
				{
					int p = SerialPort1.ReadByte();         // 读取字节数据 
					Receive_Data.Add((byte)p);              // 强制转换为字节型数据
				}

				//handle receive data
				HandleReceiveData();
			}
		}

		private void MainForm_Resize(object sender, EventArgs e)
		{
			// Fill is set again so grid columns stretch to the new width; Form_Max_Flag flips
			// between true and false on each Resize event.
			dataView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			if (Form_Max_Flag == true)
			{
				Form_Max_Flag = false;
			}
			else
			{
				Form_Max_Flag = true;
			}
		}

		/// <summary>
		/// Like DataReceived, this is raised off the UI thread; each SerialError kind has its own
		/// message, and any other value is shown by name.
		/// </summary>
		private void SerialPort1_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
		{
			SerialPort sp = (SerialPort)sender;
			switch (e.EventType)
			{
				case SerialError.Frame:
					MessageBox.Show("Frame error detected.");
					break;
				case SerialError.RXOver:
					MessageBox.Show("RX buffer overflow.");
					break;
				case SerialError.RXParity:
					MessageBox.Show("RX parity error.");
					break;
				case SerialError.TXFull:
					MessageBox.Show("TX buffer is full.");
					break;
				default:
					MessageBox.Show(string.Format("Unknown error: {0}", e.EventType));
					break;
			}
		}

		private void SerialPort1_PinChanged(object sender, SerialPinChangedEventArgs e)
		{
			
            // Any control-line change reported by the port (CTS, DSR, CD, ring or break) shows
            // this same message.
            MessageBox.Show("数据出错","提示",MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

        }

		/// <summary>
		/// Frame parser, reached from DataReceived with rxLock held. A frame is 0xA5, a count byte
		/// N, then data, N*2 + 3 bytes in all, whose last byte equals the sum of the two bytes
		/// before it, masked to 0xFF. Once a frame passes, ReadOK stays true and the method returns
		/// at once, leaving new bytes in Receive_Data until a UI handler clears ReadOK and
		/// RxDat_List.
		/// </summary>
		private void HandleReceiveData()
		{
			if (ReadOK)
				return;

			//1. 取出到收到的数据
			while (Receive_Data.Count > 0)
			{
				//RxDat_List是处理Receive_Data的 
				if (RxDat_List.Count == 0)               // C#初始化赋值了，不知道其对应的集合是否为零
				{
					// Until a frame has started, every byte other than the 0xA5 start byte is
					// dropped.
					if (Receive_Data[0] != 0xA5)
					{
						Receive_Data.RemoveAt(0); 
						continue;
					}
				}
				RxDat_List.Add(Receive_Data[0]);                // 取出最早的数据
				Receive_Data.RemoveAt(0);                       // 移除已经取出的数据

				//2. 检查头部， 2个字节
			//2.1 检查包是否收集够了长度， 通常是第2个字节指定包的长度
				if ((RxDat_List.Count > 2) &&
					(RxDat_List.Count == (int)(RxDat_List[1] * 2 + 3)))
				{
					//包收够了
					//2.2 检查包的校验
					if (RxDat_List[RxDat_List.Count - 1] == ((RxDat_List[RxDat_List.Count - 2] + RxDat_List[RxDat_List.Count - 3]) & 0xFF))
					{
						// Example: A5 01 12 34 46 has N = 1, so it is complete at 1*2 + 3 = 5
						// bytes, and 0x12 + 0x34 = 0x46 matches the last byte; RxDat_List then
						// holds the whole frame. A checksum failure at exact length drops nothing
						// here, and the next byte pushes the count past the length into the branch
						// below.
						ReadOK = true;
						break;                  // 结束收数据
					}
				}
				else
				{

					// Resynchronisation: with five or more bytes held and no complete frame, the
					// leading 0xA5 and every byte before the next 0xA5 are removed, so a corrupt
					// frame cannot stall parsing.
					if (RxDat_List.Count >= 5)
					{
						do
						{
							RxDat_List.RemoveAt(0);
						} while ((RxDat_List.Count > 0) && (RxDat_List[0] != 0xA5));
					}

				}
			}
		}

		private void BT_Connect_Click(object sender, EventArgs e)
		{
			// Only an open port can connect; otherwise the open button flashes to point the user
			// to it.
			if (SerialPort1.IsOpen)
			{
				if (TestFlag) BT_Test_Click(sender, e);
				if (Draw_Flag) BT_Draw_Click(sender, e);

				Lab_State.BackColor = Color.FromArgb(200, 50, 210, 0);
				if (LanguageChinese == true)
				{
					ChipName.Text = "连接后显示";
					Lab_State.Text = "连接中.";
				}
				else
				{
					ChipName.Text = "";
					Lab_State.Text = "Connecting.";
				}
				// Refresh paints the label with the colour and text set above right away, before
				// the colours are changed again below.
				Lab_State.Refresh();
				DeviceConnected = false;

				Lab_State.BackColor = Color.LightGreen;
				Lab_State.ForeColor = Color.White;
				// Parser state is reset under rxLock so the reply to the command below is framed
				// from an empty RxDat_List; Receive_Data is not cleared, so bytes already queued
				// are parsed first.
				lock (rxLock) { ReadOK = false; RxDat_List.Clear(); }
				OverTime10ms = 0;
				TxDat_Array[0] = 0xAA;
				TxDat_Array[1] = 0xA1;
				// The command is the first two bytes of TxDat_Array; BT_Connect is disabled below
				// and is not re-enabled in this handler.
				SerialPort1.Write(TxDat_Array, 0, 2);
				Timer_Connect.Interval = 10;            // 计时器间隔10ms
				Timer_Connect.Start();                  // 开始计时	
				BT_Connect.Enabled = false;
			}
			else
			{
				if (LanguageChinese == true)
				{
					MessageBox.Show("串口未打开！！请先打开串口！！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else
				{
					MessageBox.Show("Serial port is not opened!! Please open the serial port first!!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}

				// Two flashes of BT_OpenUart; each Refresh paints at once because Thread.Sleep
				// blocks the UI thread, which holds the form for about 1.5 s (three 500 ms
				// sleeps).
				BT_OpenUart.BackColor = Color.DarkOrange;                       // 按键颜色
				BT_OpenUart.BackgroundImage = imageList1.Images[2];             // 图片放在最后边

				//Winform背 景图片布局
				//Normal——保留原始尺寸
				//Center——保留原始尺寸，在客户端区域居中布局
				//Stretch——充满控件布局，拉伸始终不会保持原始的纵横比
				//Tile——保留原始尺寸，伸展贴图充满客户端
				//Zoom——充满控件布局并维持原始的尺寸比
				BT_OpenUart.BackgroundImageLayout = ImageLayout.Zoom;           // 按键的应用（闪动）
				BT_OpenUart.Refresh();                                          // 进行一次刷新
				System.Threading.Thread.Sleep(500);
				BT_OpenUart.BackColor = Color.FloralWhite;
				BT_OpenUart.BackgroundImage = imageList1.Images[0];            // 图片放在最底下
				BT_OpenUart.BackgroundImageLayout = ImageLayout.Center;
				BT_OpenUart.Refresh();
				System.Threading.Thread.Sleep(500);
				BT_OpenUart.BackColor = Color.DarkOrange;
				BT_OpenUart.BackgroundImage = imageList1.Images[2];
				BT_OpenUart.BackgroundImageLayout = ImageLayout.Zoom;
				BT_OpenUart.Refresh();
				System.Threading.Thread.Sleep(500);
				BT_OpenUart.BackColor = Color.FloralWhite;
				BT_OpenUart.BackgroundImage = imageList1.Images[0];
				BT_OpenUart.BackgroundImageLayout = ImageLayout.Center;
				BT_OpenUart.Refresh();
				
			}

			// Runs on both branches, whether or not the port was open.
			this.button_LoadParameters.BackColor = Color.White;
		}

		private void BT_Test_Click(object sender, EventArgs e)
		{
			// Start or stop is chosen by the button caption in the current language, not by
			// TestFlag, so the caption has to stay in step with TestFlag.
			if (LanguageChinese == true)
			{
				if (BT_Test.Text == "开始测试")       //不希望点击Test
				{
					if (DeviceConnected == true)        //如果连接成功
					{
						BT_Test.Text = "结束测试";
						BT_Test.BackColor = Color.DarkOrange;
						TestFlag = true;
					}
					else
					{
						// The connect button's own image is saved and put back after it flashes
						// twice, with three 500 ms sleeps on the UI thread.
						Image p1 = BT_Connect.BackgroundImage;
						//得到背景图片，保存作为背景				
						MessageBox.Show("请先连接测试版!!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						BT_Connect.BackColor = Color.DarkOrange;
						BT_Connect.BackgroundImageLayout = ImageLayout.Zoom;
						BT_Connect.BackgroundImage = imageList1.Images[2];
						BT_Connect.Refresh();
						System.Threading.Thread.Sleep(500);
						BT_Connect.BackColor = Color.FloralWhite;
						BT_Connect.BackgroundImage = p1;
						BT_Connect.BackgroundImageLayout = ImageLayout.Center;
						BT_Connect.Refresh();
						System.Threading.Thread.Sleep(500);
						BT_Connect.BackColor = Color.DarkOrange;
						BT_Connect.BackgroundImage = imageList1.Images[2];
						BT_Connect.BackgroundImageLayout = ImageLayout.Zoom;
						BT_Connect.Refresh();
						System.Threading.Thread.Sleep(500);
						BT_Connect.BackColor = Color.FloralWhite;
						BT_Connect.BackgroundImage = p1;
						BT_Connect.BackgroundImageLayout = ImageLayout.Center;
						BT_Connect.Refresh();
					}
				}
				else       //希望点击Test
				{
					BT_Test.Text = "开始测试";
					BT_Test.BackColor = Color.PaleTurquoise;
					TestFlag = false;
				}
			}
			else
			{
				if (BT_Test.Text == "Start test")
				{
					if (DeviceConnected == true)
					{
						BT_Test.Text = "End test";
						BT_Test.BackColor = Color.DarkOrange;
						TestFlag = true;
						// The English start path also clears Draw_Flag, disables Timer_Test until
						// the shared code below re-enables it, and resets both draw captions.
						Draw_Flag = false;
						Timer_Test.Enabled = false;
						BT_Draw.Text = "Start";
						BT_Draw2.Text = "Start";
					}
					else
					{
						Image p1 = BT_Connect.BackgroundImage;
						//得到背景图片，保存作为背景
						MessageBox.Show("Please connect the device first!!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						BT_Connect.BackColor = Color.DarkOrange;
						BT_Connect.BackgroundImageLayout = ImageLayout.Zoom;
						BT_Connect.BackgroundImage = imageList1.Images[2];
						BT_Connect.Refresh();
						System.Threading.Thread.Sleep(500);
						BT_Connect.BackColor = Color.FloralWhite;
						BT_Connect.BackgroundImage = p1;
						BT_Connect.BackgroundImageLayout = ImageLayout.Center;
						BT_Connect.Refresh();
						System.Threading.Thread.Sleep(500);
						BT_Connect.BackColor = Color.DarkOrange;
						BT_Connect.BackgroundImage = imageList1.Images[2];
						BT_Connect.BackgroundImageLayout = ImageLayout.Zoom;
						BT_Connect.Refresh();
						System.Threading.Thread.Sleep(500);
						BT_Connect.BackColor = Color.FloralWhite;
						BT_Connect.BackgroundImage = p1;
						BT_Connect.BackgroundImageLayout = ImageLayout.Center;
						BT_Connect.Refresh();
					}
				}
				else
				{
					BT_Test.Text = "Start test";
					BT_Test.BackColor = Color.PaleTurquoise;
					TestFlag = false;
				}
			}
			if (TestFlag == true)
			{
				if (Draw_Flag) BT_Draw_Click(sender, e);

				Test_Icnt = 0;
				// Starting discards buffered bytes and any half-built frame under rxLock so test
				// replies are parsed from scratch; Timer_Test then runs at 1 ms.
				lock (rxLock) { Receive_Data.Clear(); RxDat_List.Clear(); ReadOK = false; }
				ParaDisable();
				Timer_Test.Interval = 1;
				Timer_Test.Enabled = true;
				if (LanguageChinese == true)
				{
					LED.Text = "测试中";
				}
				else
				{
					LED.Text = "Testing";
				}
			}
			else
			{
				LED_ON = false;
				if (LanguageChinese == true)
				{
					LED.Text = "";
				}
				else
				{
					LED.Text = "";
				}
				// A finished run (Value == Maximum) keeps its full bar; an interrupted run is
				// reset to zero.
				if (progressBar1.Value != progressBar1.Maximum)                 // 如果结束的时候没有达到最大值
				{
					progressBar1.Value = 0;                                     // 将进度条的值显示归零
					label_Progress.Text = "00.0%";                              // 将lab_process的值显示归零
				}
				ParaEnable();
				Timer_Test.Enabled = false;
				lock (rxLock) { Receive_Data.Clear(); RxDat_List.Clear(); ReadOK = false; }
				// testStep returns to 0 so the next start begins at the first step.
				testStep = 0;
			}
		}

		private void CbB_Uart_Port_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The tooltip repeats the selected entry so the full label can be read on hover.
			toolTip1.SetToolTip(CbB_Uart_Port, CbB_Uart_Port.Text);
		}

		private void SystemMode_CheckedChanged(object sender, EventArgs e)
		{
			// SystemMode and HeadMode work as a pair: each handler sets the other box, which fires
			// that box's handler; the nested call then sets a box already in the wanted state, so
			// no further event follows and exactly one stays checked.
			if (SystemMode.Checked == true)
			{
				DataSourceMode = true;                         // 数据源模式， true表示 System 模式，随着设定版提供数据
				HeadMode.Checked = false;
				if (DeviceConnected == true)
				{
					// The item list is only filled while a device is connected.
					ItemsAdd();
				}
			}
			else
			{
				DataSourceMode = false;
				HeadMode.Checked = true;
			}
		}

		private void HeadMode_CheckedChanged(object sender, EventArgs e)
		{
			if (HeadMode.Checked == true)
			{
				DataSourceMode = false;
				SystemMode.Checked = false;
				// With no head chip ID yet, BT_LoadHead_Click runs; otherwise the file named in
				// lab_Path, if any, is read again.
				if (HeadChipID == 0)
				{
					BT_LoadHead_Click(sender, e);
				}
				else if (lab_Path.Text != null && (lab_Path.Text != ""))                    //如果先选择了文件，在读路径，所以此情况只需要再次读文件
				{
					ReadHeadFile(lab_Path.Text);
				}
			}
			else
			{
				DataSourceMode = true;
				SystemMode.Checked = true;
			}
		}


		
	}  //MainForm partial class
} //Namespace
