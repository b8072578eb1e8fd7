/*
 * Plots per-channel readings from framed byte packets on a chart with four selectable display
 * slots. Data arrives either live through AddData or AddDataNew, or from a hex log replayed by
 * LoadLog. Every frame carries a 24-bit channel mask in bytes 3 to 5 and one five-byte record per
 * set bit, and both paths decode those records into the shared ReDatas and EnDatas queues, indexed
 * by channel number. The four slot combo boxes set Rec and Cord, and every repaint loop copies the
 * chosen channels' queues into chart series 2j and 2j+1. The first frame after a source change
 * rebuilds the channel lists, fits the Y axis and is then discarded. FrmWay2_Load must run before
 * any data arrives, because it builds the series and queues that everything else indexes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using System.Globalization;
using System.Threading;
using System.Windows.Forms.DataVisualization.Charting;

namespace T_Watch
{
    public partial class FrmWay2 : Form
    {
        /// <summary>
        /// Default axis ranges. X shows 200 samples in steps of 10. The Y defaults apply until a
        /// first frame, a loaded log or the user sets new ones.
        /// </summary>
        private double X_MinNum = 0;//默认坐标
        private double X_MaxNum = 200;
        private double X_Interval = 10;
        private double Y_MinNum = 0;
        private double Y_MaxNum = 2000;
        private double Y_Interval = 200;

        /// <summary>
        /// One entry per display slot 0 to 3, that is cb_Series1 to cb_Series4. Rec says whether
        /// the slot has a channel chosen, and Cord holds that channel's number, 0 to 23.
        /// </summary>
        private bool[] Rec = new bool[4];
        private int[] Cord = new int[4];

        /// <summary>
        /// One queue per channel, 24 in all to match three mask bytes of eight bits each. ReDatas
        /// takes the first two-byte value of each record and EnDatas the second. Both are filled
        /// and trimmed together, so their counts stay equal.
        /// </summary>
        private Queue<double>[] ReDatas = new Queue<double>[24];
        private Queue<double>[] EnDatas = new Queue<double>[24];

        /// <summary>
        /// ShowEnValues gates drawing of the EnDatas series. LogFile is the append target while
        /// SaveData is set. FirstInLog marks that LoadLog has not yet seen a valid line.
        /// </summary>
        private bool ShowEnValues = false;
        private string LogFile;
        private bool SaveData = false;
        private bool FirstInLog = true;
        /// <summary>
        /// Channel labels built from the latest decoded frame. The list always starts with an empty
        /// entry, so each combo box offers a blank choice that turns its slot off.
        /// </summary>
        private List<string> reCord = new List<string>();
        /// <summary>
        /// Incremented once per frame written to the log; as a byte it wraps to 0 after 255.
        /// </summary>
        private byte CountSD = 0;
        /// <summary>
        /// True while the chart shows data imported from a log. The next live frame sees it and
        /// resets the view for live data.
        /// </summary>
        private bool ExData = false;

        /// <summary>
        /// lang true selects the zh-CN resources and false the en ones; see LoadLanguage.
        /// </summary>
        public FrmWay2(bool lang)
        {
            InitializeComponent();

            LoadLanguage(this, lang);//更改控件语言
        }

        private void FrmWay2_Load(object sender, EventArgs e)
        {
            // InitChart replaces the designer's single series with eight, so it must run before
            // any handler indexes tChart.Series. Setting index 0 then fires
            // cb_SeriesChart_SelectedIndexChanged, which sets all eight series to Line.
            InitChart();
            cb_SeriesChart.SelectedIndex = 0;
            // The queues are created here, not in the field initialisers, so each array slot is
            // null until the form has loaded.
            for (int i = 0; i < 24; i++)
            {
                ReDatas[i] = new Queue<double>();
                EnDatas[i] = new Queue<double>();
            }
        }

        private void cb_Series_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shared by all four slot combo boxes. The sender's Name picks the slot, and any name
            // other than the first three maps to slot 3.
            ComboBox s_sender = sender as ComboBox;
            int comValue=0;

            if (s_sender.Name == "cb_Series1")
            {
                comValue = 0;
            }
            else if (s_sender.Name == "cb_Series2")
            {
                comValue = 1;
            }
            else if (s_sender.Name == "cb_Series3")
            {
                comValue = 2;
            }
            else
            {
                comValue = 3;
            }

            // Labels come from reCord, so a non-empty entry looks like "TK7", and dropping its
            // first two characters leaves channel number 7. The empty entry turns the slot off and
            // clears both of its series.
            if (s_sender.Text != "")//判断配置文本是否是"无"
            {
                Rec[comValue] = true;
                Cord[comValue] = Convert.ToInt32(s_sender.Text.Remove(0, 2));//去除字符串中的"TK"字符
            }
            else
            {
                Rec[comValue] = false;
                tChart.Series[comValue * 2].Points.Clear();
                tChart.Series[comValue * 2 + 1].Points.Clear();
            }

            //实时监控暂停状态下清除画面
            if (!Program.portStatus)
            {
                // With the port closed no live frame will repaint, so every active slot is redrawn
                // here with the same loop LogPaint uses.
                for (int j = 0; j < 4; j++)//打开日志状态下清除画面
                {
                    if (Rec[j])
                    {
                        int cordNum = Cord[j];
                        tChart.Series[j * 2].Points.Clear();
                        tChart.Series[j * 2 + 1].Points.Clear();
                        for (int i = 0; i < ReDatas[cordNum].Count; i++)
                        {
                            if (ShowEnValues)
                            {
                                tChart.Series[j * 2].Points.AddXY(i, EnDatas[cordNum].ElementAt<Double>(i));//环比
                            }
                            tChart.Series[j * 2 + 1].Points.AddXY(i, ReDatas[cordNum].ElementAt<Double>(i));
                        }
                    }
                }
            }
            // After a log import, the same slots are redrawn again through LogPaint.
            if (ExData)
            {
                LogPaint();//日志文件显示
            }
        }

        private void ck_EnvValues_CheckedChanged(object sender, EventArgs e)
        {
            // This only sets the flag. Each redraw clears both series of a slot first, so
            // unchecking empties series 2j at the next redraw. The redraw runs below at once when
            // the port is closed; otherwise the next live frame does it.
            if (ck_EnvValues.Checked)
            {
                ShowEnValues = true;
            }
            else
            {
                ShowEnValues = false;
            }

            if (!Program.portStatus)
            {
                for (int j = 0; j < 4; j++)
                {
                    if (Rec[j])
                    {
                        int cordNum = Cord[j];
                        tChart.Series[j * 2].Points.Clear();
                        tChart.Series[j * 2 + 1].Points.Clear();
                        for (int i = 0; i < ReDatas[cordNum].Count; i++)
                        {
                            if (ShowEnValues)
                            {
                                tChart.Series[j * 2].Points.AddXY(i, EnDatas[cordNum].ElementAt<Double>(i));//环比
                            }
                            tChart.Series[j * 2 + 1].Points.AddXY(i, ReDatas[cordNum].ElementAt<Double>(i));
                        }
                    }
                }
            }
            if (ExData)
            {
                LogPaint();//日志文件显示
            }
        }

        private void yaxis_KeyPress(object sender, KeyPressEventArgs e)//启用键盘
        {
            // Key 8 is Backspace. Every other non-digit key is swallowed, including minus and the
            // decimal point, so these boxes only take typed non-negative whole numbers.
            if (!char.IsNumber(e.KeyChar) && e.KeyChar != 8)
            {
                e.Handled = true;
            }

            // Key 13 is Enter. It was already marked handled above, and here it applies the Y
            // range as if the set button had been pressed.
            if (e.KeyChar == 13)
            {
                btn_SetChart_Click(null, null);//设置按钮回车事件
            }
        }
        private void textBox_KeyPress(object sender, KeyPressEventArgs e)//启用键盘输入
        {
            // Same digit-and-Backspace filter as yaxis_KeyPress, without the Enter shortcut. This
            // box holds the step used by the four Y-axis buttons.
            if (!char.IsNumber(e.KeyChar) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        private void btn_SetChart_Click(object sender, EventArgs e)
        {
            int yMin, yMax;
            // Both texts must parse as int; if either fails, nothing is changed.
            if (!int.TryParse(tb_Y_MinNum.Text, out yMin) || !int.TryParse(tb_Y_MaxNum.Text, out yMax))
            {
                MessageBox.Show("Invalid setting!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Y_MinNum = yMin;
            Y_MaxNum = yMax;

            if ((Y_MaxNum - Y_MinNum) <= 0)
            {
                MessageBox.Show("Invalid setting!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Ten grid divisions across the range; for example, 0 to 2000 gives a step of 200.
            Y_Interval = (Y_MaxNum - Y_MinNum) / 10;
            tChart.ChartAreas[0].AxisY.Minimum = Y_MinNum;
            tChart.ChartAreas[0].AxisY.Maximum = Y_MaxNum;
            tChart.ChartAreas[0].AxisY.Interval = Y_Interval;
        }
        private void btn_SaveData_Click(object sender, EventArgs e)
        {
            // Saving needs a file picked through btn_SelectPath first.
            if(String.IsNullOrEmpty(tb_SelectPath.Text))
            {
                MessageBox.Show("请选择保存路径 ...");
                return;
            }
            // Toggles recording. While SaveData is set, AddData and AddDataNew append every
            // incoming frame to LogFile.
            if (!SaveData)
            {
                LogFile = tb_SelectPath.Text;
                SaveData = true;
                btn_SaveData.Text = "停止保存";
                btn_SaveData.BackColor = Color.FromArgb(255, 69, 0);
            }
            else
            {
                SaveData = false;
                btn_SaveData.Text = "保存数据";
                btn_SaveData.BackColor = Color.FromArgb(225, 225, 225);
            }
        }

        //保存数据文件路径
        private void btn_SelectPath_Click(object sender, EventArgs e)
        {
            // The suggested name ends in a timestamp from GetTimeString, so each pick defaults to
            // a new file name.
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.SupportMultiDottedExtensions = false;
            sfd.Title = "保存数据为...";
            sfd.Filter = "文本文件(*.log)|*.log";
            sfd.FilterIndex = 1;
            sfd.RestoreDirectory = true;
            sfd.FileName = "TWatch_Log_" + GetTimeString();

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    tb_SelectPath.Text = sfd.FileName;
                    LogFile = tb_SelectPath.Text;
                    // File.CreateText creates the file or truncates an existing one, so choosing a
                    // path starts an empty log. Exceptions here are ignored, and the chosen path
                    // stays in the text box.
                    StreamWriter fclose = File.CreateText(LogFile);//创建文件保存的数据
                    fclose.Close();
                }
                catch { }
            }
        }
        //获取当前时间，用作日志文件默认名
        private string GetTimeString()
        {
            // Fourteen digits, year down to second, formatted with the invariant culture so the
            // name does not depend on the user's locale.
            return DateTime.Now.ToString("yyyyMMddHHmmss", DateTimeFormatInfo.InvariantInfo);
        }

        //导入记录按钮
        private void btn_ImportData_Click(object sender, EventArgs e)
        {
            // Import is refused while the port is open; LoadLog and the live frame handlers fill
            // the same queues.
            if (Program.portStatus)
            {
                if (Program.SetZh_cn)
                {
                    MessageBox.Show("请先关闭串口！");
                    return;
                }
                else
                {
                    MessageBox.Show("Close the serial port first!");
                    return;
                }
            }
            OpenFileDialog ofd = new OpenFileDialog();
            if (Program.SetZh_cn)
            {
                ofd.Title = "打开...";
                ofd.Filter = "文本文件(*.log)|*.log";
            }
            else
            {
                ofd.Title = "Open...";
                ofd.Filter = "Files(*.log)|*.log";
            }
            
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                string filepath = ofd.FileName;
                // ExData is set before loading, so that later slot, checkbox and chart-type
                // changes redraw from the log data and the next live frame resets the view.
                ExData = true;
                LoadLog(filepath);
            }
        }
        //日志文件读取
        private void LoadLog(string filePath)
        {
            // Resetting FirstInLog makes the first valid line of this file rebuild the channel
            // lists and the Y axis.
            FirstInLog = true;
            //清空Queue数据
            for (int i = 0; i < 24; i++)
            {
                if (ReDatas[i].Count > 0)
                {
                    ReDatas[i].Clear();
                }
                if (EnDatas[i].Count > 0)
                {
                    EnDatas[i].Clear();
                }
            }
            try
            {
                int totalNum = 0;
                if (File.Exists(filePath))
                {
                    using (FileStream fs = new FileStream(filePath, FileMode.Open))
                    {
                        using (StreamReader sr = new StreamReader(fs))
                        {
                            string line;
                            // Reading stops at end of file or at the first empty line.
                            while (((line = sr.ReadLine()) != null) && (line != ""))
                            {
                                if (line.Length == 0) return;
                                // Lines written by AddData end with a space after the last byte,
                                // and removing it keeps Split from producing an empty token that
                                // Convert.ToByte would reject. Any parse failure, or a line too
                                // short for the indices below, throws to the catch at the end.
                                // That catch shows the error and skips the scrollbar setup and
                                // LogPaint.
                                if (line.Substring(line.Length - 1, 1) == " ")
                                    line = line.Substring(0, line.Length - 1);//防止收尾有空格导致错误
                                string[] aLineValues;//字符串数组用于存储空格分割后的每一组字符
                                List<byte> logBytes = new List<byte>();//由2个字符转换为一个16进制
                                int commonLength, startWrite;

                                // Each space-separated token is one hex byte; for example, "1A"
                                // becomes 26.
                                aLineValues = line.Split(' ');
                                foreach (string item in aLineValues)
                                {
                                    logBytes.Add(Convert.ToByte(item, 16));
                                }
                                // The low five bits of byte 2 times five, plus a header of 8, 10
                                // or 13 bytes, give the frame length. Bit 0x20 of byte 2 and bit
                                // 0x80 of byte 9 pick the header. For example, byte 2 of 0x03
                                // gives 3 * 5 + 8 = 23 with records from byte 8. Byte 2 of 0x23
                                // with byte 9 below 0x80 gives 25 with records from byte 10.
                                if ((logBytes[2] & 0x20) == 0x00)
                                {
                                    commonLength = (logBytes[2] & 0x1F) * 5 + 0x08;
                                    startWrite = 0x08;
                                }
                                else if ((logBytes[9] & 0x80) == 0x00)
                                {
                                    commonLength = (logBytes[2] & 0x1F) * 5 + 0x08 + 0x02;
                                    startWrite = 0x0A;
                                }
                                else
                                {
                                    commonLength = (logBytes[2] & 0x1F) * 5 + 0x08 + 0x05;
                                    startWrite = 0x0D;
                                }
                                // A line shorter than the computed length ends the whole read, not
                                // just this line.
                                if (logBytes.Count >= commonLength)//防止读取文件丢失数据
                                {
                                        byte total = 0x00;
                                        // Checksum: the bytes from index 8 to the end of the frame
                                        // are summed in a byte, so modulo 256. The sum must equal
                                        // byte 6, and 0xFF minus the sum must equal byte 7; lines
                                        // failing this are skipped. Example: bytes totalling 0x134
                                        // keep 0x34, so byte 6 must be 0x34 and byte 7 must be
                                        // 0xCB.
                                        for (int i = 0x08; i < commonLength; i++)
                                        {
                                            total += logBytes[i];
                                        }

                                        if ((total == logBytes[6]) && ((0xFF - total) == logBytes[7]))
                                        {
                                            totalNum++;
                                            // Walks mask bytes 5, 4 and 3, and each byte's bits
                                            // from 0x01 up to 0x80. Channel n is therefore bit n %
                                            // 8 of byte 5 - n / 8, and each set bit consumes the
                                            // next five bytes.
                                            int keyCom = 0x01;
                                            int cordCount = 0;

                                            reCord.Clear();
                                            reCord.Add("");

                                            for (int length = 5; length>2; length--)
                                            {
                                                for (int k = 0; k < 8; k++)
                                                {
                                                    if ((logBytes[length] & keyCom) == keyCom)//这种方式可确定键值
                                                    {
                                                        if (FirstInLog)
                                                            reCord.Add("TK" + cordCount.ToString());
                                                        // Each record holds two big-endian 16-bit values in
                                                        // its first four bytes, and its fifth byte is
                                                        // skipped. For example, bytes 0x01 0x2C read as
                                                        // "012C", that is 300.
                                                        ReDatas[cordCount].Enqueue((double)(Convert.ToInt32((logBytes[startWrite].ToString("X2") + logBytes[startWrite + 1].ToString("X2")), 16)));
                                                        EnDatas[cordCount].Enqueue((double)(Convert.ToInt32((logBytes[startWrite + 2].ToString("X2") + logBytes[startWrite + 3].ToString("X2")), 16)));
                                                        startWrite += 5;
                                                    }
                                                    cordCount++;
                                                    // keyCom returns to 0x01 after 0x80, so the next
                                                    // mask byte is tested from its lowest bit.
                                                    if (keyCom >= 128)
                                                    {
                                                        keyCom = 0x01;
                                                    }
                                                    else
                                                    {
                                                        keyCom *= 2;
                                                    }

                                                }
                                            }
                                            // Runs only on the first valid line. It builds reCord
                                            // from that line's channels, fits the Y axis and
                                            // refills the combo boxes, then empties all queues, so
                                            // this line's values are never plotted.
                                            if (FirstInLog)
                                            {
                                                FirstInLog = false;
                                                if (totalNum == 1)
                                                {
                                                    for (int i = 0; i < reCord.Count; i++) //找到第一个不为空的通道
                                                    {
                                                        if (!String.IsNullOrEmpty(reCord[i]))
                                                        {
                                                            // Fits Y to the first channel listed. Both of its
                                                            // values are rounded to the nearest 100, and the
                                                            // range runs from 1000 below the smaller to 1000
                                                            // above the larger. The minimum keeps its previous
                                                            // value unless the smaller value exceeds 1000.
                                                            // Example: 2460 and 1230 round to 2500 and 1200,
                                                            // giving 200 to 3500 with steps of 330.
                                                            int aCord = Convert.ToInt32(reCord[i].Remove(0, 2));

                                                            int firstValue1 = (((int)(ReDatas[aCord].ElementAt<Double>(0) + 50) / 100) * 100);
                                                            int firstValue2 = (((int)(EnDatas[aCord].ElementAt<Double>(0) + 50) / 100) * 100);
                                                            if (firstValue1 > firstValue2)
                                                            {
                                                                if (firstValue2 > 1000)
                                                                {
                                                                    Y_MinNum = firstValue2 - 1000;
                                                                }
                                                                Y_MaxNum = firstValue1 + 1000;
                                                            }
                                                            else
                                                            {
                                                                if (firstValue1 > 1000)
                                                                {
                                                                    Y_MinNum = firstValue1 - 1000;
                                                                }
                                                                Y_MaxNum = firstValue2 + 1000;
                                                            }

                                                            Y_Interval = (Y_MaxNum - Y_MinNum) / 10;
                                                            tChart.ChartAreas[0].AxisY.Minimum = Y_MinNum;
                                                            tChart.ChartAreas[0].AxisY.Maximum = Y_MaxNum;
                                                            tChart.ChartAreas[0].AxisY.Interval = Y_Interval;
                                                            tb_Y_MinNum.Text = tChart.ChartAreas[0].AxisY.Minimum.ToString();
                                                            tb_Y_MaxNum.Text = tChart.ChartAreas[0].AxisY.Maximum.ToString();
                                                            break;
                                                        }
                                                    }
                                                }
                                                // All four slot lists get the same labels, with the
                                                // empty entry first.
                                                this.cb_Series1.Items.Clear();
                                                this.cb_Series1.Items.AddRange(reCord.ToArray());
                                                this.cb_Series2.Items.Clear();
                                                this.cb_Series2.Items.AddRange(reCord.ToArray());
                                                this.cb_Series3.Items.Clear();
                                                this.cb_Series3.Items.AddRange(reCord.ToArray());
                                                this.cb_Series4.Items.Clear();
                                                this.cb_Series4.Items.AddRange(reCord.ToArray());
                                                for (int i = 0; i < 24; i++)//清空Queue数据
                                                {
                                                    if (ReDatas[i].Count != 0)
                                                    {
                                                        ReDatas[i].Clear();
                                                    }
                                                    if (EnDatas[i].Count != 0)
                                                    {
                                                        EnDatas[i].Clear();
                                                    }
                                                }
                                                //清空原来选项和画面
                                                for (int i = 0; i != 4; i++)
                                                {
                                                    if (Rec[i])
                                                    {
                                                        Rec[i] = false;
                                                        tChart.Series[i * 2].Points.Clear();
                                                        tChart.Series[i * 2 + 1].Points.Clear();
                                                    }
                                                }
                                                // Picking the first real channel fires
                                                // cb_Series_SelectedIndexChanged. That sets slot 0
                                                // and, with ExData already true, redraws from the
                                                // just-emptied queues.
                                                if (reCord.Count > 1)
                                                {
                                                    cb_Series1.SelectedIndex = 1;
                                                }
                                            }
                                        }
                                    }
                                else
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                
                // Each valid line after the first adds one sample to every channel in its mask,
                // and the chart shows 200 at a time, so the scrollbar covers the remainder. For
                // example, 350 valid lines give a Maximum of 150.
                if (totalNum > 200)
                {
                    this.hScrollBar.Minimum = 0;
                    this.hScrollBar.Maximum = totalNum - 200;
                    this.hScrollBar.Value = 0;
                    this.hScrollBar.Visible = true;
                }
                else
                {
                    this.hScrollBar.Minimum = 0;
                    this.hScrollBar.Maximum = 0;
                    this.hScrollBar.Value = 0;
                    this.hScrollBar.Visible = false;
                }

                LogPaint();//日志讯号显示
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        //日志讯号显示
        private void LogPaint()
        {
            // Draws every active slot from its channel's queues. Series 2j gets EnDatas only when
            // ShowEnValues is set, series 2j+1 always gets ReDatas, and X is the sample's index in
            // the queue.
            for (int j = 0; j < 4; j++)
            {
                if (Rec[j])
                {
                    int cordNum = Cord[j];
                    tChart.Series[j * 2].Points.Clear();
                    tChart.Series[j * 2 + 1].Points.Clear();
                    for (int i = 0; i < ReDatas[cordNum].Count; i++)
                    {
                        if (ShowEnValues)
                        {
                            tChart.Series[j * 2].Points.AddXY(i, EnDatas[cordNum].ElementAt<Double>(i));//环比
                        }
                        tChart.Series[j * 2 + 1].Points.AddXY(i, ReDatas[cordNum].ElementAt<Double>(i));
                    }
                }
            }
        }

        private void cb_SeriesChart_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Combo indices 0 to 3 map to Line, Spline, Point and Column; any other index leaves
            // Line.
            SeriesChartType stype = SeriesChartType.Line;
            if (cb_SeriesChart.SelectedIndex == 0)
            {
                stype = SeriesChartType.Line;
            }
            else if (cb_SeriesChart.SelectedIndex == 1)
            {
                stype = SeriesChartType.Spline;
            }
            else if (cb_SeriesChart.SelectedIndex == 2)
            {
                stype = SeriesChartType.Point;
            }
            else if (cb_SeriesChart.SelectedIndex == 3)
            {
                stype = SeriesChartType.Column;
            }

            // All eight series share one chart type.
            for (int i = 0; i < 8; i++)
            {
                tChart.Series[i].ChartType = stype;
            }

            if (ExData)
            {
                LogPaint();//日志讯号显示
            }
        }

        private void hScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // The X axis shows a 200-sample window starting at the scrollbar value; a value of 40
            // shows samples 40 to 240.
            this.tChart.ChartAreas[0].AxisX.Minimum = (double)this.hScrollBar.Value;
            this.tChart.ChartAreas[0].AxisX.Maximum = (double)(this.hScrollBar.Value + 200);
        }

        private void InitChart()//更新Chart设置，初始化X,Y轴
        {
            // Rebuilds the chart with one area named T1 and eight series, two per slot. Series 2j,
            // the lighter color, receives EnDatas and series 2j+1, the darker, receives ReDatas.
            // Slots 0 to 3 use red, green, blue and goldenrod tones, like the slot labels.
            tChart.ChartAreas.Clear();
            ChartArea chartArea = new ChartArea("T1");
            tChart.ChartAreas.Add(chartArea);

            tChart.Series.Clear();
            for (int i = 0; i < 8; i++)
            {
                Series series = new Series();
                series.ChartArea = "T1";
                tChart.Series.Add(series);
            }
            tChart.ChartAreas[0].AxisY.Minimum = Y_MinNum;
            tChart.ChartAreas[0].AxisY.Maximum = Y_MaxNum;
            tChart.ChartAreas[0].AxisY.Interval = Y_Interval;

            tChart.ChartAreas[0].AxisX.Minimum = X_MinNum;
            tChart.ChartAreas[0].AxisX.Maximum = X_MaxNum;
            tChart.ChartAreas[0].AxisX.Interval = X_Interval;
            tChart.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.Silver;
            tChart.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.Silver;

            tChart.Titles.Clear();

            tChart.Series[0].Color = Color.FromArgb(0xFF, 0xB6, 0xC1);
            tChart.Series[0].BorderWidth = 2;
            tChart.Series[0].Points.Clear();
            tChart.Series[0].ChartType = SeriesChartType.Line;

            tChart.Series[1].Color = Color.Red;
            tChart.Series[1].BorderWidth = 2;
            tChart.Series[1].Points.Clear();
            tChart.Series[1].ChartType = SeriesChartType.Line;

            tChart.Series[2].Color = Color.FromArgb(0x99, 0xCC, 0x33);
            tChart.Series[2].BorderWidth = 2;
            tChart.Series[2].Points.Clear();
            tChart.Series[2].ChartType = SeriesChartType.Line;

            tChart.Series[3].Color = Color.Green;
            tChart.Series[3].BorderWidth = 2;
            tChart.Series[3].Points.Clear();
            tChart.Series[3].ChartType = SeriesChartType.Line;

            tChart.Series[4].Color = Color.FromArgb(0x64, 0x95, 0xED);
            tChart.Series[4].BorderWidth = 2;
            tChart.Series[4].Points.Clear();
            tChart.Series[4].ChartType = SeriesChartType.Line;

            tChart.Series[5].Color = Color.Blue;
            tChart.Series[5].BorderWidth = 2;
            tChart.Series[5].Points.Clear();
            tChart.Series[5].ChartType = SeriesChartType.Line;

            tChart.Series[6].Color = Color.FromArgb(0xFF, 0xDE, 0xAD);
            tChart.Series[6].BorderWidth = 2;
            tChart.Series[6].Points.Clear();
            tChart.Series[6].ChartType = SeriesChartType.Line;

            tChart.Series[7].Color = Color.FromArgb(0xB8, 0x86, 0x0B);
            tChart.Series[7].BorderWidth = 2;
            tChart.Series[7].Points.Clear();
            tChart.Series[7].ChartType = SeriesChartType.Line;

            // Each series starts with a single point at the origin, which stays until that series
            // is first cleared.
            tChart.Series[0].Points.AddXY(0, 0);
            tChart.Series[1].Points.AddXY(0, 0);
            tChart.Series[2].Points.AddXY(0, 0);
            tChart.Series[3].Points.AddXY(0, 0);
            tChart.Series[4].Points.AddXY(0, 0);
            tChart.Series[5].Points.AddXY(0, 0);
            tChart.Series[6].Points.AddXY(0, 0);
            tChart.Series[7].Points.AddXY(0, 0);

            // The scrollbar stays hidden until LoadLog finds more than 200 valid lines.
            hScrollBar.Value = 0;
            hScrollBar.Minimum = 0;
            hScrollBar.Maximum = 0;
            hScrollBar.Visible = false;
        }

        /// <summary>
        /// Handles one live frame whose records start at byte 8. It may append the frame to the
        /// log, then decodes each channel in the mask into the queues. It then either resets the
        /// view on a first frame or redraws the active slots.
        /// </summary>
        public void AddData(List<byte> bin_data)
        {
            int startWrite, keyCompare, cordCount;

            // Each frame becomes one line of two-digit uppercase hex bytes, each followed by a
            // space, which is the layout LoadLog reads back. The file is opened in append mode and
            // closed again for every frame.
            if (SaveData)
            {
                CountSD++;
                FileStream list = new FileStream(LogFile, FileMode.Append);
                StreamWriter sw = new StreamWriter(list);//创建写入
                StringBuilder sb = new StringBuilder();
                foreach (Byte b in bin_data)
                {
                    sb.Append(b.ToString("X2") + " ");
                }
                sw.WriteLine(sb);
                sb.Clear();
                sw.Close();
                list.Close();
            }

            // Data from an imported log is on screen, so this frame is treated as a first frame
            // and resets the view.
            if (ExData)
            {
                Program.firstInWay2 = true;
            }

            startWrite = 8;
            keyCompare = 1;
            cordCount = 0;

            reCord.Clear();
            reCord.Add("");
            // Same mask walk as LoadLog, with channel n being bit n % 8 of byte 5 - n / 8. reCord
            // is rebuilt from every frame, but the combo boxes take it only on a first frame.
            for (int length = 5; length > 2; length--)
            {
                for (int j = 0; j < 8; j++)
                {
                    if ((bin_data[length] & keyCompare) == keyCompare)
                    {
                        reCord.Add("TK" + cordCount.ToString());
                        // A queue already holding more than 200 samples drops its oldest before
                        // the new one is added, so each queue holds at most 201. ReDatas and
                        // EnDatas are trimmed together to stay aligned.
                        if (ReDatas[cordCount].Count > 200)
                        {
                            ReDatas[cordCount].Dequeue();
                            EnDatas[cordCount].Dequeue();
                        }
                        ReDatas[cordCount].Enqueue((double)(Convert.ToInt32((bin_data[startWrite].ToString("X2") + bin_data[startWrite + 1].ToString("X2")), 16)));
                        EnDatas[cordCount].Enqueue((double)(Convert.ToInt32((bin_data[startWrite + 2].ToString("X2") + bin_data[startWrite + 3].ToString("X2")), 16)));
                        startWrite += 5;
                    }
                    cordCount++;
                    if (keyCompare >= 128) //依次判断key                   
                    {
                        keyCompare = 0x01;
                    }
                    else
                        keyCompare *= 2;
                }
            }

            // Program.firstInWay2 is cleared here, so this reset block runs once per source
            // change. The frame's decoded values are discarded at the end of the block.
            if (Program.firstInWay2)//只有第一次存储数据的时候才进入
            {
                Program.firstInWay2 = false;
                ExData = false;
                //更新comComboBox.Items数据
                this.cb_Series1.Items.Clear();
                this.cb_Series1.Items.AddRange(reCord.ToArray());
                this.cb_Series2.Items.Clear();
                this.cb_Series2.Items.AddRange(reCord.ToArray());
                this.cb_Series3.Items.Clear();
                this.cb_Series3.Items.AddRange(reCord.ToArray());
                this.cb_Series4.Items.Clear();
                this.cb_Series4.Items.AddRange(reCord.ToArray());

                this.hScrollBar.Value = 0;
                this.hScrollBar.Maximum = 0;
                this.hScrollBar.Visible = false;

                for (int i = 0; i != 4; i++)//清空原来选项和画面
                {
                    if (Rec[i])
                    {
                        Rec[i] = false;
                        tChart.Series[i * 2].Points.Clear();
                        tChart.Series[i * 2 + 1].Points.Clear();
                    }
                }
                // Resets the X window to 0 to 200, undoing any scroll position left from a log.
                tChart.ChartAreas[0].AxisX.Minimum = X_MinNum;
                tChart.ChartAreas[0].AxisX.Maximum = X_MaxNum;
                if (reCord.Count > 1)
                {
                    cb_Series1.SelectedIndex = 1;
                    // Fits Y around the first channel whose EnDatas value, rounded to the nearest
                    // 100, exceeds 400, spanning 400 below to 400 above. For example, 1234 rounds
                    // to 1200 and gives 800 to 1600 with steps of 80. If no channel exceeds 400,
                    // the previous range stays.
                    for (int i = 0; i < reCord.Count; i++)
                    {
                        if (!String.IsNullOrEmpty(reCord[i]))
                        {
                            int aCord = Convert.ToInt32(reCord[i].Remove(0, 2));

                            int firstValue = ((int)(EnDatas[aCord].ElementAt<Double>(0) + 50) / 100) * 100;
                            if (firstValue > 400)
                            {
                                Y_MinNum = firstValue - 400;
                                Y_MaxNum = firstValue + 400;

                                Y_Interval = (Y_MaxNum - Y_MinNum) / 10;
                                tChart.ChartAreas[0].AxisY.Minimum = Y_MinNum;
                                tChart.ChartAreas[0].AxisY.Maximum = Y_MaxNum;
                                tChart.ChartAreas[0].AxisY.Interval = Y_Interval;
                                tb_Y_MinNum.Text = tChart.ChartAreas[0].AxisY.Minimum.ToString();
                                tb_Y_MaxNum.Text = tChart.ChartAreas[0].AxisY.Maximum.ToString();
                                break;
                            }
                        }
                    }
                }
                // The first frame only sets up the view; its samples are cleared, and plotting
                // starts with the next frame.
                for (int i = 0; i < 24; i++)//清空Queue数据
                {
                    if (ReDatas[i].Count != 0)
                    {
                        ReDatas[i].Clear();
                    }
                    if (EnDatas[i].Count != 0)
                    {
                        EnDatas[i].Clear();
                    }
                }
                return;
            }

            // Redraws every active slot from scratch on each frame, with the same loop as
            // LogPaint.
            for (int j = 0; j < 4; j++)
            {
                if (Rec[j])
                {
                    int cordNum = Cord[j];
                    tChart.Series[j * 2].Points.Clear();
                    tChart.Series[j * 2 + 1].Points.Clear();
                    for (int i = 0; i < ReDatas[cordNum].Count; i++)
                    {
                        if (ShowEnValues)
                        {
                            tChart.Series[j * 2].Points.AddXY(i, EnDatas[cordNum].ElementAt<Double>(i));//环比
                        }
                        tChart.Series[j * 2 + 1].Points.AddXY(i, ReDatas[cordNum].ElementAt<Double>(i));
                    }
                }
            }
        }

        /// <summary>
        /// Same as AddData except for where the records begin: byte 13 when Program.EdgeTrigger is
        /// set, else byte 10. These are the same offsets LoadLog uses for its 13- and 10-byte
        /// headers, but here the choice comes from Program.EdgeTrigger rather than from bits in the
        /// frame.
        /// </summary>
        public void AddDataNew(List<byte> bin_data)
        {
            int startWrite, keyCompare, cordCount;

            #region 保存数据到指定文件 
            // Frames are logged with their full header, so LoadLog later takes the record offset
            // from bytes 2 and 9, not from EdgeTrigger.
            if (SaveData)
            {
                CountSD++;
                FileStream list = new FileStream(LogFile, FileMode.Append);
                StreamWriter sw = new StreamWriter(list);//创建写入
                StringBuilder sb = new StringBuilder();
                foreach (Byte b in bin_data)
                {
                    sb.Append(b.ToString("X2") + " ");
                }
                sw.WriteLine(sb);
                sb.Clear();
                sw.Close();
                list.Close();
            }
            #endregion

            if (ExData)
            {
                Program.firstInWay2 = true;
            }

            if (Program.EdgeTrigger)
            {
                startWrite = 13;//上升沿触发方式
            }
            else
            {
                startWrite = 10;//下降沿触发方式
            }
            keyCompare = 1;
            cordCount = 0;

            reCord.Clear();
            reCord.Add("");
            // The mask walk, the 201-sample cap and the first-frame reset below follow AddData
            // step for step.
            for (int length = 5; length > 2; length--)
            {
                for (int j = 0; j < 8; j++)
                {
                    if ((bin_data[length] & keyCompare) == keyCompare)
                    {
                        reCord.Add("TK" + cordCount.ToString());
                        if (ReDatas[cordCount].Count > 200)
                        {
                            ReDatas[cordCount].Dequeue();
                            EnDatas[cordCount].Dequeue();
                        }
                        ReDatas[cordCount].Enqueue((double)(Convert.ToInt32((bin_data[startWrite].ToString("X2") + bin_data[startWrite + 1].ToString("X2")), 16)));
                        EnDatas[cordCount].Enqueue((double)(Convert.ToInt32((bin_data[startWrite + 2].ToString("X2") + bin_data[startWrite + 3].ToString("X2")), 16)));
                        startWrite += 5;
                    }
                    cordCount++;
                    if (keyCompare >= 128) //依次判断key                   
                    {
                        keyCompare = 0x01;
                    }
                    else
                        keyCompare *= 2;
                }
            }

            if (Program.firstInWay2)//只有第一次存储数据的时候才进入
            {
                Program.firstInWay2 = false;
                ExData = false;
                //更新comComboBox.Items数据
                this.cb_Series1.Items.Clear();
                this.cb_Series1.Items.AddRange(reCord.ToArray());
                this.cb_Series2.Items.Clear();
                this.cb_Series2.Items.AddRange(reCord.ToArray());
                this.cb_Series3.Items.Clear();
                this.cb_Series3.Items.AddRange(reCord.ToArray());
                this.cb_Series4.Items.Clear();
                this.cb_Series4.Items.AddRange(reCord.ToArray());

                this.hScrollBar.Value = 0;
                this.hScrollBar.Maximum = 0;
                this.hScrollBar.Visible = false;

                for (int i = 0; i != 4; i++)//清空原来选项和画面
                {
                    if (Rec[i])
                    {
                        Rec[i] = false;
                        tChart.Series[i * 2].Points.Clear();
                        tChart.Series[i * 2 + 1].Points.Clear();
                    }
                }
                tChart.ChartAreas[0].AxisX.Minimum = X_MinNum;
                tChart.ChartAreas[0].AxisX.Maximum = X_MaxNum;

                if (reCord.Count > 1)
                {
                    cb_Series1.SelectedIndex = 1;
                    for (int i = 0; i < reCord.Count; i++)
                    {
                        if (!String.IsNullOrEmpty(reCord[i]))
                        {
                            int aCord = Convert.ToInt32(reCord[i].Remove(0, 2));

                            // Same 400-each-side fit as AddData. A rounded value of 500 gives 100
                            // to 900, while a value of 400 or less moves on to the next channel.
                            int firstValue = ((int)(EnDatas[aCord].ElementAt<Double>(0) + 50) / 100) * 100;
                            if (firstValue > 400)
                            {
                                Y_MinNum = firstValue - 400;
                                Y_MaxNum = firstValue + 400;

                                Y_Interval = (Y_MaxNum - Y_MinNum) / 10;
                                tChart.ChartAreas[0].AxisY.Minimum = Y_MinNum;
                                tChart.ChartAreas[0].AxisY.Maximum = Y_MaxNum;
                                tChart.ChartAreas[0].AxisY.Interval = Y_Interval;
                                tb_Y_MinNum.Text = tChart.ChartAreas[0].AxisY.Minimum.ToString();
                                tb_Y_MaxNum.Text = tChart.ChartAreas[0].AxisY.Maximum.ToString();
                                break;
                            }
                        }
                    }
                }
                for (int i = 0; i < 24; i++)//清空Queue数据
                {
                    if (ReDatas[i].Count != 0)
                    {
                        ReDatas[i].Clear();
                    }
                    if (EnDatas[i].Count != 0)
                    {
                        EnDatas[i].Clear();
                    }
                }
                return;
            }

            for (int j = 0; j < 4; j++)
            {
                if (Rec[j])
                {
                    int cordNum = Cord[j];
                    tChart.Series[j * 2].Points.Clear();
                    tChart.Series[j * 2 + 1].Points.Clear();
                    for (int i = 0; i < ReDatas[cordNum].Count; i++)
                    {
                        if (ShowEnValues)
                        {
                            tChart.Series[j * 2].Points.AddXY(i, EnDatas[cordNum].ElementAt<Double>(i));//环比
                        }
                        tChart.Series[j * 2 + 1].Points.AddXY(i, ReDatas[cordNum].ElementAt<Double>(i));
                    }
                }
            }
        }

        /// <summary>
        /// Widens the Y range by the step on both sides, and refuses when the minimum would drop
        /// below 0. Example: 800 to 1600 with step 100 becomes 700 to 1700, interval 100.
        /// </summary>
        private void btn_TurnSmall_Click(object sender, EventArgs e)
        {
            if ((Y_MinNum - Convert.ToInt32(tb_TurnValue.Text)) < 0)
            {
                if (Program.SetZh_cn)
                {
                    MessageBox.Show("微调值不合理！", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("Fine tuning value is unreasonable!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }
            Y_MinNum -= Convert.ToInt32(tb_TurnValue.Text);
            Y_MaxNum += Convert.ToInt32(tb_TurnValue.Text);

            Y_Interval = (Y_MaxNum - Y_MinNum) / 10;
            tChart.ChartAreas[0].AxisY.Minimum = Y_MinNum;
            tChart.ChartAreas[0].AxisY.Maximum = Y_MaxNum;
            tChart.ChartAreas[0].AxisY.Interval = Y_Interval;
        }

        /// <summary>
        /// Narrows the range by the step on both sides; the span must stay larger than twice the
        /// step. Example: 800 to 1600 with step 100 becomes 900 to 1500, interval 60, while a step
        /// of 400 is refused.
        /// </summary>
        private void btn_TurnLarge_Click(object sender, EventArgs e)
        {
            if ((Y_MaxNum - Y_MinNum) <= (Convert.ToInt32(tb_TurnValue.Text) * 2))
            {
                if (Program.SetZh_cn)
                {
                    MessageBox.Show("微调值过大！", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("Fine tuning value is too large!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }
            Y_MinNum += Convert.ToInt32(tb_TurnValue.Text);
            Y_MaxNum -= Convert.ToInt32(tb_TurnValue.Text);

            Y_Interval = (Y_MaxNum - Y_MinNum) / 10;
            tChart.ChartAreas[0].AxisY.Minimum = Y_MinNum;
            tChart.ChartAreas[0].AxisY.Maximum = Y_MaxNum;
            tChart.ChartAreas[0].AxisY.Interval = Y_Interval;
        }

        /// <summary>
        /// Moves the whole range down by the step, again keeping the minimum at or above 0. For
        /// example, 800 to 1600 with step 100 becomes 700 to 1500.
        /// </summary>
        private void btn_TurnUp_Click(object sender, EventArgs e)
        {
            if ((Y_MinNum - Convert.ToInt32(tb_TurnValue.Text)) < 0)
            {
                MessageBox.Show("Invalid setting!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Y_MinNum -= Convert.ToInt32(tb_TurnValue.Text);
            Y_MaxNum -= Convert.ToInt32(tb_TurnValue.Text);

            Y_Interval = (Y_MaxNum - Y_MinNum) / 10;
            tChart.ChartAreas[0].AxisY.Minimum = Y_MinNum;
            tChart.ChartAreas[0].AxisY.Maximum = Y_MaxNum;
            tChart.ChartAreas[0].AxisY.Interval = Y_Interval;
        }

        /// <summary>
        /// Moves the whole range up by the step, with no upper limit; the span and interval stay
        /// the same.
        /// </summary>
        private void btn_TurnDown_Click(object sender, EventArgs e)
        {
            Y_MinNum += Convert.ToInt32(tb_TurnValue.Text);
            Y_MaxNum += Convert.ToInt32(tb_TurnValue.Text);

            Y_Interval = (Y_MaxNum - Y_MinNum) / 10;
            tChart.ChartAreas[0].AxisY.Minimum = Y_MinNum;
            tChart.ChartAreas[0].AxisY.Maximum = Y_MaxNum;
            tChart.ChartAreas[0].AxisY.Interval = Y_Interval;
        }

        private void UpdateQueueValue()
        {
        }

        private void btn_ClearShow_Click(object sender, EventArgs e)
        {
            // Empties every channel queue. With the port closed, the loop below then clears the
            // active slots' series and adds nothing; with it open, the next frame redraws from the
            // empty queues.
            for (int i = 0; i < 24; i++)
            {
                if (ReDatas[i].Count > 0)
                {
                    ReDatas[i].Clear();
                }
                if (EnDatas[i].Count > 0)
                {
                    EnDatas[i].Clear();
                }
            }
            if (!Program.portStatus)
            {
                for (int j = 0; j < 4; j++)
                {
                    if (Rec[j])
                    {
                        int cordNum = Cord[j];
                        tChart.Series[j * 2].Points.Clear();
                        tChart.Series[j * 2 + 1].Points.Clear();
                        for (int i = 0; i < ReDatas[cordNum].Count; i++)
                        {
                            if (ShowEnValues)
                            {
                                tChart.Series[j * 2].Points.AddXY(i, EnDatas[cordNum].ElementAt<Double>(i));//环比
                            }
                            tChart.Series[j * 2 + 1].Points.AddXY(i, ReDatas[cordNum].ElementAt<Double>(i));
                        }
                    }
                }
            }
        }

        #region 更新控件语言
        /// <summary>
        /// Sets the current thread's UI culture, then reapplies the form's resources and,
        /// recursively, each child control's resources by name, so texts come from the zh-CN or en
        /// set.
        /// </summary>
        private void LoadLanguage(Form aForm, bool lang)//Loading Form and Controls' Language
        {
            if (aForm != null)
            {
                if (lang)
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CN");
                }
                else
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
                }
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(aForm.GetType());
                resources.ApplyResources(aForm, "$this");
                LoadingControls(aForm, resources);
            }
        }
        private void LoadingControls(Control aControl, System.ComponentModel.ComponentResourceManager aResources)
        {
            // Menu strip items are not part of Controls, so they are walked separately.
            if (aControl is MenuStrip)
            {
                aResources.ApplyResources(aControl, aControl.Name);
                if (((MenuStrip)aControl).Items.Count > 0)
                {
                    foreach (ToolStripMenuItem t in ((MenuStrip)aControl).Items)
                    {
                        Loading(t, aResources);
                    }
                }
            }
            // Recurses into every child, so controls nested inside containers are relabelled too.
            foreach (Control c in aControl.Controls)
            {
                aResources.ApplyResources(c, c.Name);
                LoadingControls(c, aResources);
            }
        }
        /// <summary>
        /// Applies resources to one menu item by its name, then recurses through its drop-down
        /// items.
        /// </summary>
        private void Loading(ToolStripMenuItem aItem, System.ComponentModel.ComponentResourceManager aResources)
        {
            if (aItem != null)
            {
                aResources.ApplyResources(aItem, aItem.Name);
                if (aItem.DropDownItems.Count > 0)
                {
                    foreach (ToolStripMenuItem t in aItem.DropDownItems)
                    {
                        Loading(t, aResources);
                    }
                }
            }
        }
        #endregion
    }
}
