/*
 * Drives a touch test board over SerialPort1 from a timer tick, in one of two modes. In test mode
 * it builds TestPara, a table of setting combinations keyed by semicolon-joined combo texts. It
 * pushes each setting to the board as a command frame and waits for the echo, then takes
 * SamplingTimes readings per combination, first untouched and then touched. It reduces those
 * readings to noise, sensitivity and response-time figures, picks one combination and writes it to
 * dataGridView_160B, OK_Parameter and Xlsx_Save. In waveform mode it sends the same setting chain
 * and then polls readings into the Display_Data queues beside an adapting reference line. Replies
 * arrive through ReadOK and RxDat_List, which are filled outside this method, and TxDat_Array
 * holds the last frame sent, which also tells each tick what reply it is waiting for.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Timers;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ClosedXML.Excel;


namespace Smart_Touch_2023_H1
{
    public partial class MainForm : Form
    {
        #region  Touch Test

        /// <summary>
        /// Runs once per Timer_Test tick and advances a state machine by at most one exchange per
        /// tick: it reads the reply if ReadOK is set, picks the next frame from the command byte
        /// still in TxDat_Array[1], writes it and leaves. testStep, TestParaIcnt, TestAverageIcnt,
        /// the timeout counters and the chain position all persist in fields between ticks. Every
        /// return before the last line leaves Timer_Test disabled, so ticks resume only if another
        /// handler turns it back on.
        /// </summary>
        private void Timer_160BTestTick(object sender, EventArgs e)
        {
            // Switching the timer off for the whole tick keeps the next tick from starting while
            // this one is still working, which matters because several branches open a modal
            // MessageBox that can stay up for a long time.
            Timer_Test.Enabled = false;
            #region 触摸芯片具体测试参数
            // A running test takes precedence; the waveform branch below runs only when TestFlag
            // is false and Draw_Flag is true.
            if (TestFlag)
            {
                // Step 0 runs once per test start: it builds the combination table, asks the
                // operator to keep off the key, loads the first combination into the combos and
                // sends the first setting frame, after which later ticks only react to replies or
                // timeouts.
                if (testStep == 0)                  //测试步骤变量工作中
                {
                    // In scan-frequency mode TFFreq_Set is called here with the current combo
                    // values and again after the first combination is loaded below; both of its
                    // arguments receive the EventArgs.
                    if (radioButton_ScanFreq.Checked)       //通碳调频才需要下发调频寄存器
                    {
                        TFFreq_Set(e, e);
                    }
                    // The step moves to 1 before the table and prompt work, so every later tick of
                    // this run goes to the reply handling below instead of rebuilding the table.
                    testStep = 1;           //正在进行测试前的设置步骤
                    string str;
                    List<UInt16> list;
                    // Keeps at least Test_OK_Icnt + 2 rows in the grid, so row Test_OK_Icnt can be
                    // written and another row still follows it; for example, with Test_OK_Icnt = 3
                    // and four rows, one row is added and row 3 becomes this run's target.
                    if (dataGridView_160B.Rows.Count <= (Test_OK_Icnt + 1))
                    {
                        DataGridViewRow row = new DataGridViewRow();
                        dataGridView_160B.Rows.Add(row);
                    }
                    // The row header records the comboBox_TCH text and the start time, and every
                    // cell is reset to "--" until results replace it.
                    dataGridView_160B.Rows[Test_OK_Icnt].HeaderCell.Value = comboBox_TCH.Text + "(" + DateTime.Now.ToShortTimeString() + ")";
                    for (int i = 0; i < dataGridView_160B.ColumnCount; i++)
                    {
                        dataGridView_160B.Rows[Test_OK_Icnt].Cells[i].Value = "--";
                    }
                    // Moving the current cell to column 10 of the second-to-last row brings that
                    // row into view; this indexer takes the column first and the row second, so
                    // the grid needs at least eleven columns.
                    dataGridView_160B.CurrentCell = dataGridView_160B[10, dataGridView_160B.Rows.Count - 2];


                    // TestParaOld keeps a reference to the previous run's table before TestPara is
                    // replaced by a fresh dictionary.
                    TestParaOld = TestPara;                                 //用于安全性测试时复制相同的测试列表
                    // Keys compare case-insensitively under the current culture, and
                    // Dictionary.Add throws ArgumentException on a duplicate key, so each scanned
                    // combo list must yield distinct texts.
                    TestPara = new Dictionary<string, List<UInt16>>(StringComparer.CurrentCultureIgnoreCase);
                    list = new List<UInt16>();
                    // One radio button is expected to be checked; if none is, TestMode_160B keeps
                    // whatever value it held before.
                    if (this.radioButton_ScanV.Checked) { TestMode_160B = Mode_160B.Single; }                       //触摸阈值手动模式
                    else if (this.radioButton_ScanFreq.Checked) { TestMode_160B = Mode_160B.ScanFreq; }             //扫频模式
                    else if (this.radioButton_ScanCLK.Checked) { TestMode_160B = Mode_160B.ScanCLK; }               //扫CLK模式
                    else if (this.radioButton_AutoTest.Checked) { TestMode_160B = Mode_160B.Auto; }                 //自动模式

                    // Every key has nine fields in this order, each followed by a semicolon: TCH,
                    // SetLDO, Bits, TCHCLK, TFFreq, SmoothRank, DFS, OffestC and OffestV. Only the
                    // scanned field differs between keys, and later code splits a key back into
                    // these fields by position.
                    switch (TestMode_160B)
                    {
                        case Mode_160B.Single:
                            // With the first SetLDO entry the first 15 OffestV items are dropped
                            // and the rest are taken in list order; with any other entry all items
                            // are taken from last to first. For example, 32 OffestV items and
                            // SetLDO index 0 give keys for items 15 to 31, 17 combinations in all.
                            if (comboBox_SetLDO.SelectedIndex == 0)           //LDO为第一项时跳过前15项
                            {
                                int tempCount = 15;
                                // Cast<string> requires every combo item to be a string; any other
                                // item type throws InvalidCastException.
                                var list0 = comboBox_OffestV.Items.Cast<string>().Skip(tempCount).ToList();
                                foreach (var i in list0)
                                {
                                    list = new List<UInt16>();
                                    str = comboBox_TCH.Text + ";" + comboBox_SetLDO.Text + ";" + comboBox_Bits.Text + ";" + comboBox_TCHCLK.Text + ";" + comboBox_TFFreq.Text + ";" + comboBox_SmoothRank.Text + ";" + comboBox_DFS.Text + ";"
                                        + comboBox_OffestC.Text + ";" + i + ";";
                                    TestPara.Add(str, list);
                                }
                            }
                            else        //从大到小扫
                            {
                                foreach (var i in comboBox_OffestV.Items.Cast<string>().Reverse())
                                {
                                    list = new List<UInt16>();
                                    str = comboBox_TCH.Text + ";" + comboBox_SetLDO.Text + ";" + comboBox_Bits.Text + ";" + comboBox_TCHCLK.Text + ";" + comboBox_TFFreq.Text + ";" + comboBox_SmoothRank.Text + ";" + comboBox_DFS.Text + ";"
                                        + comboBox_OffestC.Text + ";" + i + ";";
                                    TestPara.Add(str, list);
                                }
                            }
                            break;
                        case Mode_160B.ScanFreq:
                            // Scan-frequency mode makes one key per TFFreq item while every other
                            // field stays at the current combo text.
                            foreach (var i in comboBox_TFFreq.Items)
                            {
                                list = new List<UInt16>();
                                str = comboBox_TCH.Text + ";" + comboBox_SetLDO.Text + ";" + comboBox_Bits.Text + ";" + comboBox_TCHCLK.Text + ";" + i + ";" + comboBox_SmoothRank.Text + ";" + comboBox_DFS.Text + ";"
                                        + comboBox_OffestC.Text + ";" + comboBox_OffestV.Text + ";";
                                TestPara.Add(str, list);
                            }
                            break;
                        case Mode_160B.ScanCLK:
                            // Clock-scan mode likewise makes one key per TCHCLK item, with every
                            // other field fixed.
                            foreach (var i in comboBox_TCHCLK.Items)
                            {
                                list = new List<UInt16>();
                                str = comboBox_TCH.Text + ";" + comboBox_SetLDO.Text + ";" + comboBox_Bits.Text + ";" + i + ";" + comboBox_TFFreq.Text + ";" + comboBox_SmoothRank.Text + ";" + comboBox_DFS.Text + ";"
                                        + comboBox_OffestC.Text + ";" + comboBox_OffestV.Text + ";";
                                TestPara.Add(str, list);
                            }
                            break;
                        case Mode_160B.Auto:
                            // Auto nests the OffestV scan inside each TFFreq item, so the table
                            // holds frequencies times offsets keys, and moving to the next key
                            // usually changes OffestV alone; for example, 4 frequencies and 17
                            // offsets give 68 keys.
                            foreach (var j in comboBox_TFFreq.Items)
                            {
                                if (comboBox_SetLDO.SelectedIndex == 0)      //LDO为第一项时跳过前15项
                                {
                                    int tempCount = 15;
                                    var list0 = comboBox_OffestV.Items.Cast<string>().Skip(tempCount).ToList();
                                    foreach (var i in list0)
                                    {
                                        list = new List<UInt16>();
                                        str = comboBox_TCH.Text + ";" + comboBox_SetLDO.Text + ";" + comboBox_Bits.Text + ";" + comboBox_TCHCLK.Text + ";" + j + ";" + comboBox_SmoothRank.Text + ";" + comboBox_DFS.Text + ";"
                                            + comboBox_OffestC.Text + ";" + i + ";";
                                        TestPara.Add(str, list);
                                    }
                                }
                                else        //从大到小扫
                                {
                                    foreach (var i in comboBox_OffestV.Items.Cast<string>().Reverse())
                                    {
                                        list = new List<UInt16>();
                                        str = comboBox_TCH.Text + ";" + comboBox_SetLDO.Text + ";" + comboBox_Bits.Text + ";" + comboBox_TCHCLK.Text + ";" + j + ";" + comboBox_SmoothRank.Text + ";" + comboBox_DFS.Text + ";"
                                            + comboBox_OffestC.Text + ";" + i + ";";
                                        TestPara.Add(str, list);
                                    }
                                }
                            }
                            break;
                        // Reached only when TestMode_160B holds a value outside the four listed
                        // modes; control is handed to BT_Test_Click.
                        default:
                            BT_Test_Click(sender, e);
                            break;
                    }
                    // The prompt follows LanguageChinese; Cancel hands control to BT_Test_Click
                    // and returns with Timer_Test still disabled, so no setting frame is sent for
                    // this run.
                    if (LanguageChinese)
                    {
                        if (MessageBox.Show("请勿触摸触摸按键" + comboBox_TCH.Text + Environment.NewLine + "然后点击“确认”开始测试",
                            "重要提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.Cancel)
                        {
                            BT_Test_Click(sender, e);
                            return;
                        }
                    }
                    else
                    {
                        if (MessageBox.Show("Do not touch the touch Key" + comboBox_TCH.Text + Environment.NewLine + "then click \"OK\" to start the test.",
                            "Important tips", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.Cancel)
                        {
                            BT_Test_Click(sender, e);
                            return;
                        }
                    }
                    // The first key is split back into its nine fields and written to the combos,
                    // so the SelectedIndex values placed into the frames below belong to the first
                    // combination and not to what the operator last picked. Setting a combo's Text
                    // selects the item with matching text.
                    str = TestPara.ElementAt(0).Key;
                    string[] strtemp = str.Split(';');
                    comboBox_TCH.Text = strtemp[0];
                    comboBox_SetLDO.Text = strtemp[1];
                    comboBox_Bits.Text = strtemp[2];
                    comboBox_TCHCLK.Text = strtemp[3];
                    comboBox_TFFreq.Text = strtemp[4];
                    comboBox_SmoothRank.Text = strtemp[5];
                    comboBox_DFS.Text = strtemp[6];
                    comboBox_OffestC.Text = strtemp[7];
                    comboBox_OffestV.Text = strtemp[8];
                    // The frequency setter runs again now that the first key's TFFreq value is in
                    // its combo.
                    if (radioButton_ScanFreq.Checked)       //通碳调频才需要下发调频寄存器
                    {
                        TFFreq_Set(e, e);
                    }
                    // ReadOK and RxDat_List are cleared before writing, so the next reply seen
                    // belongs to this frame.
                    ReadOK = false;
                    RxDat_List.Clear();
                    // The setup chain starts with command 0x22 carrying the comboBox_TCH index as
                    // its third byte; each following frame goes out only after the board echoes
                    // the one before it.
                    TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x22;
                    TxDat_Array[2] = (byte)comboBox_TCH.SelectedIndex;
                    SerialPort1.Write(TxDat_Array, 0, 3);
                    // TestParaIcnt counts finished combinations over both passes, running from 0
                    // up to twice TestPara.Count.
                    TestParaIcnt = 0;
                    // Each combination gets 20 readings per pass, and the averaging and reduction
                    // below divide by this same field.
                    SamplingTimes = 20;
                    // Two bar steps per combination, one per pass; for example, 17 keys give a
                    // maximum of 34, and TestParaIcnt is later used directly as the bar value.
                    progressBar1.Maximum = TestPara.Count * 2;       //未按与按下各测一遍
                }
                else
                {
                    // When no reply has arrived, the else branch far below counts the wait and
                    // retries or gives up.
                    if (ReadOK)
                    {
                        // Step 1 walks a fixed chain of three-byte frames, where each case is the
                        // command byte last sent and only a reply whose bytes 2 and 3 echo that
                        // command byte and its value triggers the next frame. The order is 0x22,
                        // 0x40, 0x41, 0x42, 0x45, 0x33, 0x43, 0x44, 0x48, 0x49, 0x4A, 0x4B, 0x46
                        // and 0x47, most carrying the SelectedIndex of the combo named in their
                        // case. A reply that does not echo correctly sends nothing and the tail
                        // clears the buffer, so the chain then waits on the timeout branch.
                        if (testStep == 1)          //测试步骤变量工作中
                        {
                            switch (TxDat_Array[1])
                            {
                                case 0x22:
                                    if (RxDat_List[2] == TxDat_Array[1] && RxDat_List[3] == TxDat_Array[2])
                                    {
                                        TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x40;
                                        TxDat_Array[2] = (byte)comboBox_SetLDO.SelectedIndex;
                                        SerialPort1.Write(TxDat_Array, 0, 3);
                                    }
                                    break;
                                case 0x40:
                                    if (RxDat_List[2] == TxDat_Array[1] && RxDat_List[3] == TxDat_Array[2])
                                    {
                                        TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x41;
                                        TxDat_Array[2] = (byte)comboBox_Bits.SelectedIndex;
                                        SerialPort1.Write(TxDat_Array, 0, 3);
                                    }
                                    break;
                                case 0x41:
                                    if (RxDat_List[2] == TxDat_Array[1] && RxDat_List[3] == TxDat_Array[2])
                                    {
                                        TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x42;
                                        TxDat_Array[2] = (byte)comboBox_TCHCLK.SelectedIndex;
                                        SerialPort1.Write(TxDat_Array, 0, 3);
                                    }
                                    break;
                                case 0x42:
                                    if (RxDat_List[2] == TxDat_Array[1] && RxDat_List[3] == TxDat_Array[2])
                                    {
                                        TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x45;
                                        TxDat_Array[2] = (byte)comboBox_TFFreq.SelectedIndex;
                                        SerialPort1.Write(TxDat_Array, 0, 3);
                                    }
                                    break;
                                case 0x45:
                                    if (RxDat_List[2] == TxDat_Array[1] && RxDat_List[3] == TxDat_Array[2])
                                    {
                                        TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x33;
                                        TxDat_Array[2] = (byte)comboBox_SmoothRank.SelectedIndex;
                                        SerialPort1.Write(TxDat_Array, 0, 3);
                                    }
                                    break;
                                case 0x33:
                                    if (RxDat_List[2] == TxDat_Array[1] && RxDat_List[3] == TxDat_Array[2])
                                    {
                                        TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x43;
                                        // Command 0x43 carries a fixed 0 as its value instead of a
                                        // combo index.
                                        TxDat_Array[2] = 0;
                                        SerialPort1.Write(TxDat_Array, 0, 3);
                                    }
                                    break;
                                case 0x43:
                                    if (RxDat_List[2] == TxDat_Array[1] && RxDat_List[3] == TxDat_Array[2])
                                    {
                                        TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x44;
                                        TxDat_Array[2] = (byte)comboBox_DFS.SelectedIndex;
                                        SerialPort1.Write(TxDat_Array, 0, 3);
                                    }
                                    break;
                                case 0x44:
                                    if (RxDat_List[2] == TxDat_Array[1] && RxDat_List[3] == TxDat_Array[2])
                                    {
                                        TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x48;
                                        TxDat_Array[2] = (byte)comboBox_LPFC.SelectedIndex;
                                        SerialPort1.Write(TxDat_Array, 0, 3);
                                    }
                                    break;
                                case 0x48:
                                    if (RxDat_List[2] == TxDat_Array[1] && RxDat_List[3] == TxDat_Array[2])
                                    {
                                        TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x49;
                                        TxDat_Array[2] = (byte)comboBox_CHGain.SelectedIndex;
                                        SerialPort1.Write(TxDat_Array, 0, 3);
                                    }
                                    break;
                                case 0x49:
                                    if (RxDat_List[2] == TxDat_Array[1] && RxDat_List[3] == TxDat_Array[2])
                                    {
                                        TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x4A;
                                        TxDat_Array[2] = (byte)comboBox_InC.SelectedIndex;
                                        SerialPort1.Write(TxDat_Array, 0, 3);
                                    }
                                    break;
                                case 0x4A:
                                    if (RxDat_List[2] == TxDat_Array[1] && RxDat_List[3] == TxDat_Array[2])
                                    {
                                        TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x4B;
                                        TxDat_Array[2] = (byte)comboBox_Res.SelectedIndex;
                                        SerialPort1.Write(TxDat_Array, 0, 3);
                                    }
                                    break;
                                case 0x4B:
                                    if (RxDat_List[2] == TxDat_Array[1] && RxDat_List[3] == TxDat_Array[2])
                                    {
                                        TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x46;
                                        TxDat_Array[2] = (byte)comboBox_OffestC.SelectedIndex;
                                        SerialPort1.Write(TxDat_Array, 0, 3);
                                    }
                                    break;
                                case 0x46:
                                    if (RxDat_List[2] == TxDat_Array[1] && RxDat_List[3] == TxDat_Array[2])
                                    {
                                        TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x47;
                                        TxDat_Array[2] = (byte)comboBox_OffestV.SelectedIndex;
                                        SerialPort1.Write(TxDat_Array, 0, 3);
                                    }
                                    break;
                                case 0x47:
                                    if (RxDat_List[2] == TxDat_Array[1] && RxDat_List[3] == TxDat_Array[2])
                                    {
                                        // After the final echo the two-byte 0xAA 0x55 frame goes
                                        // out, and step 2 reads its reply as one 16-bit sample.
                                        // The response-time list is emptied, the stopwatch
                                        // restarted and TestAverageIcnt loaded, so sampling of the
                                        // first combination begins.
                                        TxDat_Array[0] = 0xAA; TxDat_Array[1] = 0x55;
                                        SerialPort1.Write(TxDat_Array, 0, 2);
                                        testStep = 2;
                                        timerMs.Clear();
                                        timerx.Restart();
                                        progressBar1.BackColor = System.Drawing.Color.FloralWhite;
                                        TestAverageIcnt = SamplingTimes;
                                    }
                                    break;
                                default: break;
                            }
                        }
                        else if (testStep == 2)
                        {
                            // In step 2 a reply while 0x55 is pending is a sample; any other
                            // pending command byte means the reply acknowledges a parameter
                            // change, handled in the else branch.
                            if (TxDat_Array[1] == 0x55)
                            {
                                // The time since the request was written is recorded as this
                                // sample's response time, truncated to whole milliseconds by the
                                // ushort cast.
                                double dTime = timerx.Elapsed.TotalMilliseconds;
                                TestAverageIcnt--;
                                timerMs.Add((ushort)dTime);
                                int iTemp;
                                // The first TestPara.Count combinations form the untouched pass
                                // and the next TestPara.Count form the touched pass over the same
                                // keys; for example, with 17 keys, TestParaIcnt 20 maps to key 3
                                // in the touched pass.
                                if (TestParaIcnt < TestPara.Count) iTemp = TestParaIcnt;
                                else iTemp = TestParaIcnt - TestPara.Count;     //第二轮为按下测试
                                if (TestParaIcnt <= TestPara.Count * 2)
                                {
                                    // Bytes 2 and 3 of the reply form a big-endian 16-bit reading,
                                    // so 0x12 and 0x34 give 4660; the reading is appended to the
                                    // current key's list.
                                    TestPara.ElementAt(iTemp).Value.Add((UInt16)(RxDat_List[2] * 256 + RxDat_List[3]));
                                    label_datShow.Text = (RxDat_List[2] * 256 + RxDat_List[3]).ToString();
                                }
                                // While samples remain, the next request goes out at once and the
                                // stopwatch restarts, so each recorded time covers a single round
                                // trip.
                                if (TestAverageIcnt > 0)
                                {
                                    TxDat_Array[0] = 0xAA; TxDat_Array[1] = 0x55;
                                    SerialPort1.Write(TxDat_Array, 0, 2);
                                    timerx.Restart();
                                }
                                else
                                {
                                    // Once all samples are in, their mean response time (integer
                                    // division by SamplingTimes) is appended after the readings.
                                    // Each key's list thus ends up as 20 untouched readings, the
                                    // untouched mean time, 20 touched readings and the touched
                                    // mean time, 42 entries with SamplingTimes at 20.
                                    int iTemp2 = 0;
                                    foreach (var i in timerMs)
                                    {
                                        int iTemp3 = i;
                                        iTemp2 += iTemp3;
                                    }
                                    iTemp2 = iTemp2 / SamplingTimes;
                                    TestPara.ElementAt(iTemp).Value.Add((UInt16)iTemp2);
                                    timerMs.Clear();
                                    TestParaIcnt++;
                                    // Equality with TestPara.Count marks the end of the untouched
                                    // pass: the bar is set to its midpoint and a modal prompt
                                    // waits for the operator to press the key before the touched
                                    // pass starts again from the first key.
                                    if (TestParaIcnt == TestPara.Count)         //完成未按测试后LED灭灯同时提醒长按触摸盘
                                    {
                                        progressBar1.Value = progressBar1.Maximum / 2;
                                        progressBar1.Refresh();
                                        // P1 formats the fraction as a percentage with one
                                        // decimal, so 17 of 34 shows as 50.0% in an English
                                        // culture.
                                        label_Progress.Text = ((float)progressBar1.Value / (float)progressBar1.Maximum).ToString("P1");
                                        // LED_ON is cleared while the operator is prompted; the
                                        // shared tail sets it again after the next reply.
                                        LED_ON = false;
                                        if (LanguageChinese)
                                        {
                                            MessageBox.Show("请将手指长按触摸盘，然后点击\"确认\"继续测试", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }
                                        else
                                        {
                                            MessageBox.Show("Please press your finger on the touch pad and click \"OK\" to continue the test.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }
                                    }
                                    else if (TestParaIcnt >= TestPara.Count * 2)
                                    {
                                        progressBar1.Value = progressBar1.Maximum;
                                        progressBar1.Refresh();
                                        LED_ON = false;

                                        // temp receives seven figures per key: [0] untouched max
                                        // minus min, [1] touched max minus min, [2] touched mean
                                        // minus untouched mean or 0 when not larger, [3] untouched
                                        // mean response time, [4] touched mean response time, [5]
                                        // untouched mean and [6] touched mean.
                                        Dictionary<string, List<UInt16>> temp = new Dictionary<string, List<UInt16>>(StringComparer.CurrentCultureIgnoreCase);
                                        int iTemp4 = 0;
                                        foreach (var i in TestPara)
                                        {
                                            int noKey = 0;
                                            int iTempNo = 0;                            //按下时的累加值
                                            int iTemp5 = 0;                             //未按时的累加值
                                            int iTemp6 = 0;
                                            int max0 = 0;                                //未按最大值
                                            int min0 = 65535;                            //未按最小值
                                            int pMax1 = 0;                               //带按时最大值
                                            int iTemp7 = 0;
                                            int pMin1 = 65535;                           //带按时最小值  

                                            // The list position noKey decides each value's role: 1
                                            // to SamplingTimes are untouched readings,
                                            // SamplingTimes + 1 is the untouched time,
                                            // SamplingTimes + 2 to 2 × SamplingTimes + 1 are
                                            // touched readings, 2 × SamplingTimes + 2 is the
                                            // touched time, and later positions are skipped. With
                                            // 20 samples these are positions 1–20, 21, 22–41 and
                                            // 42. The equality test for 42 comes before the
                                            // greater-than-41 test, so the touched time is not
                                            // skipped.
                                            foreach (var j in i.Value)              //前有按键种类的sequential结构的数据转换成固定项目格式的数据
                                            {
                                                noKey++;
                                                if (noKey <= SamplingTimes)
                                                {
                                                    // The first reading of each pass, here and at
                                                    // SamplingTimes + 2 below, seeds both max and min,
                                                    // so the 0 and 65535 starting values matter only
                                                    // when a pass has no readings.
                                                    if (noKey == 1)
                                                    {
                                                        max0 = j;
                                                        min0 = j;
                                                        iTemp5 = 0;
                                                    }
                                                    iTemp5 += j;
                                                    if (j < min0) min0 = j; if (j > max0) max0 = j;
                                                }
                                                else if (noKey == SamplingTimes + 1)
                                                {
                                                    iTemp6 = j;
                                                }
                                                else if (noKey == (SamplingTimes * 2) + 2)
                                                {
                                                    iTemp7 = j;
                                                }
                                                else if (noKey > SamplingTimes * 2 + 1)
                                                { }
                                                else
                                                {
                                                    if (noKey == (SamplingTimes + 2))
                                                    {
                                                        pMax1 = j;
                                                        pMin1 = j;
                                                        iTempNo = 0;
                                                    }
                                                    iTempNo += j;
                                                    if (j < pMin1) pMin1 = j;
                                                    if (j > pMax1) pMax1 = j;
                                                }
                                            }
                                            // Sensitivity uses integer means and is clamped at 0;
                                            // for example, an untouched sum of 20000 and a touched
                                            // sum of 24000 give means 1000 and 1200 and a
                                            // difference of 200, while a touched mean at or below
                                            // the untouched one gives 0.
                                            ushort pSen1 = 0;
                                            if ((iTempNo / SamplingTimes) > (iTemp5 / SamplingTimes))
                                            {
                                                pSen1 = (ushort)((iTempNo / SamplingTimes) - (iTemp5 / SamplingTimes));
                                            }
                                            // The seven figures are kept in temp for the selection
                                            // and also appended to the key's own list in TestPara
                                            // after the raw data; only the inner lists change, so
                                            // enumerating TestPara here is not disturbed.
                                            temp.Add(i.Key, new List<ushort> { (UInt16)(max0 - min0), (UInt16)(pMax1 - pMin1), pSen1, (UInt16)iTemp6, (UInt16)iTemp7, (UInt16)(iTemp5 / SamplingTimes), (UInt16)(iTempNo / SamplingTimes) });
                                            TestPara.ElementAt(iTemp4).Value.Add((UInt16)(max0 - min0));                     //最大值-最小值
                                            TestPara.ElementAt(iTemp4).Value.Add((UInt16)(pMax1 - pMin1));
                                            TestPara.ElementAt(iTemp4).Value.Add(pSen1);
                                            TestPara.ElementAt(iTemp4).Value.Add((UInt16)iTemp6);
                                            TestPara.ElementAt(iTemp4).Value.Add((UInt16)iTemp7);
                                            TestPara.ElementAt(iTemp4).Value.Add((UInt16)(iTemp5 / SamplingTimes));
                                            TestPara.ElementAt(iTemp4).Value.Add((UInt16)(iTempNo / SamplingTimes));
                                            iTemp4++;
                                        }

                                        #region 0029版本的测试上下限值处理方式
                                        // A key qualifies when its difference [2] is non-zero,
                                        // touched mean divided by untouched mean is at least 1.1,
                                        // each pass's max-minus-min spread divided by that pass's
                                        // mean is at most 0.5, and both mean response times are
                                        // under 100 ms. For example, means 1000 and 1200 give a
                                        // ratio of 1.2, and an untouched spread of 30 gives 0.03,
                                        // which passes.
                                        float iSenS = 0, iMaxMinS = 0, iSenMaxMinS = 0;
                                        float Sen_Limit = 1.1f, Max_Min_Sen_Limit = 0.5f, iSenTemp = 0f;
                                        int iDispNum = TestParaOK.Count;
                                        // paraDat holds the chosen key, its seven figures in data,
                                        // and in fdata the ratio, the untouched spread ratio and
                                        // the touched spread ratio rounded to two places; an empty
                                        // data list means nothing has been chosen yet.
                                        ParaData paraDat = new ParaData { data = new List<ushort>(), fdata = new List<float>() };      //沉默点等于或大于1.1的从测试结果中选一组最小值与最大值之差小于0.5的测试参数
                                        foreach (var i in temp)
                                        {
                                            // The first qualifying key is taken as it comes; later
                                            // ones replace it only with a strictly larger ratio,
                                            // so among equal ratios the earlier key in table order
                                            // wins.
                                            if (paraDat.data.Count == 0)
                                            {
                                                if (i.Value[2] == 0) continue;
                                                // Float division by a zero mean gives infinity or
                                                // NaN instead of throwing; a zero untouched mean
                                                // makes the spread ratio infinite or NaN, and either
                                                // fails the 0.5 limit.
                                                iSenS = ((float)i.Value[6] / (float)i.Value[5]);
                                                iMaxMinS = (float)i.Value[0] / (float)i.Value[5];
                                                iSenMaxMinS = (float)i.Value[1] / (float)i.Value[6];
                                                if (iSenS >= Sen_Limit && iMaxMinS <= Max_Min_Sen_Limit && iSenMaxMinS <= Max_Min_Sen_Limit && i.Value[3] < 100 && i.Value[4] < 100)
                                                {
                                                    paraDat.key = i.Key;
                                                    paraDat.data = i.Value;
                                                    paraDat.fdata.Clear();
                                                    paraDat.fdata.Add((float)Math.Round(iSenS, 2));
                                                    paraDat.fdata.Add((float)Math.Round(iMaxMinS, 2));
                                                    paraDat.fdata.Add((float)Math.Round(iSenMaxMinS, 2));
                                                    iSenTemp = iSenS;
                                                }
                                            }
                                            else
                                            {
                                                if (i.Value[2] == 0) continue;
                                                iSenS = ((float)i.Value[6] / (float)i.Value[5]);
                                                iMaxMinS = (float)i.Value[0] / (float)i.Value[5];
                                                iSenMaxMinS = (float)i.Value[1] / (float)i.Value[6];
                                                if (iSenS >= Sen_Limit && iMaxMinS <= Max_Min_Sen_Limit && iSenMaxMinS <= Max_Min_Sen_Limit && i.Value[3] < 100 && i.Value[4] < 100)
                                                {
                                                    if (iSenS > iSenTemp)
                                                    {
                                                        paraDat.key = i.Key;
                                                        paraDat.data = i.Value;
                                                        paraDat.fdata.Clear();
                                                        paraDat.fdata.Add((float)Math.Round(iSenS, 2));
                                                        paraDat.fdata.Add((float)Math.Round(iMaxMinS, 2));
                                                        paraDat.fdata.Add((float)Math.Round(iSenMaxMinS, 2));
                                                        iSenTemp = iSenS;
                                                    }
                                                }
                                            }
                                        }
                        #endregion

                                        // With a chosen key, its fields are loaded back into the
                                        // combos and copied into the named columns, and the row is
                                        // painted white over any earlier colour.
                                        if (paraDat.data.Count != 0)        //提炼测试中数据（注意：测试结果偏保守的做法只是取最小噪声的环境中的最佳SEN值）
                                        {
                                            string[] strtemp2 = paraDat.key.Split(';');
                                            comboBox_TCH.Text = strtemp2[0];
                                            comboBox_SetLDO.Text = strtemp2[1];
                                            comboBox_Bits.Text = strtemp2[2];
                                            comboBox_TCHCLK.Text = strtemp2[3];
                                            comboBox_TFFreq.Text = strtemp2[4];
                                            comboBox_SmoothRank.Text = strtemp2[5];
                                            comboBox_DFS.Text = strtemp2[6];
                                            comboBox_OffestC.Text = strtemp2[7];
                                            comboBox_OffestV.Text = strtemp2[8];
                                            dataGridView_160B.Rows[Test_OK_Icnt].HeaderCell.Style.BackColor = System.Drawing.Color.White;
                                            for (int i = 0; i < dataGridView_160B.Rows[Test_OK_Icnt].Cells.Count; i++)
                                            {
                                                dataGridView_160B.Rows[Test_OK_Icnt].Cells[i].Style.BackColor = System.Drawing.Color.White;
                                            }
                                            dataGridView_160B.Rows[Test_OK_Icnt].Cells["Column_SetBits"].Value = comboBox_Bits.Text;
                                            dataGridView_160B.Rows[Test_OK_Icnt].Cells["Column_SetLDO"].Value = comboBox_SetLDO.Text;
                                            dataGridView_160B.Rows[Test_OK_Icnt].Cells["Column_SetCLK"].Value = comboBox_TCHCLK.Text;
                                            dataGridView_160B.Rows[Test_OK_Icnt].Cells["Column_SetTFFreq"].Value = comboBox_TFFreq.Text;
                                            dataGridView_160B.Rows[Test_OK_Icnt].Cells["Column_SetSmoothRank"].Value = comboBox_SmoothRank.Text;
                                            dataGridView_160B.Rows[Test_OK_Icnt].Cells["Column_SetDFS"].Value = comboBox_DFS.Text;
                                            dataGridView_160B.Rows[Test_OK_Icnt].Cells["Column_SetOffestC"].Value = comboBox_OffestC.Text;
                                            dataGridView_160B.Rows[Test_OK_Icnt].Cells["Column_SetOffestV"].Value = comboBox_OffestV.Text;
                                            // The displayed value is half of ratio minus touched
                                            // spread ratio, and below 1.2 it is replaced by (ratio
                                            // − spread − 1.1) × 0.5 + 1.1. For example, ratio 1.50
                                            // and spread 0.04 give 0.73, which becomes 0.18 + 1.1
                                            // = 1.28; ratio 3.00 and spread 0.10 give 1.45, which
                                            // stands.
                                            float iTemp6 = (paraDat.fdata[0] - paraDat.fdata[2]) * 0.5f;
                                            if (iTemp6 < 1.2f)
                                            {
                                                iTemp6 = (float)((paraDat.fdata[0] - paraDat.fdata[2] - 1.1) * 0.5 + 1.1f);
                                            }
                                            // Column 8 shows ten times the displayed value
                                            // rounded, then in brackets ten times the ratio and
                                            // the raw difference; the 1.28 example with ratio 1.50
                                            // and difference 200 shows "13(15,200)".
                                            dataGridView_160B.Rows[Test_OK_Icnt].Cells[8].Value = Math.Round(iTemp6 * 10, 0).ToString() + "(" + Math.Round(paraDat.fdata[0] * 10, 0).ToString() + "," + paraDat.data[2] + ")"; //测试结果中的SEN 10倍显示
                                            // Column 9 joins the untouched and touched mean
                                            // response times, the two spreads and the label_CS
                                            // text with slashes, e.g. "12ms/15ms/30/40/" followed
                                            // by that label's text.
                                            dataGridView_160B.Rows[Test_OK_Icnt].Cells[9].Value = paraDat.data[3] + "ms/" + paraDat.data[4] + "ms/" + paraDat.data[0] + "/" + paraDat.data[1] + "/" + label_CS.Text;  //最大最小值+打开关闭时间 插入噪声
                                            dataGridView_160B.Rows[Test_OK_Icnt].Cells[10].Style.BackColor = System.Drawing.Color.FromArgb(1, 200, 0);
                                            dataGridView_160B.Rows[Test_OK_Icnt].Cells[10].Value = "OK";
                                            // Each successful test appends ten entries to
                                            // OK_Parameter: the nine key fields and the column 8
                                            // text.
                                            OK_Parameter.Add(strtemp2[0]);
                                            OK_Parameter.Add(strtemp2[1]);
                                            OK_Parameter.Add(strtemp2[2]);
                                            OK_Parameter.Add(strtemp2[3]);
                                            OK_Parameter.Add(strtemp2[4]);
                                            OK_Parameter.Add(strtemp2[5]);
                                            OK_Parameter.Add(strtemp2[6]);
                                            OK_Parameter.Add(strtemp2[7]);
                                            OK_Parameter.Add(strtemp2[8]);
                                            OK_Parameter.Add(dataGridView_160B.Rows[Test_OK_Icnt].Cells[8].Value.ToString());
                                            // Test_OK_Icnt advances before the save, so the next
                                            // run writes the following grid row; Xlsx_Save
                                            // receives the whole TestPara table, the "OK" tag and
                                            // the chosen key.
                                            Test_OK_Icnt++;
                                            Xlsx_Save("message", TestPara, "OK", paraDat.key);
                                            label_Progress.Text = ((float)progressBar1.Value / (float)progressBar1.Maximum).ToString("P1");
                                            label_Progress.Refresh();
                                            // The closing message depends on the displayed value:
                                            // below 1.1 it warns of low sensitivity, below 1.1
                                            // plus the touched spread ratio it warns of noise,
                                            // otherwise it reports a plain end. With the
                                            // adjustment above, a ratio minus spread under 1.1
                                            // always lands below 1.1; for example, 0.60 becomes
                                            // (0.60 − 1.1) × 0.5 + 1.1 = 0.85.
                                            if (iTemp6 < 1.1) MessageBox.Show("Test End,Warning!\rThe optimal Sen is small!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            else if (iTemp6 < 1.1 + paraDat.fdata[2]) MessageBox.Show("Test End,Warning!\rExcessive environmental noise!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            else MessageBox.Show("Test End", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }
                                        else            //没有找到合适的参数则提示错误 确认是否稳定测试
                                        {

                                            // When no key met the limits, the choice falls back to
                                            // the largest ratio among keys whose two mean response
                                            // times are both under 100 ms, with no spread or
                                            // zero-difference checks; ties again keep the earlier
                                            // key.
                                            foreach (var i in temp)         //在开关时间都小于100ms的参数中
                                            {                           //取灵敏度最大值
                                                if (paraDat.data.Count == 0)
                                                {
                                                    iSenS = ((float)i.Value[6] / (float)i.Value[5]);
                                                    iMaxMinS = (float)i.Value[0] / (float)i.Value[5];
                                                    iSenMaxMinS = (float)i.Value[1] / (float)i.Value[6];
                                                    if (i.Value[3] < 100 && i.Value[4] < 100)
                                                    {
                                                        paraDat.key = i.Key;
                                                        paraDat.data = i.Value;
                                                        paraDat.fdata.Clear();
                                                        paraDat.fdata.Add((float)Math.Round(iSenS, 2));
                                                        paraDat.fdata.Add((float)Math.Round(iMaxMinS, 2));
                                                        paraDat.fdata.Add((float)Math.Round(iSenMaxMinS, 2));
                                                        iSenTemp = iSenS;
                                                    }
                                                }
                                                else
                                                {
                                                    iSenS = ((float)i.Value[6] / (float)i.Value[5]);
                                                    iMaxMinS = (float)i.Value[0] / (float)i.Value[5];
                                                    iSenMaxMinS = (float)i.Value[1] / (float)i.Value[6];
                                                    if (i.Value[3] < 100 && i.Value[4] < 100)
                                                    {
                                                        if (iSenS > iSenTemp)
                                                        {
                                                            paraDat.key = i.Key;
                                                            paraDat.data = i.Value;
                                                            paraDat.fdata.Clear();
                                                            paraDat.fdata.Add((float)Math.Round(iSenS, 2));
                                                            paraDat.fdata.Add((float)Math.Round(iMaxMinS, 2));
                                                            paraDat.fdata.Add((float)Math.Round(iSenMaxMinS, 2));
                                                            iSenTemp = iSenS;
                                                        }
                                                    }
                                                }
                                            }
                                            // If even that finds nothing, the first key in the
                                            // table is used, so a row and a save are still
                                            // produced.
                                            if (paraDat.data.Count == 0)
                                            {
                                                var first = temp.First();
                                                iSenS = ((float)first.Value[6] / (float)first.Value[5]);
                                                iMaxMinS = (float)first.Value[0] / (float)first.Value[5];
                                                iSenMaxMinS = (float)first.Value[1] / (float)first.Value[6];
                                                paraDat.key = first.Key;
                                                paraDat.data = first.Value;
                                                paraDat.fdata.Clear();
                                                paraDat.fdata.Add((float)Math.Round(iSenS, 2));
                                                paraDat.fdata.Add((float)Math.Round(iMaxMinS, 2));
                                                paraDat.fdata.Add((float)Math.Round(iSenMaxMinS, 2));
                                            }
                                            string[] strtemp2 = paraDat.key.Split(';');
                                            comboBox_TCH.Text = strtemp2[0];
                                            comboBox_SetLDO.Text = strtemp2[1];
                                            comboBox_Bits.Text = strtemp2[2];
                                            comboBox_TCHCLK.Text = strtemp2[3];
                                            comboBox_TFFreq.Text = strtemp2[4];
                                            comboBox_SmoothRank.Text = strtemp2[5];
                                            comboBox_DFS.Text = strtemp2[6];
                                            comboBox_OffestC.Text = strtemp2[7];
                                            comboBox_OffestV.Text = strtemp2[8];
                                            dataGridView_160B.Rows[Test_OK_Icnt].Cells["Column_SetBits"].Value = comboBox_Bits.Text;
                                            dataGridView_160B.Rows[Test_OK_Icnt].Cells["Column_SetLDO"].Value = comboBox_SetLDO.Text;
                                            dataGridView_160B.Rows[Test_OK_Icnt].Cells["Column_SetCLK"].Value = comboBox_TCHCLK.Text;
                                            dataGridView_160B.Rows[Test_OK_Icnt].Cells["Column_SetTFFreq"].Value = comboBox_TFFreq.Text;
                                            dataGridView_160B.Rows[Test_OK_Icnt].Cells["Column_SetSmoothRank"].Value = comboBox_SmoothRank.Text;
                                            dataGridView_160B.Rows[Test_OK_Icnt].Cells["Column_SetDFS"].Value = comboBox_DFS.Text;
                                            dataGridView_160B.Rows[Test_OK_Icnt].Cells["Column_SetOffestC"].Value = comboBox_OffestC.Text;
                                            dataGridView_160B.Rows[Test_OK_Icnt].Cells["Column_SetOffestV"].Value = comboBox_OffestV.Text;
                                            // In this fallback the displayed value is 0.9 times
                                            // ratio minus spread with no pull toward 1.1; for
                                            // example, ratio 1.05 and spread 0.20 give 0.765,
                                            // shown as 8 in column 8.
                                            float iTemp6 = (paraDat.fdata[0] - paraDat.fdata[2]) * 0.9f;
                                            dataGridView_160B.Rows[Test_OK_Icnt].Cells[8].Value = Math.Round(iTemp6 * 10, 0).ToString() + "(" + Math.Round(paraDat.fdata[0] * 10, 0).ToString() + "," + paraDat.data[2] + ")"; //测试结果中的SEN 10倍显示
                                            dataGridView_160B.Rows[Test_OK_Icnt].Cells[9].Value = paraDat.data[3] + "ms/" + paraDat.data[4] + "ms/" + paraDat.data[0] + "/" + paraDat.data[1] + "/" + label_CS.Text;  //最大最小值+打开关闭时间
                                            // The row and its header are painted orange and marked
                                            // NG, and the save is tagged "NG"; OK_Parameter
                                            // receives nothing on this path.
                                            dataGridView_160B.Rows[Test_OK_Icnt].Cells[10].Value = "NG";
                                            dataGridView_160B.Rows[Test_OK_Icnt].HeaderCell.Style.BackColor = System.Drawing.Color.FromArgb(255, 80, 0);
                                            for (int i = 0; i < dataGridView_160B.Rows[Test_OK_Icnt].Cells.Count; i++)
                                            {
                                                dataGridView_160B.Rows[Test_OK_Icnt].Cells[i].Style.BackColor = System.Drawing.Color.FromArgb(255, 80, 0);
                                            }
                                            Test_OK_Icnt++;
                                            Xlsx_Save("message", TestPara, "NG", paraDat.key);
                                            label_Progress.Text = ((float)progressBar1.Value / (float)progressBar1.Maximum).ToString("P1");
                                            label_Progress.Refresh();
                                            MessageBox.Show("Test End，No suitable touch parameters are found, please adjust the test conditions to test or optimize the test board."
                                                , "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        }
                                        // Both endings hand control to BT_Test_Click, clear the
                                        // receive state and return without re-enabling Timer_Test.
                                        BT_Test_Click(sender, e);
                                        RxDat_List.Clear();
                                        ReadOK = false;
                                        return;
                                    }
                                    // Otherwise the next key is loaded into the combos and only
                                    // the setting that varies in the current mode is sent: OffestV
                                    // for Single, TFFreq for ScanFreq, TCHCLK for ScanCLK.
                                    if (TestParaIcnt < TestPara.Count) iTemp = TestParaIcnt;
                                    else iTemp = TestParaIcnt - TestPara.Count;     //第二轮为按下测试
                                    string str = TestPara.ElementAt(iTemp).Key;
                                    string[] strtemp = str.Split(';');
                                    comboBox_TCH.Text = strtemp[0];
                                    comboBox_SetLDO.Text = strtemp[1];
                                    comboBox_Bits.Text = strtemp[2];
                                    comboBox_TCHCLK.Text = strtemp[3];
                                    comboBox_TFFreq.Text = strtemp[4];
                                    comboBox_SmoothRank.Text = strtemp[5];
                                    comboBox_DFS.Text = strtemp[6];
                                    comboBox_OffestC.Text = strtemp[7];
                                    comboBox_OffestV.Text = strtemp[8];
                                    switch (TestMode_160B)
                                    {
                                        case Mode_160B.Single:
                                            TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x47; TxDat_Array[2] = (byte)comboBox_OffestV.SelectedIndex;
                                            break;
                                        case Mode_160B.ScanFreq:
                                            TFFreq_Set(e, e);
                                            TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x45; TxDat_Array[2] = (byte)comboBox_TFFreq.SelectedIndex;
                                            break;
                                        case Mode_160B.ScanCLK:
                                            TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x42; TxDat_Array[2] = (byte)comboBox_TCHCLK.SelectedIndex;
                                            break;
                                        // Auto compares against oldDat and oldDat2, fields that
                                        // keep the last sent OffestV and TFFreq texts across ticks
                                        // and runs; OffestV is sent when it changed, and TFFreq
                                        // only when OffestV matched.
                                        case Mode_160B.Auto:
                                            if (oldDat != comboBox_OffestV.Text)
                                            {
                                                oldDat = comboBox_OffestV.Text;
                                                TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x47; TxDat_Array[2] = (byte)comboBox_OffestV.SelectedIndex;
                                            }
                                            else
                                            {
                                                if (oldDat2 != comboBox_TFFreq.Text)
                                                {
                                                    oldDat2 = comboBox_TFFreq.Text;
                                                    TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x45; TxDat_Array[2] = (byte)comboBox_TFFreq.SelectedIndex;
                                                }
                                            }
                                            break;
                                        default: break;
                                    }
                                    // The change frame is written as three bytes, and its echo
                                    // comes back in step 2 with TxDat_Array[1] not equal to 0x55,
                                    // so the else branch below handles it.
                                    SerialPort1.Write(TxDat_Array, 0, 3);
                                }
                            }
                            else         //参数切换的应答处理
                            {
                                // Single and ScanCLK start the next sampling run on any reply to
                                // the change frame without comparing the echo, while Auto starts
                                // it only when the pending command is 0x47 and the echo matches.
                                if (TestMode_160B == Mode_160B.Single || TestMode_160B == Mode_160B.ScanCLK)     //单测比通碳调频多一步
                                {
                                    TestAverageIcnt = SamplingTimes;    //Stabile sample times
                                    TxDat_Array[0] = 0xAA; TxDat_Array[1] = 0x55;
                                    SerialPort1.Write(TxDat_Array, 0, 2);
                                }
                                else if (TestMode_160B == Mode_160B.Auto)        //自动模式比通碳调频多一步
                                {
                                    if (TxDat_Array[1] == 0x47) if (RxDat_List[2] == TxDat_Array[1] && RxDat_List[3] == TxDat_Array[2])         //频繁切换的通讯保证需要这种判断
                                        {
                                            TestAverageIcnt = SamplingTimes;    //Stabile sample times
                                            TxDat_Array[0] = 0xAA; TxDat_Array[1] = 0x55;
                                            SerialPort1.Write(TxDat_Array, 0, 2);
                                        }
                                }

                                // ScanFreq, and Auto while the pending command is 0x45, walk a
                                // shorter chain after the frequency frame (0x45, 0x48, 0x49, 0x4A,
                                // 0x4B), each step on a matching echo, and start sampling after
                                // 0x4B.
                                if (TestMode_160B == Mode_160B.ScanFreq || (TestMode_160B == Mode_160B.Auto && TxDat_Array[1] == 0x45))
                                {
                                    switch (TxDat_Array[1])
                                    {
                                        case 0x45:
                                            if (RxDat_List[2] == TxDat_Array[1] && RxDat_List[3] == TxDat_Array[2])
                                            {
                                                TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x48;
                                                TxDat_Array[2] = (byte)comboBox_LPFC.SelectedIndex;
                                                SerialPort1.Write(TxDat_Array, 0, 3);
                                            }
                                            break;
                                        case 0x48:
                                            if (RxDat_List[2] == TxDat_Array[1] && RxDat_List[3] == TxDat_Array[2])
                                            {
                                                TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x49;
                                                TxDat_Array[2] = (byte)comboBox_CHGain.SelectedIndex;
                                                SerialPort1.Write(TxDat_Array, 0, 3);
                                            }
                                            break;
                                        case 0x49:
                                            if (RxDat_List[2] == TxDat_Array[1] && RxDat_List[3] == TxDat_Array[2])
                                            {
                                                TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x4A;
                                                TxDat_Array[2] = (byte)comboBox_InC.SelectedIndex;
                                                SerialPort1.Write(TxDat_Array, 0, 3);
                                            }
                                            break;
                                        case 0x4A:
                                            if (RxDat_List[2] == TxDat_Array[1] && RxDat_List[3] == TxDat_Array[2])
                                            {
                                                TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x4B;
                                                TxDat_Array[2] = (byte)comboBox_Res.SelectedIndex;
                                                SerialPort1.Write(TxDat_Array, 0, 3);
                                            }
                                            break;
                                        case 0x4B:
                                            if (RxDat_List[2] == TxDat_Array[1] && RxDat_List[3] == TxDat_Array[2])
                                            {
                                                TestAverageIcnt = SamplingTimes;    //Stabile sample times
                                                TxDat_Array[0] = 0xAA;
                                                TxDat_Array[1] = 0x55;
                                                SerialPort1.Write(TxDat_Array, 0, 2);
                                            }
                                            break;
                                    }
                                }
                                // Whatever the change reply led to, the response-time list is
                                // emptied and the stopwatch restarted here, so the first sample's
                                // time is measured from this point.
                                timerMs.Clear();
                                timerx.Restart();
                                progressBar1.BackColor = System.Drawing.Color.FloralWhite;
                            }
                        }
                        // Shared tail after any handled reply: the timeout counter restarts, the
                        // receive buffer is cleared for the next reply, and LED_ON is set.
                        testOverTime_mS = 0;
                        RxDat_List.Clear();
                        ReadOK = false;
                        LED_ON = true;
                        progressBar1.Refresh();
                        label_Progress.Text = ((float)progressBar1.Value / (float)progressBar1.Maximum).ToString("P1");
                        // The bar follows TestParaIcnt, which stays within the maximum of twice
                        // the key count; it is left alone while no combination has finished yet.
                        if (TestParaIcnt > 0)
                        {
                            progressBar1.Value = TestParaIcnt;
                            progressBar1.Refresh();
                        }
                    }
                    else
                    {
                        // Without a reply, the wait grows by one timer interval per tick, and
                        // retries fire only when the total equals 200, 250 or 300 exactly. The
                        // interval must divide those totals: 50 ms hits all three, while 70 ms
                        // hits none and leaves only the 500 ms cutoff.
                        testOverTime_mS += Timer_Test.Interval;
                        if (testOverTime_mS == 200 || testOverTime_mS == 250 || testOverTime_mS == 300)
                        {
                            // The retry writes the frame this table lists after the pending
                            // command, not the pending frame itself, in its own order, such as
                            // 0x42 followed by 0x43 and 0x47 followed by 0x43. Pending commands
                            // 0x40, 0x33 and 0x55 have no entry, so their timeouts send nothing.
                            switch (TxDat_Array[1])
                            {
                                case 0x22:
                                    TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x40;
                                    TxDat_Array[2] = (byte)comboBox_SetLDO.SelectedIndex;
                                    SerialPort1.Write(TxDat_Array, 0, 3);
                                    break;
                                case 0x41:
                                    TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x42;
                                    TxDat_Array[2] = (byte)comboBox_TCHCLK.SelectedIndex;
                                    SerialPort1.Write(TxDat_Array, 0, 3);
                                    break;
                                case 0x42:
                                    TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x43;
                                    TxDat_Array[2] = 0;
                                    SerialPort1.Write(TxDat_Array, 0, 3);
                                    break;
                                case 0x43:
                                    TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x44;
                                    TxDat_Array[2] = (byte)comboBox_DFS.SelectedIndex;
                                    SerialPort1.Write(TxDat_Array, 0, 3);
                                    break;
                                case 0x44:
                                    TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x45;
                                    TxDat_Array[2] = (byte)comboBox_TFFreq.SelectedIndex;
                                    SerialPort1.Write(TxDat_Array, 0, 3);
                                    break;
                                case 0x45:
                                    TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x48;
                                    TxDat_Array[2] = (byte)comboBox_LPFC.SelectedIndex;
                                    SerialPort1.Write(TxDat_Array, 0, 3);
                                    break;
                                case 0x48:
                                    TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x49;
                                    TxDat_Array[2] = (byte)comboBox_CHGain.SelectedIndex;
                                    SerialPort1.Write(TxDat_Array, 0, 3);
                                    break;
                                case 0x49:
                                    TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x4A;
                                    TxDat_Array[2] = (byte)comboBox_InC.SelectedIndex;
                                    SerialPort1.Write(TxDat_Array, 0, 3);
                                    break;
                                case 0x4A:
                                    TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x4B;
                                    TxDat_Array[2] = (byte)comboBox_Res.SelectedIndex;
                                    SerialPort1.Write(TxDat_Array, 0, 3);
                                    break;
                                case 0x4B:
                                    TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x46;
                                    TxDat_Array[2] = (byte)comboBox_OffestC.SelectedIndex;
                                    SerialPort1.Write(TxDat_Array, 0, 3);
                                    break;
                                case 0x46:
                                    TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x47;
                                    TxDat_Array[2] = (byte)comboBox_OffestV.SelectedIndex;
                                    SerialPort1.Write(TxDat_Array, 0, 3);
                                    break;
                                case 0x47:
                                    TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x43;
                                    TxDat_Array[2] = 0;
                                    SerialPort1.Write(TxDat_Array, 0, 3);
                                    break;
                            }
                            ReadOK = false;
                            RxDat_List.Clear();
                        }
                        // Past 500 ms the board is treated as disconnected: the status label turns
                        // red, testStep returns to 0 so the next test tick starts again at setup,
                        // and BT_Test_Click takes over before the return with the timer off.
                        if (testOverTime_mS > 500)
                        {
                            LED_ON = false;
                            DeviceConnected = false;
                            Lab_State.BackColor = Color.FromArgb(200, 255, 0, 0);
                            if (LanguageChinese)
                            {
                                Lab_State.Text = "连接中断";
                                MessageBox.Show("测试板连接中断！！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                Lab_State.Text = "OverTime";
                                MessageBox.Show("The test board is disconnected.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            testStep = 0;
                            testOverTime_mS = 0;
                            progressBar1.BackColor = Color.Red;
                            BT_Test_Click(sender, e);
                            return;
                        }
                    }
                }
            }
            #endregion
            #region 触摸芯片波形
            else if (Draw_Flag)   //如果开启绘制波形 开启按钮“BT_Draw”
            {
                // Waveform mode sets LED_ON on every tick, whereas the test branch sets it only
                // after handling a reply.
                LED_ON = true;
                // Test_Icnt at 0 marks the first waveform tick, which starts the same setup chain
                // as test step 1 with the 0x22 frame; after that, replies drive the chain.
                if (Test_Icnt == 0)
                {
                    TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x22;
                    TxDat_Array[2] = (byte)comboBox_TCH.SelectedIndex;
                    SerialPort1.Write(TxDat_Array, 0, 3);
                    Test_Icnt = 1;
                }
                if (ReadOK)       //判断是否收到之前下发的命令
                {
                    TestOverTime20ms = 0;
                    // The chain and echo checks match test step 1, except that the 0x47 echo leads
                    // straight to the 0xAA 0x55 request with no separate step, and every later
                    // 0x55 reply lands in the polling case below.
                    switch (TxDat_Array[1])
                    {
                        case 0x22:
                            if (RxDat_List[2] == TxDat_Array[1] && RxDat_List[3] == TxDat_Array[2])
                            {
                                TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x40;
                                TxDat_Array[2] = (byte)comboBox_SetLDO.SelectedIndex;
                                SerialPort1.Write(TxDat_Array, 0, 3);
                            }
                            break;
                        case 0x40:
                            if (RxDat_List[2] == TxDat_Array[1] && RxDat_List[3] == TxDat_Array[2])
                            {
                                TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x41;
                                TxDat_Array[2] = (byte)comboBox_Bits.SelectedIndex;
                                SerialPort1.Write(TxDat_Array, 0, 3);
                            }
                            break;
                        case 0x41:
                            if (RxDat_List[2] == TxDat_Array[1] && RxDat_List[3] == TxDat_Array[2])
                            {
                                TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x42;
                                TxDat_Array[2] = (byte)comboBox_TCHCLK.SelectedIndex;
                                SerialPort1.Write(TxDat_Array, 0, 3);
                            }
                            break;
                        case 0x42:
                            if (RxDat_List[2] == TxDat_Array[1] && RxDat_List[3] == TxDat_Array[2])
                            {
                                TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x45;
                                TxDat_Array[2] = (byte)comboBox_TFFreq.SelectedIndex;
                                SerialPort1.Write(TxDat_Array, 0, 3);
                            }
                            break;
                        case 0x45:
                            if (RxDat_List[2] == TxDat_Array[1] && RxDat_List[3] == TxDat_Array[2])
                            {
                                TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x33;
                                TxDat_Array[2] = (byte)comboBox_SmoothRank.SelectedIndex;
                                SerialPort1.Write(TxDat_Array, 0, 3);
                            }
                            break;
                        case 0x33:
                            if (RxDat_List[2] == TxDat_Array[1] && RxDat_List[3] == TxDat_Array[2])
                            {
                                TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x43;
                                TxDat_Array[2] = 0;
                                SerialPort1.Write(TxDat_Array, 0, 3);
                            }
                            break;
                        case 0x43:
                            if (RxDat_List[2] == TxDat_Array[1] && RxDat_List[3] == TxDat_Array[2])
                            {
                                TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x44;
                                TxDat_Array[2] = (byte)comboBox_DFS.SelectedIndex;
                                SerialPort1.Write(TxDat_Array, 0, 3);
                            }
                            break;
                        case 0x44:
                            if (RxDat_List[2] == TxDat_Array[1] && RxDat_List[3] == TxDat_Array[2])
                            {
                                TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x48;
                                TxDat_Array[2] = (byte)comboBox_LPFC.SelectedIndex;
                                SerialPort1.Write(TxDat_Array, 0, 3);
                            }
                            break;
                        case 0x48:
                            if (RxDat_List[2] == TxDat_Array[1] && RxDat_List[3] == TxDat_Array[2])
                            {
                                TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x49;
                                TxDat_Array[2] = (byte)comboBox_CHGain.SelectedIndex;
                                SerialPort1.Write(TxDat_Array, 0, 3);
                            }
                            break;
                        case 0x49:
                            if (RxDat_List[2] == TxDat_Array[1] && RxDat_List[3] == TxDat_Array[2])
                            {
                                TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x4A;
                                TxDat_Array[2] = (byte)comboBox_InC.SelectedIndex;
                                SerialPort1.Write(TxDat_Array, 0, 3);
                            }
                            break;
                        case 0x4A:
                            if (RxDat_List[2] == TxDat_Array[1] && RxDat_List[3] == TxDat_Array[2])
                            {
                                TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x4B;
                                TxDat_Array[2] = (byte)comboBox_Res.SelectedIndex;
                                SerialPort1.Write(TxDat_Array, 0, 3);
                            }
                            break;
                        case 0x4B:
                            if (RxDat_List[2] == TxDat_Array[1] && RxDat_List[3] == TxDat_Array[2])
                            {
                                TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x46;
                                TxDat_Array[2] = (byte)comboBox_OffestC.SelectedIndex;
                                SerialPort1.Write(TxDat_Array, 0, 3);
                            }
                            break;
                        case 0x46:
                            if (RxDat_List[2] == TxDat_Array[1] && RxDat_List[3] == TxDat_Array[2])
                            {
                                TxDat_Array[0] = 0xAB; TxDat_Array[1] = 0x47;
                                TxDat_Array[2] = (byte)comboBox_OffestV.SelectedIndex;
                                SerialPort1.Write(TxDat_Array, 0, 3);
                            }
                            break;
                        case 0x47:
                            if (RxDat_List[2] == TxDat_Array[1] && RxDat_List[3] == TxDat_Array[2])
                            {
                                TxDat_Array[0] = 0xAA; TxDat_Array[1] = 0x55;
                                SerialPort1.Write(TxDat_Array, 0, 2);
                            }
                            break;
                        case 0x55:
                            {
                                // Display_Data is locked because other code reads these queues;
                                // queue 0 holds raw readings and queue 1 the reference line, and
                                // both are trimmed together.
                                lock (Display_Data)     //绘制波形时锁定公共变量数据
                                {
                                    // Trimming once more than 201 items are held caps each queue
                                    // at 202: at 202 one item leaves and one arrives, and below
                                    // that the queue grows by one per reply.
                                    if (Display_Data[0].Count > 201)
                                    {
                                        Display_Data[0].Dequeue();      //队列Queue
                                        Display_Data[1].Dequeue();
                                    }
                                    Display_Data[0].Enqueue((UInt16)(RxDat_List[2] * 256 + RxDat_List[3]));
                                    // A reference of 0 means none yet, so the first reading
                                    // becomes the reference.
                                    if (Ref_Data == 0) { Ref_Data = (UInt16)(RxDat_List[2] * 256 + RxDat_List[3]); Display_Data[1].Enqueue(Ref_Data); }   //触摸绘制波形的参考基准值更新
                                    else
                                    {
                                        if ((UInt16)(RxDat_List[2] * 256 + RxDat_List[3]) > Ref_Data)
                                        {
                                            // The reference rises by only 1 after five consecutive
                                            // higher readings, so a sustained rise moves it
                                            // slowly, one count per five replies; any equal or
                                            // lower reading resets the rise count.
                                            Icnt_Up++; Icnt_Down = 0; if (Icnt_Up >= 5) { Icnt_Up = 0; Ref_Data++; }         //统计5次连续电容数据变大则认为这个值是新的参考值
                                        }
                                        else if ((UInt16)(RxDat_List[2] * 256 + RxDat_List[3]) < Ref_Data)
                                        {
                                            Icnt_Down++; Icnt_Up = 0;
                                            if (Icnt_Down > 3)       //统计连续4次电容比参考值小 参考值取平均快速刷新
                                            {
                                                // On the fourth consecutive lower reading the
                                                // reference jumps to the average of itself and that
                                                // reading; for example, reference 1000 and reading
                                                // 900 give cha = 500 − 450 = 50 and a new reference
                                                // of 950.
                                                Icnt_Down = 0; ushort cha = (ushort)((ushort)(Ref_Data / 2) - (RxDat_List[2] * 256 + RxDat_List[3]) / 2);
                                                if (Ref_Data > cha)
                                                {
                                                    Ref_Data = (UInt16)((Ref_Data + (UInt16)(RxDat_List[2] * 256 + RxDat_List[3])) / 2);
                                                }
                                                else
                                                {
                                                    Ref_Data--;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            Icnt_Up = 0; Icnt_Down = 0;
                                        }
                                        Display_Data[1].Enqueue(Ref_Data);
                                    }
                                }
                                // The next request goes out immediately, so the waveform is
                                // sampled once per reply, paced by the tick interval because one
                                // reply is handled per tick.
                                TxDat_Array[0] = 0xAA; TxDat_Array[1] = 0x55;
                                SerialPort1.Write(TxDat_Array, 0, 2);
                                label_datShow.Text = (RxDat_List[2] * 256 + RxDat_List[3]).ToString();
                                label_WaveDatDis.Text = (RxDat_List[2] * 256 + RxDat_List[3]).ToString();
                                break;
                            }
                        default: break;
                    }
                    // Each handled reply, matching or not, clears the buffer; a mismatched echo
                    // sends nothing, and the retry logic below resends the pending frame.
                    RxDat_List.Clear();
                    ReadOK = false;
                }
                else   //没有收到之前发送的命令
                {
                    // Here retries resend the pending frame itself, two bytes for the 0x55 request
                    // and three otherwise, at 50, 100 and 150 ms of waiting; as in the test
                    // branch, the interval has to divide these totals for them to fire.
                    TestOverTime20ms += Timer_Test.Interval;
                    if (TestOverTime20ms == 50 || TestOverTime20ms == 100 || TestOverTime20ms == 150)       //小于150ms重试的条件
                    {
                        if (TxDat_Array[1] == 0x55)
                        {
                            RxDat_List.Clear();
                            ReadOK = false;
                            SerialPort1.Write(TxDat_Array, 0, 2);
                        }
                        else
                        {
                            RxDat_List.Clear();
                            ReadOK = false;
                            SerialPort1.Write(TxDat_Array, 0, 3);
                        }

                    }
                    // Past 200 ms without a reply the board is marked disconnected and
                    // BT_Draw_Click takes over, and the timer stays off on this return.
                    if (TestOverTime20ms > 200)      //大于200无响应判定断开
                    {
                        LED_ON = false;
                        DeviceConnected = false;
                        Lab_State.BackColor = Color.FromArgb(200, 255, 0, 0);
                        if (LanguageChinese)
                        {
                            Lab_State.Text = "连接中断";
                            MessageBox.Show("测试板连接中断！！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            Lab_State.Text = "OverTime";
                            MessageBox.Show("The test board is disconnected.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        TestOverTime20ms = 0;
                        progressBar1.BackColor = Color.Red;
                        BT_Draw_Click(sender, e);
                        return;
                    }
                }
            }
            #endregion
            // Only ticks that reach this line re-enable the timer, so each tick's work is finished
            // before the next one can begin.
            Timer_Test.Enabled = true;
        }
        #endregion
    }
}
