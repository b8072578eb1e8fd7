using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ClosedXML.Excel;
using System.Runtime.CompilerServices;

namespace Smart_Touch_2023_H1
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// EP160B 测试
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Timer_160BTestTick(object sender, EventArgs e)
        {
            // The timer is off for the whole tick and turned back on only at the very end. Message
            // boxes run a modal loop that keeps pumping window messages, so this stops another
            // tick from running inside this one. Every early return leaves the timer off, and that
            // is how a finished, cancelled or timed-out session stops ticking.
            Timer_Test.Enabled = false;
            // Test mode comes first: while TestFlag is set, the Draw_Flag branch is not reached in
            // the same tick.
            if (TestFlag) //测试标志位
            {
                string strWriteData;
                List<ushort> values;
                // testStep 0 runs once per session. It prepares the grid row, builds the parameter
                // sets, asks the operator to keep off the key and sends the first frame. Every
                // later tick goes to the reply-driven branch.
                if (testStep == 0)
                {
                    // Set Tflash before the test.
                    if (radioButton_ScanFreq.Checked)
                    {
                        // TFFreq_Set receives e for both of its arguments. It is called here with
                        // the values still in the boxes, and again once the first set has been
                        // loaded into them.
                        TFFreq_Set(e, e);
                    }
                    // Moving to step 1 here means the following ticks wait for the reply to the
                    // channel frame sent at the end of this block.
                    testStep = 1;
                    // Keeps at least one row past the result row Test_OK_Icnt. Example: with only
                    // the grid's new row present (Count 1) and Test_OK_Icnt 0, one row is added,
                    // so row 0 is a real row that can hold results.
                    if (dataGridView_160B.Rows.Count <= Test_OK_Icnt + 1)
                    {
                        DataGridViewRow row = new DataGridViewRow();
                        dataGridView_160B.Rows.Add(row);
                    }
                    // The row header shows when this run started. Test_OK_Icnt is the row that
                    // will receive this run's verdict.
                    dataGridView_160B.Rows[Test_OK_Icnt].HeaderCell.Value = DateTime.Now.ToShortTimeString();
                    //Clease Display
                    for (int j = 0; j < dataGridView_160B.ColumnCount; j++)
                    {
                        DataGridViewColumn column = dataGridView_160B.Columns[j];
                        if (column is DataGridViewTextBoxColumn)
                        {
                            if ((Test_OK_Icnt < dataGridView_160B.Rows.Count) )
                            {
                                if (!dataGridView_160B.Rows[Test_OK_Icnt].IsNewRow)
                                {
                                    dataGridView_160B.Rows[Test_OK_Icnt].Cells[j].Value = "--";
                                }
                            }
                        }
                    }
                    // Moves focus to column 10 of the second-to-last row. That is the last data
                    // row when the new row sits at the end. The grid needs at least two rows and
                    // eleven columns here.
                    dataGridView_160B.CurrentCell = dataGridView_160B[10, (dataGridView_160B.Rows.Count - 2)];
                    // The previous run's dictionary stays reachable as TestParaOld. Keys compare
                    // case-insensitively under the current culture, and Add throws
                    // ArgumentException on a repeated key, so a swept combo box that holds the
                    // same text twice stops the build.
                    TestParaOld = TestPara;
                    TestPara = new Dictionary<string, List<ushort>>(StringComparer.CurrentCultureIgnoreCase);
                    // values is replaced by a fresh list for every key below, so each set owns its
                    // own sample list.
                    values = new List<ushort>();
                    // Get parameter sets
                    if (radioButton_ScanV.Checked) TestMode_160B = Mode_160B.Single;
                    else if (radioButton_ScanFreq.Checked) TestMode_160B = Mode_160B.ScanFreq;
                    else if (radioButton_ScanCLK.Checked) TestMode_160B = Mode_160B.ScanCLK;
                    else if (radioButton_AutoTest.Checked) TestMode_160B = Mode_160B.Auto;
                    // If none of the four radio buttons is checked, TestMode_160B keeps its value
                    // from the last run. Each case builds keys with nine fields in the fixed order
                    // TCH;SetLDO;Bits;TCHCLK;TFFreq;SmoothRank;DFS;OffestC;OffestV; and only the
                    // swept fields vary.
                    switch (TestMode_160B)
                    {
                        case Mode_160B.Single:
                            // With the first LDO entry selected, only the OffestV items from index
                            // 16 on are swept, in list order. Any other LDO choice sweeps every
                            // OffestV item from last to first. With 24 items that gives 8 sets
                            // (items 16 to 23) against 24 sets.
                            if (comboBox_SetLDO.SelectedIndex == 0)//LDO VDD=3.3V
                            {
                                int VddV = 16;//3.30/0.1875=17.6
                                // Create a new list containing only the items from VddV onwards
                                List<string> updatedItems = comboBox_OffestV.Items.Cast<string>().Skip(VddV).ToList();

                                foreach (string item in updatedItems)
                                // Add new parameter sets to the dictionary
                                {
                                    values = new List<ushort>();
                                    strWriteData = comboBox_TCH.Text + ";" +
                                       comboBox_SetLDO.Text + ";" +
                                       comboBox_Bits.Text + ";" +
                                       comboBox_TCHCLK.Text + ";" +
                                       comboBox_TFFreq.Text + ";" +
                                       comboBox_SmoothRank.Text + ";" +
                                       comboBox_DFS.Text + ";" +
                                       comboBox_OffestC.Text + ";" +
                                       item + ";";
                                    // The trailing ';' means a later Split gives ten parts, the
                                    // last one empty. Only parts 0 to 8 are read back.
                                    TestPara.Add(strWriteData, values);
                                }

                            }
                            else//LDO VDD~LDO PAO
                            {
                                // Reverse() walks the items from last to first, so the first set
                                // tested uses the last OffestV entry.
                                foreach (string item in comboBox_OffestV.Items.Cast<string>().Reverse())
                                // Add new parameter sets to the dictionary
                                {
                                    values = new List<ushort>();
                                    strWriteData = comboBox_TCH.Text + ";" +
                                                   comboBox_SetLDO.Text + ";" +
                                                   comboBox_Bits.Text + ";" +
                                                   comboBox_TCHCLK.Text + ";" +
                                                   comboBox_TFFreq.Text + ";" +
                                                   comboBox_SmoothRank.Text + ";" +
                                                   comboBox_DFS.Text + ";" +
                                                   comboBox_OffestC.Text + ";" +
                                                   item + ";";
                                    TestPara.Add(strWriteData, values);
                                }
                            }
                            break;
                        case Mode_160B.ScanFreq:
                            // One set per Tflash item, with every other field taken from the
                            // boxes' current text.
                            foreach (string item in comboBox_TFFreq.Items)
                            // Add new parameter sets to the dictionary
                            {
                                values = new List<ushort>();
                                strWriteData = comboBox_TCH.Text + ";" +
                                                comboBox_SetLDO.Text + ";" +
                                                comboBox_Bits.Text + ";" +
                                                comboBox_TCHCLK.Text + ";" +
                                                item + ";" +
                                                comboBox_SmoothRank.Text + ";" +
                                                comboBox_DFS.Text + ";" +
                                                comboBox_OffestC.Text + ";" +
                                                comboBox_OffestV.Text + ";";
                                TestPara.Add(strWriteData, values);
                            }
                            break;
                        case Mode_160B.ScanCLK:
                            // One set per TCHCLK item. The rewrite between sets later touches only
                            // the clock register.
                            foreach (string item in comboBox_TCHCLK.Items)
                            // Add new parameter sets to the dictionary
                            {
                                values = new List<ushort>();
                                strWriteData = comboBox_TCH.Text + ";" +
                                                comboBox_SetLDO.Text + ";" +
                                                comboBox_Bits.Text + ";" +
                                                item + ";" +
                                                comboBox_TFFreq.Text + ";" +
                                                comboBox_SmoothRank.Text + ";" +
                                                comboBox_DFS.Text + ";" +
                                                comboBox_OffestC.Text + ";" +
                                                comboBox_OffestV.Text + ";";
                                TestPara.Add(strWriteData, values);
                            }
                            break;
                        case Mode_160B.Auto:
                            // Auto crosses the two sweeps: for every Tflash item, every selected
                            // OffestV item. With 4 Tflash items, 20 OffestV items and the first
                            // LDO entry, Skip(15) leaves 5 voltages, so the run has 20 sets; with
                            // another LDO entry it has 80. Within one Tflash value the voltages
                            // are consecutive, so Tflash changes only at group boundaries, and the
                            // Auto rewrite sends Tflash only when it changes.
                            foreach (string item2 in comboBox_TFFreq.Items)
                            // Add new parameter sets to the dictionary
                            {
                                if (comboBox_SetLDO.SelectedIndex == 0)//LDO VDD=3.3V
                                {
                                    int VddV = 15;//3.3VddA/0.1875=17.6
                                    // Create a new List<string> containing only the items from VddV to the end of comboBox_OffestV.Items
                                    List<string> updatedItems = comboBox_OffestV.Items.Cast<string>().Skip(VddV).ToList();

                                    foreach (string item in updatedItems)
                                        {
                                    values = new List<ushort>();
                                    strWriteData = comboBox_TCH.Text + ";" +
                                                    comboBox_SetLDO.Text + ";" +
                                                    comboBox_Bits.Text + ";" +
                                                    comboBox_TCHCLK.Text + ";" +
                                                    item2 + ";" +
                                                    comboBox_SmoothRank.Text + ";" +
                                                    comboBox_DFS.Text + ";" +
                                                    comboBox_OffestC.Text + ";" +
                                                    item + ";";
                                    TestPara.Add(strWriteData, values);
                                            }

                                }
                                else//LDO VDD~LDO PAO
                                {
                                    foreach (string item in comboBox_OffestV.Items.Cast<string>().Reverse())
                                        // Add new parameter sets to the dictionary
                                    {
                                        values = new List<ushort>();
                                        strWriteData = comboBox_TCH.Text + ";" +
                                                        comboBox_SetLDO.Text + ";" +
                                                        comboBox_Bits.Text + ";" +
                                                        comboBox_TCHCLK.Text + ";" +
                                                        item2 + ";" +
                                                        comboBox_SmoothRank.Text + ";" +
                                                        comboBox_DFS.Text + ";" +
                                                        comboBox_OffestC.Text + ";" +
                                                        item + ";";
                                        TestPara.Add(strWriteData, values);
                                    }
                                }

                            }
                            break;
                        // Any other mode value calls BT_Test_Click and still goes on to the prompt
                        // and the first-set load below.
                        default:
                            BT_Test_Click(sender, e);
                            break;
                    }

                    // The operator must confirm that the key on channel comboBox_TCH is not being
                    // touched, because the first pass records untouched readings. Cancel calls
                    // BT_Test_Click and returns with the timer left off.
                    if (LanguageChinese)
                    {
                        if (MessageBox.Show("请勿触摸触摸按键" + comboBox_TCH.Text + Environment.NewLine +
                                "然后点击“确认”开始测试", "重要提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
                        {
                            //用户不按确认 直接重新初始化，退出
                            BT_Test_Click(sender, e);
                            return;
                        }
                    }
                    else
                    {
                        if (MessageBox.Show("Do not touch the touch Key" + comboBox_TCH.Text + Environment.NewLine +
                                "then click \"OK\" to start the test.", "Important tips", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
                        {
                            //用户不按确认 直接重新初始化，退出
                            BT_Test_Click(sender, e);
                            return;
                        }
                    }
                    // The first set is loaded into the combo boxes because the chain sends
                    // SelectedIndex values, not the key text; setting Text selects the matching
                    // item. ElementAt(0) needs at least one set and throws
                    // ArgumentOutOfRangeException on an empty dictionary.
                    string strTempWrite = TestPara.ElementAt(0).Key;
                    // Parts 0 to 8 follow the key order used when the sets were built. Part 9 is
                    // the empty text after the last ';'.
                    string[] strTemp = strTempWrite.Split(';');
                    comboBox_TCH.Text = strTemp[0];
                    comboBox_SetLDO.Text = strTemp[1];
                    comboBox_Bits.Text = strTemp[2];
                    comboBox_TCHCLK.Text = strTemp[3];
                    comboBox_TFFreq.Text = strTemp[4];
                    comboBox_SmoothRank.Text = strTemp[5];
                    comboBox_DFS.Text = strTemp[6];
                    comboBox_OffestC.Text = strTemp[7];
                    comboBox_OffestV.Text = strTemp[8];
                    // Set Tflash if scanning Tflash.
                    if (radioButton_ScanFreq.Checked)
                    {
                        TFFreq_Set(e, e);
                    }
                    // Reply state is cleared before the first frame, so a stale reply cannot be
                    // taken as the echo of the channel write.
                    ReadOK = false;
                    RxDat_List.Clear();
                    // A register write is three bytes: 0xAB, the register byte and the value, here
                    // the channel index. The board echoes the register byte and value back in
                    // RxDat_List[2] and [3]. A SelectedIndex of -1 is cast to 255.
                    TxDat_Array[0] = 0xAB;
                    TxDat_Array[1] = 0x22; // Setting ch register
                    TxDat_Array[2] = (byte)comboBox_TCH.SelectedIndex;
                    SerialPort1.Write(TxDat_Array, 0, 3);  // 发送数据。
                    // TestParaIcnt counts finished set measurements over both passes, from 0 up to
                    // twice the number of sets. SamplingTimes fixes twenty reads per set and pass,
                    // and all the index arithmetic on the sample lists below depends on it.
                    TestParaIcnt = 0;
                    SamplingTimes = 20;
                    // Every set is measured twice, untouched and then touched, so the bar's
                    // maximum is twice the set count. With 20 sets it is 40, and the halfway point
                    // is 20.
                    progressBar1.Maximum = (TestPara.Count) * 2;
                }
                else
                {
                    // A tick with ReadOK false is counted toward the silence timeout further down.
                    if (ReadOK == true)
                    {
                        // Step 1 walks the full chain once. Each case accepts the reply only when
                        // it echoes the register byte and value just sent, then writes the next
                        // register: channel, LDO, bits, clock, Tflash, SmoothRank, 0x43 with 0,
                        // DFS, LPFC, CHGain, InC, Res, Vref, V0, and finally the read command. On
                        // a mismatched echo nothing is sent and TxDat_Array stays as it was.
                        if (testStep == 1)//Setting para
                        {
                            switch (TxDat_Array[1])
                            {
                                case 0x22:
                                    if ((RxDat_List[2] == TxDat_Array[1]) && (RxDat_List[3] == TxDat_Array[2]))
                                    {
                                        TxDat_Array[0] = 0xAB;
                                        TxDat_Array[1] = 0x40;
                                        TxDat_Array[2] = (byte)comboBox_SetLDO.SelectedIndex;
                                        SerialPort1.Write(TxDat_Array, 0, 3);  // 发送数据。
                                    }
                                    break;
                                case 0x40:
                                    if ((RxDat_List[2] == TxDat_Array[1]) && (RxDat_List[3] == TxDat_Array[2]))
                                    {
                                        TxDat_Array[0] = 0xAB;
                                        TxDat_Array[1] = 0x41; // Setting bits
                                        TxDat_Array[2] = (byte)comboBox_Bits.SelectedIndex;
                                        SerialPort1.Write(TxDat_Array, 0, 3);  // 发送数据。
                                    }
                                    break;
                                case 0x41:
                                    if ((RxDat_List[2] == TxDat_Array[1]) && (RxDat_List[3] == TxDat_Array[2]))
                                    {
                                        TxDat_Array[0] = 0xAB;
                                        TxDat_Array[1] = 0x42; // Setting CLK
                                        TxDat_Array[2] = (byte)comboBox_TCHCLK.SelectedIndex;
                                        SerialPort1.Write(TxDat_Array, 0, 3);  // 发送数据。
                                    }
                                    break;
                                case 0x42:
                                    if ((RxDat_List[2] == TxDat_Array[1]) && (RxDat_List[3] == TxDat_Array[2]))
                                    {
                                        TxDat_Array[0] = 0xAB;
                                        TxDat_Array[1] = 0x45; // Setting Tflash
                                        TxDat_Array[2] = (byte)comboBox_TFFreq.SelectedIndex;
                                        SerialPort1.Write(TxDat_Array, 0, 3);  // 发送数据。

                                    }
                                    break;
                                case 0x45:
                                    if ((RxDat_List[2] == TxDat_Array[1]) && (RxDat_List[3] == TxDat_Array[2]))
                                    {
                                        TxDat_Array[0] = 0xAB;
                                        TxDat_Array[1] = 0x33; // Setting SmoothRank
                                        TxDat_Array[2] = (byte)comboBox_SmoothRank.SelectedIndex;
                                        SerialPort1.Write(TxDat_Array, 0, 3);  // 发送数据。
                                    }
                                    break;
                                case 0x33:
                                    if ((RxDat_List[2] == TxDat_Array[1]) && (RxDat_List[3] == TxDat_Array[2]))
                                    {
                                        TxDat_Array[0] = 0xAB;
                                        TxDat_Array[1] = 0x43; // Setting DFS
                                        // DFS is written in two frames: first 0x43 with a fixed 0,
                                        // then 0x44 with the selected DFS index once the first is
                                        // echoed.
                                        TxDat_Array[2] = 0;
                                        SerialPort1.Write(TxDat_Array, 0, 3);  // 发送数据。
                                    }
                                    break;
                                case 0x43:
                                    if ((RxDat_List[2] == TxDat_Array[1]) && (RxDat_List[3] == TxDat_Array[2]))
                                    {
                                        TxDat_Array[0] = 0xAB;
                                        TxDat_Array[1] = 0x44; // Setting DFS
                                        TxDat_Array[2] = (byte)comboBox_DFS.SelectedIndex;
                                        SerialPort1.Write(TxDat_Array, 0, 3);  // 发送数据。
                                    }
                                    break;
                                case 0x44:
                                    if ((RxDat_List[2] == TxDat_Array[1]) && (RxDat_List[3] == TxDat_Array[2]))
                                    {
                                        TxDat_Array[0] = 0xAB;
                                        TxDat_Array[1] = 0x48; // Setting LPFC
                                        TxDat_Array[2] = (byte)comboBox_LPFC.SelectedIndex;
                                        SerialPort1.Write(TxDat_Array, 0, 3);  // 发送数据。
                                    }
                                    break;
                                case 0x48:
                                    if ((RxDat_List[2] == TxDat_Array[1]) && (RxDat_List[3] == TxDat_Array[2]))
                                    {
                                        TxDat_Array[0] = 0xAB;
                                        TxDat_Array[1] = 0x49; // Setting CHGain
                                        TxDat_Array[2] = (byte)comboBox_CHGain.SelectedIndex;
                                        SerialPort1.Write(TxDat_Array, 0, 3);  // 发送数据。
                                    }
                                    break;
                                case 0x49:
                                    if ((RxDat_List[2] == TxDat_Array[1]) && (RxDat_List[3] == TxDat_Array[2]))
                                    {
                                        TxDat_Array[0] = 0xAB;
                                        TxDat_Array[1] = 0x4A; // Setting InC
                                        TxDat_Array[2] = (byte)comboBox_InC.SelectedIndex;
                                        SerialPort1.Write(TxDat_Array, 0, 3);  // 发送数据。
                                    }
                                    break;
                                case 0x4A:
                                    if ((RxDat_List[2] == TxDat_Array[1]) && (RxDat_List[3] == TxDat_Array[2]))
                                    {
                                        TxDat_Array[0] = 0xAB;
                                        TxDat_Array[1] = 0x4B; // Setting Res
                                        TxDat_Array[2] = (byte)comboBox_Res.SelectedIndex;
                                        SerialPort1.Write(TxDat_Array, 0, 3);  // 发送数据。
                                    }
                                    break;
                                case 0x4B:
                                    if ((RxDat_List[2] == TxDat_Array[1]) && (RxDat_List[3] == TxDat_Array[2]))
                                    {
                                        TxDat_Array[0] = 0xAB;
                                        TxDat_Array[1] = 0x46; // Setting Vref
                                        // Register 0x46 is loaded from comboBox_OffestC and 0x47
                                        // from comboBox_OffestV, the last two fields of each key.
                                        TxDat_Array[2] = (byte)comboBox_OffestC.SelectedIndex;
                                        SerialPort1.Write(TxDat_Array, 0, 3);  // 发送数据。
                                    }
                                    break;
                                case 0x46:
                                    if ((RxDat_List[2] == TxDat_Array[1]) && (RxDat_List[3] == TxDat_Array[2]))
                                    {
                                        TxDat_Array[0] = 0xAB;
                                        TxDat_Array[1] = 0x47; // Setting V0
                                        TxDat_Array[2] = (byte)comboBox_OffestV.SelectedIndex;
                                        SerialPort1.Write(TxDat_Array, 0, 3);  // 发送数据。
                                    }
                                    break;
                                case 0x47:
                                    // The V0 echo ends the chain. The two-byte read command 0xAA
                                    // 0x55 is sent, testStep moves to 2, and the stopwatch and
                                    // time list are reset so the first read's reply time is
                                    // measured from here. TestAverageIcnt counts down the twenty
                                    // reads of this set.
                                    if ((RxDat_List[2] == TxDat_Array[1]) && (RxDat_List[3] == TxDat_Array[2]))
                                    {
                                        TxDat_Array[0] = 0xAA;
                                        TxDat_Array[1] = 0x55; //发送数据读取命令。
                                        SerialPort1.Write(TxDat_Array, 0, 2);  // 发送数据。
                                        testStep = 2;
                                        timerMs.Clear();
                                        timerx.Restart();
                                        progressBar1.BackColor = Color.FloralWhite;
                                        TestAverageIcnt = SamplingTimes;
                                    }
                                    break;
                                // Bytes 0x34 to 0x3F have empty bodies. A reply that arrives while
                                // one of them is the last sent byte is only cleared.
                                case 0x34:
                                    break;
                                case 0x35:
                                    break;
                                case 0x36:
                                    break;
                                case 0x37:
                                    break;
                                case 0x38:
                                    break;
                                case 0x39:
                                    break;
                                case 0x3A:
                                    break;
                                case 0x3B:
                                    break;
                                case 0x3C:
                                    break;
                                case 0x3D:
                                    break;
                                case 0x3E:
                                    break;
                                case 0x3F:
                                    break;
                            }
                        }
                        else if (testStep == 2)
                        {
                            // In step 2, TxDat_Array[1] tells which reply this is: 0x55 means a
                            // measurement, and any other byte means the echo of a register rewrite
                            // between sets.
                            if (TxDat_Array[1] == 0x55)
                            {
                                // This is the time from the read command to this tick, cast to
                                // ushort so fractions are dropped. It includes the wait for the
                                // tick that handles the reply, so its resolution is the timer
                                // interval.
                                double timeTemp = timerx.Elapsed.TotalMilliseconds;
                                TestAverageIcnt--;
                                timerMs.Add((ushort)timeTemp);
                                // i1 maps the running count to a set index. In the first pass it
                                // equals TestParaIcnt; in the second pass it wraps back to the
                                // start. With 8 sets, a count of 11 gives i1 = 3, the fourth set's
                                // touched pass.
                                int i1;
                                if (TestParaIcnt < TestPara.Count)
                                {
                                    i1 = TestParaIcnt;
                                }
                                else
                                {
                                    i1 = TestParaIcnt - TestPara.Count;
                                }
                                if (TestParaIcnt <= TestPara.Count * 2)
                                {
                                    // The sample is the big-endian 16-bit value in reply bytes 2
                                    // and 3: 0x01 and 0x2C give 300. Each set's list ends up as 20
                                    // untouched samples, their average time, 20 touched samples,
                                    // their average time, and then the seven statistics added at
                                    // the end.
                                    TestPara.ElementAt(i1).Value.Add((ushort)(RxDat_List[2] * 256 + RxDat_List[3]));
                                    label_datShow.Text = (RxDat_List[2] * 256 + RxDat_List[3]).ToString();
                                }

                                // Until twenty replies have been counted, each reply triggers the
                                // next read and restarts the stopwatch.
                                if (TestAverageIcnt > 0)
                                {
                                    TxDat_Array[0] = 0xAA; // Read data
                                    TxDat_Array[1] = 0x55; // Read data
                                    SerialPort1.Write(TxDat_Array, 0, 2);  // 发送数据。
                                    timerx.Restart();
                                }
                                else
                                {
                                    // The twenty reply times are summed and divided by
                                    // SamplingTimes using integer division, so times summing to
                                    // 645 ms give 32.
                                    int loadTime = 0;
                                    foreach (ushort time in timerMs)
                                    {
                                        int time2 = (int)time;
                                        loadTime += time2;
                                    }
                                    loadTime = loadTime / SamplingTimes;
                                    // Storing the average time straight after the twentieth sample
                                    // fixes its position: 21 in the first pass and 42 in the
                                    // second.
                                    TestPara.ElementAt(i1).Value.Add((ushort)loadTime);
                                    timerMs.Clear();
                                    // Only here does a set's pass count as done.
                                    TestParaIcnt++;
                                    // At exactly the set count, the untouched pass is over. The
                                    // modal box holds this tick, with the timer off, until the
                                    // operator presses the key and confirms. The code then falls
                                    // through to load set 0 again for the touched pass.
                                    if (TestParaIcnt == TestPara.Count)
                                    {
                                        // The bar is set to exactly half its maximum at the pass
                                        // boundary.
                                        progressBar1.Value = progressBar1.Maximum / 2;
                                        progressBar1.Refresh();
                                        label_Progress.Text = ((float)progressBar1.Value / (float)progressBar1.Maximum).ToString("P1");
                                        // LED_ON is cleared while the operator reads the prompt,
                                        // and set again once the next reply is handled.
                                        LED_ON = false;
                                        if (LanguageChinese)
                                        {
                                            MessageBox.Show("请将手指长按触摸盘，然后点击\"确认\"继续测试", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }
                                        else
                                        {
                                            MessageBox.Show("Please press your finger on the touch pad and click \"OK\" to continue the test.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }
                                    }
                                    else if (TestParaIcnt >= (TestPara.Count * 2))//Test OK.
                                    {
                                        // The bar is filled here because this path returns before
                                        // the shared progress update at the end of the reply
                                        // branch.
                                        progressBar1.Value = progressBar1.Maximum;
                                        progressBar1.Refresh();
                                        LED_ON = false;
                                        // TestParaResult keeps just the seven statistics per key,
                                        // in TestPara's order: untouched spread, touched spread,
                                        // mean rise, untouched average time, touched average time,
                                        // untouched mean, touched mean.
                                        Dictionary<string, List<ushort>> TestParaResult = new Dictionary<string, List<ushort>>(StringComparer.CurrentCultureIgnoreCase);
                                        int i3 = 0;
                                        foreach (KeyValuePair<string, List<ushort>> dat in TestPara)
                                        {
                                            int m = 0;
                                            int sval = 0;
                                            int max = 0;
                                            int min = 65535;
                                            int sval2 = 0;
                                            int max2 = 0;
                                            int min2 = 65535;
                                            int ValBitE = 0;
                                            int ValBitR = 0;
                                            // m is the 1-based position in the list. With
                                            // SamplingTimes at 20, positions 1 to 20 are untouched
                                            // samples, 21 is the untouched average time, 22 to 41
                                            // are touched samples and 42 is the touched average
                                            // time.
                                            foreach (ushort val in dat.Value)
                                            {
                                                m++;
                                                if (m <= SamplingTimes)
                                                {
                                                    // The first sample of each pass seeds max and min,
                                                    // so the starting values 0 and 65535 never survive
                                                    // once samples exist.
                                                    if (m == 1)
                                                    {
                                                        max = val;
                                                        min = val;
                                                        sval = 0;
                                                    }
                                                    sval += val;
                                                    if (val < min) min = val;
                                                    if (val > max) max = val;
                                                }
                                                else if (m == SamplingTimes + 1)
                                                {
                                                    ValBitE = val;
                                                }
                                                else if (m == SamplingTimes * 2 + 2)
                                                {
                                                    ValBitR = val;
                                                }
                                                else if (m <= SamplingTimes * 2 + 1)
                                                {
                                                    if (m == SamplingTimes + 2)
                                                    {
                                                        max2 = val;
                                                        min2 = val;
                                                        sval2 = 0;
                                                    }
                                                    sval2 += val;
                                                    if (val < min2) min2 = val;
                                                    if (val > max2) max2 = val;
                                                }
                                            }
                                            // byt is the rise of the touched mean over the
                                            // untouched mean, each mean truncated by integer
                                            // division, or 0 when the touched mean is not higher.
                                            // The comparison keeps a fall from wrapping around in
                                            // the ushort cast. Means of 1000 and 1300 give 300.
                                            ushort byt = 0;
                                            if ((sval2 / SamplingTimes) > (sval / SamplingTimes))
                                            {
                                                byt = (ushort)((sval2 / SamplingTimes) - (sval / SamplingTimes));
                                            }
                                            TestParaResult.Add(dat.Key, new List<ushort> { (ushort)(max - min), (ushort)(max2 - min2), byt, (ushort)ValBitE, (ushort)ValBitR, (ushort)(sval / SamplingTimes), (ushort)(sval2 / SamplingTimes) });
                                            // The same seven values are appended to TestPara's
                                            // lists. i3 follows the foreach, so ElementAt(i3) is
                                            // the set being read, and Xlsx_Save later receives
                                            // samples and statistics together.
                                            TestPara.ElementAt(i3).Value.Add((ushort)(max - min));
                                            TestPara.ElementAt(i3).Value.Add((ushort)(max2 - min2));
                                            TestPara.ElementAt(i3).Value.Add(byt);
                                            TestPara.ElementAt(i3).Value.Add((ushort)ValBitE);
                                            TestPara.ElementAt(i3).Value.Add((ushort)ValBitR);
                                            TestPara.ElementAt(i3).Value.Add((ushort)(sval / SamplingTimes));
                                            TestPara.ElementAt(i3).Value.Add((ushort)(sval2 / SamplingTimes));
                                            i3++;
                                        }
                                        //最佳阈值值大于1.2时，20xx.09.13
                                        float bestTouchVol = 0;
                                        float flaseTouch = 0;
                                        float noise = 0;
                                        // threshV gates replacements in the selection loop. The OK
                                        // verdict later uses its own limit of 1.2 on the stored
                                        // ratio.
                                        float threshV = 1.1f;
                                        float ValLEDt = 0;
                                        // OneTest starts with empty lists. An empty data list is
                                        // how the code below tells that no set has been chosen
                                        // yet.
                                        ParaData OneTest = new ParaData() { data = new List<ushort> { }, fdata = new List<float> { } };
                                        foreach (KeyValuePair<string, List<ushort>> dat in TestParaResult)
                                        {
                                            // The first set whose mean rose at all becomes the
                                            // candidate, whatever its ratio. ValLEDt remembers its
                                            // untouched mean for the comparisons that follow, and
                                            // fdata holds the three ratios rounded to two places.
                                            if (OneTest.data.Count == 0)
                                            {
                                                if (dat.Value[2] > 0)
                                                {
                                                    bestTouchVol = (float)dat.Value[6] / (float)dat.Value[5];
                                                    flaseTouch = (float)dat.Value[0] / (float)dat.Value[5];
                                                    noise = (float)dat.Value[1] / (float)dat.Value[6];
                                                    OneTest.key = dat.Key;
                                                    OneTest.data = dat.Value;
                                                    OneTest.fdata.Clear();
                                                    OneTest.fdata.Add((float)Math.Round(bestTouchVol, 2));
                                                    OneTest.fdata.Add((float)Math.Round(flaseTouch, 2));
                                                    OneTest.fdata.Add((float)Math.Round(noise, 2));
                                                    ValLEDt = dat.Value[5];
                                                }
                                            }
                                            else
                                            {
                                                // A later set also needs a rise before the ratio
                                                // rule below is applied.
                                                if (dat.Value[2] > 0)
                                                {
                                                    bestTouchVol = (float)dat.Value[6] / (float)dat.Value[5];
                                                    flaseTouch = (float)dat.Value[0] / (float)dat.Value[5];
                                                    noise = (float)dat.Value[1] / (float)dat.Value[6];
                                                    // A later set is considered only when its ratio is
                                                    // at least threshV (1.1). If its untouched mean is
                                                    // below the best so far, it replaces the candidate
                                                    // and the scan goes on. Otherwise it still replaces
                                                    // the candidate, and the loop stops at the break below. Which
                                                    // set wins therefore depends on dictionary order.
                                                    if (bestTouchVol >= threshV)
                                                    {
                                                        if (dat.Value[5] < ValLEDt)
                                                        {
                                                            OneTest.key = dat.Key;
                                                            OneTest.data = dat.Value;
                                                            OneTest.fdata.Clear();
                                                            OneTest.fdata.Add((float)Math.Round(bestTouchVol, 2));
                                                            OneTest.fdata.Add((float)Math.Round(flaseTouch, 2));
                                                            OneTest.fdata.Add((float)Math.Round(noise, 2));
                                                            ValLEDt = dat.Value[5];
                                                        }
                                                        else
                                                        {
                                                            OneTest.key = dat.Key;
                                                            OneTest.data = dat.Value;
                                                            OneTest.fdata.Clear();
                                                            OneTest.fdata.Add((float)Math.Round(bestTouchVol, 2));
                                                            OneTest.fdata.Add((float)Math.Round(flaseTouch, 2));
                                                            OneTest.fdata.Add((float)Math.Round(noise, 2));
                                                            break;
                                                        }
                                                    }
                                                }
                                            }

                                        }

                                        // An empty data list means no set rose when touched. That
                                        // case goes to the last-resort choice further down.
                                        if (OneTest.data.Count != 0)
                                        {
                                            // An OK verdict needs the chosen set's rounded ratio
                                            // to be above 1.2. Anything at or below 1.2 goes to
                                            // the NG fallback.
                                            if (OneTest.fdata[0] > 1.2f)
                                            {
                                                // The winning set is loaded back into the boxes, so
                                                // the form shows the chosen parameters after the
                                                // test.
                                                string[] strDat = OneTest.key.Split(';');
                                                comboBox_TCH.Text = strDat[0];
                                                comboBox_SetLDO.Text = strDat[1];
                                                comboBox_Bits.Text = strDat[2];
                                                comboBox_TCHCLK.Text = strDat[3];
                                                comboBox_TFFreq.Text = strDat[4];
                                                comboBox_SmoothRank.Text = strDat[5];
                                                comboBox_DFS.Text = strDat[6];
                                                comboBox_OffestC.Text = strDat[7];
                                                comboBox_OffestV.Text = strDat[8];
                                                // Any earlier colouring of this row is reset to
                                                // white before the OK values go in.
                                                dataGridView_160B.Rows[Test_OK_Icnt].HeaderCell.Style.BackColor = Color.White;
                                                for (int j = 0; j < dataGridView_160B.Rows[Test_OK_Icnt].Cells.Count; j++)
                                                {
                                                    dataGridView_160B.Rows[Test_OK_Icnt].Cells[j].Style.BackColor = Color.White;
                                                }
                                                // The nine parameters and the switch are written by
                                                // column name, while score, timing summary and
                                                // verdict use the fixed indexes 10 to 12. The grid's
                                                // column layout has to keep those positions.
                                                dataGridView_160B.Rows[Test_OK_Icnt].Cells["Column_Tch"].Value = comboBox_TCH.Text;
                                                dataGridView_160B.Rows[Test_OK_Icnt].Cells["Column_SetBits"].Value = comboBox_Bits.Text;
                                                dataGridView_160B.Rows[Test_OK_Icnt].Cells["Column_SetLDO"].Value = comboBox_SetLDO.Text;
                                                dataGridView_160B.Rows[Test_OK_Icnt].Cells["Column_SetCLK"].Value = comboBox_TCHCLK.Text;
                                                dataGridView_160B.Rows[Test_OK_Icnt].Cells["Column_SetTFFreq"].Value = comboBox_TFFreq.Text;
                                                dataGridView_160B.Rows[Test_OK_Icnt].Cells["Column_SetSmoothRank"].Value = comboBox_SmoothRank.Text;
                                                dataGridView_160B.Rows[Test_OK_Icnt].Cells["Column_SetDFS"].Value = comboBox_DFS.Text;
                                                dataGridView_160B.Rows[Test_OK_Icnt].Cells["Column_SetOffestC"].Value = comboBox_OffestC.Text;
                                                dataGridView_160B.Rows[Test_OK_Icnt].Cells["Column_SetOffestV"].Value = comboBox_OffestV.Text;
                                                dataGridView_160B.Rows[Test_OK_Icnt].Cells["Column_NoisePreventionSwitch"].Value = checkBox_NoisePreventionSwitch.Checked;
                                                // sSen is half of the ratio minus the touched noise
                                                // ratio; below 1.2 it is recomputed around 1.1
                                                // instead. Ratio 3.5 with noise 0.1 gives 1.7, which
                                                // stays. Ratio 1.5 with noise 0.02 gives 0.74, then
                                                // (1.48 − 1.1) × 0.5 + 1.1 = 1.29.
                                                float sSen = (OneTest.fdata[0] - OneTest.fdata[2]) * 0.5f;
                                                if (sSen < 1.2f) sSen = (float)((OneTest.fdata[0] - OneTest.fdata[2] - 1.1) * 0.5 + 1.1f);
                                                // Cell 10 reads score×10(ratio×10,rise). sSen 1.29,
                                                // ratio 1.5 and a rise of 300 give "13(15,300)".
                                                dataGridView_160B.Rows[Test_OK_Icnt].Cells[10].Value = Math.Round(sSen * 10, 0).ToString() + "(" + Math.Round(OneTest.fdata[0] * 10, 0).ToString() + "," + OneTest.data[2].ToString() + ")";
                                                // Cell 11 joins the untouched and touched average
                                                // reply times in ms, the untouched and touched
                                                // spreads, and label_CS's text, separated by '/'.
                                                dataGridView_160B.Rows[Test_OK_Icnt].Cells[11].Value = OneTest.data[3].ToString() + "ms/" + OneTest.data[4].ToString() + "ms/" + OneTest.data[0].ToString() + "/" + OneTest.data[1].ToString() + "/" + label_CS.Text;
                                                dataGridView_160B.Rows[Test_OK_Icnt].Cells[12].Style.BackColor = Color.FromArgb(1, 200, 0);
                                                dataGridView_160B.Rows[Test_OK_Icnt].Cells[12].Value = "OK";
                                                // Each OK run appends eleven entries to
                                                // OK_Parameter: the nine key fields, the score times
                                                // ten, and the result text of cell 10. The order is
                                                // fixed by these calls.
                                                OK_Parameter.Add(strDat[0]);
                                                OK_Parameter.Add(strDat[1]);
                                                OK_Parameter.Add(strDat[2]);
                                                OK_Parameter.Add(strDat[3]);
                                                OK_Parameter.Add(strDat[4]);
                                                OK_Parameter.Add(strDat[5]);
                                                OK_Parameter.Add(strDat[6]);
                                                OK_Parameter.Add(strDat[7]);
                                                OK_Parameter.Add(strDat[8]);
                                                OK_Parameter.Add(Math.Round(sSen * 10, 0).ToString());
                                                OK_Parameter.Add(dataGridView_160B.Rows[Test_OK_Icnt].Cells[10].Value.ToString());
                                                // Test_OK_Icnt advances before the save, so the next
                                                // run writes to the next row.
                                                Test_OK_Icnt++;
                                                // Xlsx_Save receives the whole TestPara along with
                                                // the verdict and the chosen key.
                                                Xlsx_Save("message", TestPara, "OK", OneTest.key);
                                                label_Progress.Text = ((float)progressBar1.Value / (float)progressBar1.Maximum).ToString("P1");
                                                label_Progress.Refresh();
                                                // The checks run in order. A score below 1.1 warns
                                                // first; otherwise a touched noise ratio above half
                                                // the score warns; only then is a 0-to-5 rating
                                                // shown. Ratio 1.25 with noise 0.3 gives 0.475, then
                                                // 1.025, which triggers the first warning.
                                                if (sSen < 1.1)
                                                {
                                                    MessageBox.Show("Test End,Warning!" + "\r" + "最佳阈值过小!请重新调整参数或咨询FAE" + "\r" + "The optimal Sen is small!Please consult FAE for improvement！", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                }
                                                else if (OneTest.fdata[2] > (sSen / 2))
                                                {
                                                    MessageBox.Show("Test End,Warning!" + "\r" + "环境噪声过大!" + "\r" + "Excessive environmental noise!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                }
                                                else
                                                {
                                                    // The thresholds are strict. sSen above 5 rates 5,
                                                    // above 3 rates 4, above 2 rates 3. Above 1.5, or
                                                    // above 1.3 with a ratio over 2, rates 2; above 1.3
                                                    // rates 1; the rest rate 0. A score of 1.4 rates 2
                                                    // with ratio 2.5 but 1 with ratio 1.8.
                                                    string starOut = "0分(糟糕)";
                                                    if (sSen > 5) starOut = "5分(优秀)";
                                                    else if (sSen > 3) starOut = "4分(良好)";
                                                    else if (sSen > 2) starOut = "3分(较好)";
                                                    else if (sSen > 1.5 || OneTest.fdata[0] > 2 && sSen > 1.3) starOut = "2分(一般)";
                                                    else if (sSen > 1.3) starOut = "1分(勉强)";

                                                    MessageBox.Show("测试结束" + "\r" +
                                                                    "触摸效果评分:" + starOut + "\r",
                                                                    "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                }
                                            }
                                            else
                                            {
                                                //最佳阈值值小于1.2时，2022.12.13，
                                                foreach (KeyValuePair<string, List<ushort>> dat in TestParaResult)
                                                {
                                                    if (OneTest.data.Count == 0)
                                                    {
                                                        bestTouchVol = (float)dat.Value[6] / (float)dat.Value[5];
                                                        flaseTouch = (float)dat.Value[0] / (float)dat.Value[5];
                                                        noise = (float)dat.Value[1] / (float)dat.Value[6];
                                                        // The 100 ms limit on both average reply times
                                                        // applies only to these fallback choices. The OK
                                                        // selection above does not look at times.
                                                        if (dat.Value[3] < 100 && dat.Value[4] < 100)
                                                        {
                                                            OneTest.key = dat.Key;
                                                            OneTest.data = dat.Value;
                                                            OneTest.fdata.Clear();
                                                            OneTest.fdata.Add((float)Math.Round(bestTouchVol, 2));
                                                            OneTest.fdata.Add((float)Math.Round(flaseTouch, 2));
                                                            OneTest.fdata.Add((float)Math.Round(noise, 2));
                                                            ValLEDt = dat.Value[5];
                                                        }
                                                    }
                                                    else
                                                    {
                                                        bestTouchVol = (float)dat.Value[6] / (float)dat.Value[5];
                                                        flaseTouch = (float)dat.Value[0] / (float)dat.Value[5];
                                                        noise = (float)dat.Value[1] / (float)dat.Value[6];
                                                        if (dat.Value[3] < 100 && dat.Value[4] < 100)
                                                        {
                                                            if (dat.Value[5] < ValLEDt)
                                                            {
                                                                OneTest.key = dat.Key;
                                                                OneTest.data = dat.Value;
                                                                OneTest.fdata.Clear();
                                                                OneTest.fdata.Add((float)Math.Round(bestTouchVol, 2));
                                                                OneTest.fdata.Add((float)Math.Round(flaseTouch, 2));
                                                                OneTest.fdata.Add((float)Math.Round(noise, 2));
                                                                ValLEDt = dat.Value[5];
                                                            }
                                                        }
                                                    }

                                                }
                                                // The NG row still records the chosen parameters,
                                                // reply times and spreads. Cell 10 gets "null"
                                                // because no score is computed.
                                                string[] strDat = OneTest.key.Split(';');
                                                comboBox_TCH.Text = strDat[0];
                                                comboBox_SetLDO.Text = strDat[1];
                                                comboBox_Bits.Text = strDat[2];
                                                comboBox_TCHCLK.Text = strDat[3];
                                                comboBox_TFFreq.Text = strDat[4];
                                                comboBox_SmoothRank.Text = strDat[5];
                                                comboBox_DFS.Text = strDat[6];
                                                comboBox_OffestC.Text = strDat[7];
                                                comboBox_OffestV.Text = strDat[8];
                                                dataGridView_160B.Rows[Test_OK_Icnt].Cells["Column_Tch"].Value = comboBox_TCH.Text;
                                                dataGridView_160B.Rows[Test_OK_Icnt].Cells["Column_SetBits"].Value = comboBox_Bits.Text;
                                                dataGridView_160B.Rows[Test_OK_Icnt].Cells["Column_SetLDO"].Value = comboBox_SetLDO.Text;
                                                dataGridView_160B.Rows[Test_OK_Icnt].Cells["Column_SetCLK"].Value = comboBox_TCHCLK.Text;
                                                dataGridView_160B.Rows[Test_OK_Icnt].Cells["Column_SetTFFreq"].Value = comboBox_TFFreq.Text;
                                                dataGridView_160B.Rows[Test_OK_Icnt].Cells["Column_SetSmoothRank"].Value = comboBox_SmoothRank.Text;
                                                dataGridView_160B.Rows[Test_OK_Icnt].Cells["Column_SetDFS"].Value = comboBox_DFS.Text;
                                                dataGridView_160B.Rows[Test_OK_Icnt].Cells["Column_SetOffestC"].Value = comboBox_OffestC.Text;
                                                dataGridView_160B.Rows[Test_OK_Icnt].Cells["Column_SetOffestV"].Value = comboBox_OffestV.Text;
                                                dataGridView_160B.Rows[Test_OK_Icnt].Cells["Column_NoisePreventionSwitch"].Value = checkBox_NoisePreventionSwitch.Checked;
                                                dataGridView_160B.Rows[Test_OK_Icnt].Cells[10].Value = "null";
                                                dataGridView_160B.Rows[Test_OK_Icnt].Cells[11].Value = OneTest.data[3].ToString() + "ms/" + OneTest.data[4].ToString() + "ms/" + OneTest.data[0].ToString() + "/" + OneTest.data[1].ToString() + "/" + label_CS.Text;
                                                dataGridView_160B.Rows[Test_OK_Icnt].Cells[12].Value = "NG";
                                                dataGridView_160B.Rows[Test_OK_Icnt].HeaderCell.Style.BackColor = Color.FromArgb(255, 80, 0);
                                                for (int j = 0; j < dataGridView_160B.Rows[Test_OK_Icnt].Cells.Count; j++)
                                                {
                                                    dataGridView_160B.Rows[Test_OK_Icnt].Cells[j].Style.BackColor = Color.FromArgb(255, 80, 0);
                                                }

                                                Test_OK_Icnt++;
                                                // NG runs are saved too, and Test_OK_Icnt still
                                                // advances, so every run fills its own row.
                                                // OK_Parameter is left unchanged on this path.
                                                Xlsx_Save("message", TestPara, "NG", OneTest.key);
                                                label_Progress.Text = ((float)progressBar1.Value / (float)progressBar1.Maximum).ToString("P1");
                                                label_Progress.Refresh();
                                                MessageBox.Show("Test End，No suitable touch parameters are found, please adjust the test conditions to test or optimize the test board.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            }
                                        }
                                        else
                                        {
                                            // 没有找到任何合理参数
                                            foreach (KeyValuePair<string, List<ushort>> dat in TestParaResult)
                                            {
                                                if (OneTest.data.Count == 0)
                                                {
                                                    bestTouchVol = (float)dat.Value[6] / (float)dat.Value[5];
                                                    flaseTouch = (float)dat.Value[0] / (float)dat.Value[5];
                                                    noise = (float)dat.Value[1] / (float)dat.Value[6];
                                                    if (dat.Value[3] < 100 && dat.Value[4] < 100)//发射电压错误的参数不予保存
                                                    {
                                                        OneTest.key = dat.Key;
                                                        OneTest.data = dat.Value;
                                                        OneTest.fdata.Clear();
                                                        OneTest.fdata.Add((float)Math.Round(bestTouchVol, 2));
                                                        OneTest.fdata.Add((float)Math.Round(flaseTouch, 2));
                                                        OneTest.fdata.Add((float)Math.Round(noise, 2));
                                                        ValLEDt = dat.Value[5];
                                                    }
                                                }
                                                else
                                                {
                                                    bestTouchVol = (float)dat.Value[6] / (float)dat.Value[5];
                                                    flaseTouch = (float)dat.Value[0] / (float)dat.Value[5];
                                                    noise = (float)dat.Value[1] / (float)dat.Value[6];
                                                    if (dat.Value[3] < 100 && dat.Value[4] < 100)//发射电压错误的参数不予保存20230526
                                                    {
                                                        if (dat.Value[5] < ValLEDt)
                                                        {
                                                            OneTest.key = dat.Key;
                                                            OneTest.data = dat.Value;
                                                            OneTest.fdata.Clear();
                                                            OneTest.fdata.Add((float)Math.Round(bestTouchVol, 2));
                                                            OneTest.fdata.Add((float)Math.Round(flaseTouch, 2));
                                                            OneTest.fdata.Add((float)Math.Round(noise, 2));
                                                            ValLEDt = dat.Value[5];
                                                        }
                                                    }
                                                }
                                            }
                                            // When no set replied within 100 ms, the first set is
                                            // the one reported as NG.
                                            if (OneTest.data.Count == 0)
                                            {
                                                OneTest.key = TestParaResult.First().Key;
                                                OneTest.data = TestParaResult.First().Value;
                                            }
                                            // fdata stays empty on this path when no set
                                            // qualified. Only key and data are read below.
                                            string[] strDat = OneTest.key.Split(';');
                                            comboBox_TCH.Text = strDat[0];
                                            comboBox_SetLDO.Text = strDat[1];
                                            comboBox_Bits.Text = strDat[2];
                                            comboBox_TCHCLK.Text = strDat[3];
                                            comboBox_TFFreq.Text = strDat[4];
                                            comboBox_SmoothRank.Text = strDat[5];
                                            comboBox_DFS.Text = strDat[6];
                                            comboBox_OffestC.Text = strDat[7];
                                            comboBox_OffestV.Text = strDat[8];
                                            dataGridView_160B.Rows[Test_OK_Icnt].Cells["Column_Tch"].Value = comboBox_TCH.Text;
                                            dataGridView_160B.Rows[Test_OK_Icnt].Cells["Column_SetBits"].Value = comboBox_Bits.Text;
                                            dataGridView_160B.Rows[Test_OK_Icnt].Cells["Column_SetLDO"].Value = comboBox_SetLDO.Text;
                                            dataGridView_160B.Rows[Test_OK_Icnt].Cells["Column_SetCLK"].Value = comboBox_TCHCLK.Text;
                                            dataGridView_160B.Rows[Test_OK_Icnt].Cells["Column_SetTFFreq"].Value = comboBox_TFFreq.Text;
                                            dataGridView_160B.Rows[Test_OK_Icnt].Cells["Column_SetSmoothRank"].Value = comboBox_SmoothRank.Text;
                                            dataGridView_160B.Rows[Test_OK_Icnt].Cells["Column_SetDFS"].Value = comboBox_DFS.Text;
                                            dataGridView_160B.Rows[Test_OK_Icnt].Cells["Column_SetOffestC"].Value = comboBox_OffestC.Text;
                                            dataGridView_160B.Rows[Test_OK_Icnt].Cells["Column_SetOffestV"].Value = comboBox_OffestV.Text;
                                            dataGridView_160B.Rows[Test_OK_Icnt].Cells["Column_NoisePreventionSwitch"].Value = checkBox_NoisePreventionSwitch.Checked;
                                            dataGridView_160B.Rows[Test_OK_Icnt].Cells[10].Value = "null";
                                            dataGridView_160B.Rows[Test_OK_Icnt].Cells[11].Value = OneTest.data[3].ToString() + "ms/" + OneTest.data[4].ToString() + "ms/" + OneTest.data[0].ToString() + "/" + OneTest.data[1].ToString() + "/" + label_CS.Text;
                                            dataGridView_160B.Rows[Test_OK_Icnt].Cells[12].Value = "NG";
                                            dataGridView_160B.Rows[Test_OK_Icnt].HeaderCell.Style.BackColor = Color.FromArgb(255, 80, 0);
                                            for (int j = 0; j < dataGridView_160B.Rows[Test_OK_Icnt].Cells.Count; j++)
                                            {
                                                dataGridView_160B.Rows[Test_OK_Icnt].Cells[j].Style.BackColor = Color.FromArgb(255, 80, 0);
                                            }
                                            Test_OK_Icnt++;
                                            Xlsx_Save("message", TestPara, "NG", OneTest.key);
                                            label_Progress.Text = ((float)progressBar1.Value / (float)progressBar1.Maximum).ToString("P1");
                                            label_Progress.Refresh();
                                            MessageBox.Show("Test End，No suitable touch parameters are found, please adjust the test conditions to test or optimize the test board.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        }
                                        // Finishing stops the test through BT_Test_Click, then
                                        // returns before the end of this tick, so the timer is not re-enabled from
                                        // this path.
                                        BT_Test_Click(sender, e);
                                        RxDat_List.Clear();
                                        ReadOK = false;
                                        return;
                                    }
                                    // The next set is chosen the same way as i1 above, loaded into
                                    // the combo boxes, and then only the swept register is
                                    // rewritten.
                                    if (TestParaIcnt < TestPara.Count)
                                    {
                                        i1 = TestParaIcnt;
                                    }
                                    else
                                    {
                                        i1 = TestParaIcnt - TestPara.Count;
                                    }
                                    // In the touched pass this reloads each set by its index
                                    // again, so both passes visit the sets in the same order.
                                    string str1 = TestPara.ElementAt(i1).Key;
                                    string[] str2 = str1.Split(';');
                                    comboBox_TCH.Text = str2[0];
                                    comboBox_SetLDO.Text = str2[1];
                                    comboBox_Bits.Text = str2[2];
                                    comboBox_TCHCLK.Text = str2[3];
                                    comboBox_TFFreq.Text = str2[4];
                                    comboBox_SmoothRank.Text = str2[5];
                                    comboBox_DFS.Text = str2[6];
                                    comboBox_OffestC.Text = str2[7];
                                    comboBox_OffestV.Text = str2[8];
                                    // Modify register value.
                                    switch (TestMode_160B)
                                    {
                                        // Single rewrites only V0 (0x47) and ScanCLK only the
                                        // clock (0x42). Their reply is then answered with the read
                                        // command, without an echo check.
                                        case MainForm.Mode_160B.Single:
                                            TxDat_Array[0] = 0xAB;
                                            TxDat_Array[1] = 0x47; //Setting reg V0 
                                            TxDat_Array[2] = (byte)comboBox_OffestV.SelectedIndex;
                                            break;
                                        // ScanFreq rewrites Tflash and then, as each echo arrives,
                                        // LPFC, CHGain, InC and Res before reading.
                                        case Mode_160B.ScanFreq:
                                            // Set Tflash if scanning Tflash.
                                            TFFreq_Set(e, e);
                                            TxDat_Array[0] = 0xAB;
                                            TxDat_Array[1] = 0x45; //Setting reg Tflash
                                            TxDat_Array[2] = (byte)comboBox_TFFreq.SelectedIndex;
                                            break;
                                        case Mode_160B.ScanCLK:
                                            TxDat_Array[0] = 0xAB;
                                            TxDat_Array[1] = 0x42; //Setting reg TCH CLK。
                                            TxDat_Array[2] = (byte)comboBox_TCHCLK.SelectedIndex;
                                            break;
                                        case Mode_160B.Auto:
                                            // Auto writes Tflash when it changed since the last
                                            // write (its chain then ends with V0), otherwise V0.
                                            if (oldDat2 == comboBox_TFFreq.Text)
                                            {
                                                // oldDat2 is not reset in this method, so it carries
                                                // the last Tflash text written here across sets and
                                                // runs. While it still matches, only V0 is written.
                                                oldDat = comboBox_OffestV.Text;
                                                TxDat_Array[0] = 0xAB;
                                                TxDat_Array[1] = 0x47; //Setting reg V0。
                                                TxDat_Array[2] = (byte)comboBox_OffestV.SelectedIndex;
                                            }
                                            else
                                            {
                                                if (oldDat2 != comboBox_TFFreq.Text)
                                                {
                                                    oldDat2 = comboBox_TFFreq.Text;
                                                    TxDat_Array[0] = 0xAB;
                                                    TxDat_Array[1] = 0x45; //Setting reg Tflash
                                                    TxDat_Array[2] = (byte)comboBox_TFFreq.SelectedIndex;
                                                }
                                            }
                                            break;
                                    }
                                    // Every case leaves a three-byte write in TxDat_Array. Its
                                    // reply is handled in the else branch below on a later tick.
                                    SerialPort1.Write(TxDat_Array, 0, 3);  // 发送数据。
                                }
                            }
                            else
                            {
                                // Single and ScanCLK start the twenty reads on any reply, because
                                // their one rewrite is the last frame before reading.
                                if (TestMode_160B == Mode_160B.Single || TestMode_160B == Mode_160B.ScanCLK)
                                {
                                    TestAverageIcnt = SamplingTimes;
                                    TxDat_Array[0] = 0xAA; // Read data
                                    TxDat_Array[1] = 0x55; // Read data
                                    SerialPort1.Write(TxDat_Array, 0, 2);  // 发送数据。
                                }
                                else if (TestMode_160B == Mode_160B.Auto)
                                {
                                    // Auto reads only after V0 is echoed, whether V0 was the only
                                    // rewrite or the end of the Tflash chain.
                                    if (TxDat_Array[1] == 0x47)
                                        if ((RxDat_List[2] == TxDat_Array[1]) && (RxDat_List[3] == TxDat_Array[2]))
                                        {
                                            TestAverageIcnt = SamplingTimes;
                                            TxDat_Array[0] = 0xAA; // Read data
                                            TxDat_Array[1] = 0x55; // Read data
                                            SerialPort1.Write(TxDat_Array, 0, 2);  // 发送数据。
                                        }
                                }
                                // ScanFreq, and Auto after a Tflash write, walk Tflash, LPFC,
                                // CHGain, InC and Res, then start reading once Res is confirmed
                                // (Auto writes V0 first).
                                if (TestMode_160B == Mode_160B.ScanFreq || (TestMode_160B == Mode_160B.Auto && TxDat_Array[1] != 0x47))
                                {
                                    switch (TxDat_Array[1])
                                    {
                                        case 0x45:
                                            if ((RxDat_List[2] == TxDat_Array[1]) && (RxDat_List[3] == TxDat_Array[2]))
                                            {
                                                TxDat_Array[0] = 0xAB;
                                                TxDat_Array[1] = 0x48; // Setting LPFC
                                                TxDat_Array[2] = (byte)comboBox_LPFC.SelectedIndex;
                                                SerialPort1.Write(TxDat_Array, 0, 3);  // 发送数据。
                                            }
                                            break;
                                        case 0x48:
                                            if ((RxDat_List[2] == TxDat_Array[1]) && (RxDat_List[3] == TxDat_Array[2]))
                                            {
                                                TxDat_Array[0] = 0xAB;
                                                TxDat_Array[1] = 0x49; // Setting CHGain
                                                TxDat_Array[2] = (byte)comboBox_CHGain.SelectedIndex;
                                                SerialPort1.Write(TxDat_Array, 0, 3);  // 发送数据。
                                            }
                                            break;
                                        case 0x49:
                                            if ((RxDat_List[2] == TxDat_Array[1]) && (RxDat_List[3] == TxDat_Array[2]))
                                            {
                                                TxDat_Array[0] = 0xAB;
                                                TxDat_Array[1] = 0x4A; // Setting InC
                                                TxDat_Array[2] = (byte)comboBox_InC.SelectedIndex;
                                                SerialPort1.Write(TxDat_Array, 0, 3);  // 发送数据。
                                            }
                                            break;
                                        case 0x4A:
                                            if ((RxDat_List[2] == TxDat_Array[1]) && (RxDat_List[3] == TxDat_Array[2]))
                                            {
                                                TxDat_Array[0] = 0xAB;
                                                TxDat_Array[1] = 0x4B; // Setting Res
                                                TxDat_Array[2] = (byte)comboBox_Res.SelectedIndex;
                                                SerialPort1.Write(TxDat_Array, 0, 3);  // 发送数据。
                                            }
                                            break;
                                        case 0x4B:
                                            if ((RxDat_List[2] == TxDat_Array[1]) && (RxDat_List[3] == TxDat_Array[2]))
                                            {
                                                // Auto adds the V0 write after Res, and its echo is
                                                // caught by the V0 check above on the next reply.
                                                if (TestMode_160B == Mode_160B.Auto)
                                                {
                                                    TxDat_Array[0] = 0xAB;
                                                    TxDat_Array[1] = 0x47; //Setting reg V0
                                                    TxDat_Array[2] = (byte)comboBox_OffestV.SelectedIndex;
                                                    SerialPort1.Write(TxDat_Array, 0, 3);
                                                    break;
                                                }
                                                TestAverageIcnt = SamplingTimes;
                                                TxDat_Array[0] = 0xAA; // Read data
                                                TxDat_Array[1] = 0x55; // Read data
                                                SerialPort1.Write(TxDat_Array, 0, 2);  // 发送数据。
                                            }
                                            break;
                                    }
                                }
                                // Every register reply in step 2 restarts the stopwatch right
                                // after any frame above is written, so the first read's time
                                // counts from here.
                                timerMs.Clear();
                                timerx.Restart();
                                progressBar1.BackColor = Color.FloralWhite;
                            }
                        }
                        // Any handled reply, accepted or not, clears the silence counter, the
                        // reply buffer and ReadOK, so the next tick waits for a fresh reply.
                        testOverTime_mS = 0;
                        RxDat_List.Clear();
                        ReadOK = false;
                        LED_ON = true;
                        progressBar1.Refresh();
                        // The percentage is computed before the bar is set to TestParaIcnt below,
                        // so it shows the bar value from before this update.
                        label_Progress.Text = ((float)progressBar1.Value / (float)progressBar1.Maximum).ToString("P1");
                        // TestParaIcnt is never above twice the set count here, because the
                        // finishing path returns first. The value therefore stays within the bar's
                        // maximum.
                        if (TestParaIcnt > 0)
                        {
                            progressBar1.Value = TestParaIcnt;
                            progressBar1.Refresh();
                        }
                    }
                    else
                    {
                        // testOverTime_mS adds up the timer interval over ticks without a reply,
                        // and is reset whenever a reply arrives. Retries fire only when the sum
                        // equals 200, 250 or 300 exactly: with a 50 ms interval all three hit,
                        // with 30 ms only 300 does.
                        testOverTime_mS += Timer_Test.Interval;
                        if (testOverTime_mS == 200 || testOverTime_mS == 250 || testOverTime_mS == 300)
                        {
                            // A retry writes the frame this table maps from the last sent register
                            // byte, and the reply-driven chain then continues from whatever
                            // register that frame names. Bytes with no case here, such as 0x40,
                            // 0x33 or 0x55, send nothing, and the count runs on to the limit.
                            switch (TxDat_Array[1])
                            {
                                case 0x22:
                                    TxDat_Array[0] = 0xAB;
                                    TxDat_Array[1] = 0x40;
                                    TxDat_Array[2] = (byte)comboBox_SetLDO.SelectedIndex;
                                    SerialPort1.Write(TxDat_Array, 0, 3);  // 发送数据。
                                    break;
                                case 0x41:
                                    TxDat_Array[0] = 0xAB;
                                    TxDat_Array[1] = 0x42; // Setting CLK
                                    TxDat_Array[2] = (byte)comboBox_TCHCLK.SelectedIndex;
                                    SerialPort1.Write(TxDat_Array, 0, 3);  // 发送数据。
                                    break;
                                case 0x42:
                                    TxDat_Array[0] = 0xAB;
                                    TxDat_Array[1] = 0x43; // Setting DFS
                                    TxDat_Array[2] = 0;
                                    SerialPort1.Write(TxDat_Array, 0, 3);  // 发送数据。
                                    break;
                                case 0x43:
                                    TxDat_Array[0] = 0xAB;
                                    TxDat_Array[1] = 0x44; // Setting DFS
                                    TxDat_Array[2] = (byte)comboBox_DFS.SelectedIndex;
                                    SerialPort1.Write(TxDat_Array, 0, 3);  // 发送数据。
                                    break;
                                case 0x44:
                                    TxDat_Array[0] = 0xAB;
                                    TxDat_Array[1] = 0x45; // Setting Tflash
                                    TxDat_Array[2] = (byte)comboBox_TFFreq.SelectedIndex;
                                    SerialPort1.Write(TxDat_Array, 0, 3);  // 发送数据。
                                    break;
                                case 0x45:
                                    TxDat_Array[0] = 0xAB;
                                    TxDat_Array[1] = 0x48; // Setting LPFC
                                    TxDat_Array[2] = (byte)comboBox_LPFC.SelectedIndex;
                                    SerialPort1.Write(TxDat_Array, 0, 3);  // 发送数据。
                                    break;
                                case 0x48:
                                    TxDat_Array[0] = 0xAB;
                                    TxDat_Array[1] = 0x49; // Setting CHGain
                                    TxDat_Array[2] = (byte)comboBox_CHGain.SelectedIndex;
                                    SerialPort1.Write(TxDat_Array, 0, 3);  // 发送数据。
                                    break;
                                case 0x49:
                                    TxDat_Array[0] = 0xAB;
                                    TxDat_Array[1] = 0x4A; // Setting InC
                                    TxDat_Array[2] = (byte)comboBox_InC.SelectedIndex;
                                    SerialPort1.Write(TxDat_Array, 0, 3);  // 发送数据。
                                    break;
                                case 0x4A:
                                    TxDat_Array[0] = 0xAB;
                                    TxDat_Array[1] = 0x4B; // Setting Res
                                    TxDat_Array[2] = (byte)comboBox_Res.SelectedIndex;
                                    SerialPort1.Write(TxDat_Array, 0, 3);  // 发送数据。
                                    break;
                                case 0x4B:
                                    TxDat_Array[0] = 0xAB;
                                    TxDat_Array[1] = 0x46; // Setting Vref
                                    TxDat_Array[2] = (byte)comboBox_OffestC.SelectedIndex;
                                    SerialPort1.Write(TxDat_Array, 0, 3);  // 发送数据。
                                    break;
                                case 0x46:
                                    TxDat_Array[0] = 0xAB;
                                    TxDat_Array[1] = 0x47; // Setting V0
                                    TxDat_Array[2] = (byte)comboBox_OffestV.SelectedIndex;
                                    SerialPort1.Write(TxDat_Array, 0, 3);  // 发送数据。
                                    break;
                                case 0x47:
                                    TxDat_Array[0] = 0xAB;
                                    TxDat_Array[1] = 0x43; // Setting DFS
                                    TxDat_Array[2] = 0;
                                    SerialPort1.Write(TxDat_Array, 0, 3);  // 发送数据。
                                    break;
                            }
                            // A late or partial reply to the earlier frame is dropped, so it
                            // cannot be checked against the new one.
                            ReadOK = false;
                            RxDat_List.Clear();
                        }
                        // More than 500 ms of silence ends the session. The device is marked
                        // disconnected, testStep goes back to 0 so a new start rebuilds the sets,
                        // and BT_Test_Click stops the test; the early return leaves the timer off.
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
                            BT_Test_Click(sender, e);// close test
                            return;
                        }
                    }
                }
            }
            else if (Draw_Flag)
            {
                // Draw mode streams readings into Display_Data, and LED_ON is set on every draw
                // tick.
                LED_ON = true;
                // Test_Icnt 0 marks a fresh draw session. The channel write starts the chain once,
                // and setting Test_Icnt to 1 keeps later ticks from restarting it.
                if (Test_Icnt == 0)
                {
                    TxDat_Array[0] = 0xAB;
                    TxDat_Array[1] = 0x22; // Setting ch register
                    TxDat_Array[2] = (byte)comboBox_TCH.SelectedIndex;
                    SerialPort1.Write(TxDat_Array, 0, 3);  // 发送数据。
                    Test_Icnt = 1;
                }
                // The chain is the same as test step 1, with the same echo checks, and ends in the
                // read command. After that, the 0x55 case keeps reading for as long as Draw_Flag
                // stays set.
                if (ReadOK == true)
                {
                    // TestOverTime_mS is the draw-mode silence counter, separate from the
                    // test-mode testOverTime_mS.
                    TestOverTime_mS = 0;
                    switch (TxDat_Array[1])
                    {
                        case 0x22:
                            if ((RxDat_List[2] == TxDat_Array[1]) && (RxDat_List[3] == TxDat_Array[2]))
                            {
                                TxDat_Array[0] = 0xAB;
                                TxDat_Array[1] = 0x40;
                                TxDat_Array[2] = (byte)comboBox_SetLDO.SelectedIndex;
                                SerialPort1.Write(TxDat_Array, 0, 3);  // 发送数据。
                            }
                            break;
                        case 0x40:
                            if ((RxDat_List[2] == TxDat_Array[1]) && (RxDat_List[3] == TxDat_Array[2]))
                            {
                                TxDat_Array[0] = 0xAB;
                                TxDat_Array[1] = 0x41; // Setting bits
                                TxDat_Array[2] = (byte)comboBox_Bits.SelectedIndex;
                                SerialPort1.Write(TxDat_Array, 0, 3);  // 发送数据。
                            }
                            break;
                        case 0x41:
                            if ((RxDat_List[2] == TxDat_Array[1]) && (RxDat_List[3] == TxDat_Array[2]))
                            {
                                TxDat_Array[0] = 0xAB;
                                TxDat_Array[1] = 0x42; // Setting CLK
                                TxDat_Array[2] = (byte)comboBox_TCHCLK.SelectedIndex;
                                SerialPort1.Write(TxDat_Array, 0, 3);  // 发送数据。
                            }
                            break;
                        case 0x42:
                            if ((RxDat_List[2] == TxDat_Array[1]) && (RxDat_List[3] == TxDat_Array[2]))
                            {
                                TxDat_Array[0] = 0xAB;
                                TxDat_Array[1] = 0x45; // Setting Tflash
                                TxDat_Array[2] = (byte)comboBox_TFFreq.SelectedIndex;
                                SerialPort1.Write(TxDat_Array, 0, 3);  // 发送数据。
                            }
                            break;
                        case 0x45:
                            if ((RxDat_List[2] == TxDat_Array[1]) && (RxDat_List[3] == TxDat_Array[2]))
                            {
                                TxDat_Array[0] = 0xAB;
                                TxDat_Array[1] = 0x33; // Setting SmoothRank
                                TxDat_Array[2] = (byte)comboBox_SmoothRank.SelectedIndex;
                                SerialPort1.Write(TxDat_Array, 0, 3);  // 发送数据。
                            }
                            break;
                        case 0x33:
                            if ((RxDat_List[2] == TxDat_Array[1]) && (RxDat_List[3] == TxDat_Array[2]))
                            {
                                TxDat_Array[0] = 0xAB;
                                TxDat_Array[1] = 0x43; // Setting DFS
                                TxDat_Array[2] = 0;
                                SerialPort1.Write(TxDat_Array, 0, 3);  // 发送数据。
                            }
                            break;
                        case 0x43:
                            if ((RxDat_List[2] == TxDat_Array[1]) && (RxDat_List[3] == TxDat_Array[2]))
                            {
                                TxDat_Array[0] = 0xAB;
                                TxDat_Array[1] = 0x44; // Setting DFS
                                TxDat_Array[2] = (byte)comboBox_DFS.SelectedIndex;
                                SerialPort1.Write(TxDat_Array, 0, 3);  // 发送数据。
                            }
                            break;
                        case 0x44:
                            if ((RxDat_List[2] == TxDat_Array[1]) && (RxDat_List[3] == TxDat_Array[2]))
                            {
                                TxDat_Array[0] = 0xAB;
                                TxDat_Array[1] = 0x48; // Setting LPFC
                                TxDat_Array[2] = (byte)comboBox_LPFC.SelectedIndex;
                                SerialPort1.Write(TxDat_Array, 0, 3);  // 发送数据。
                            }
                            break;
                        case 0x48:
                            if ((RxDat_List[2] == TxDat_Array[1]) && (RxDat_List[3] == TxDat_Array[2]))
                            {
                                TxDat_Array[0] = 0xAB;
                                TxDat_Array[1] = 0x49; // Setting CHGain
                                TxDat_Array[2] = (byte)comboBox_CHGain.SelectedIndex;
                                SerialPort1.Write(TxDat_Array, 0, 3);  // 发送数据。
                            }
                            break;
                        case 0x49:
                            if ((RxDat_List[2] == TxDat_Array[1]) && (RxDat_List[3] == TxDat_Array[2]))
                            {
                                TxDat_Array[0] = 0xAB;
                                TxDat_Array[1] = 0x4A; // Setting InC
                                TxDat_Array[2] = (byte)comboBox_InC.SelectedIndex;
                                SerialPort1.Write(TxDat_Array, 0, 3);  // 发送数据。
                            }
                            break;
                        case 0x4A:
                            if ((RxDat_List[2] == TxDat_Array[1]) && (RxDat_List[3] == TxDat_Array[2]))
                            {
                                TxDat_Array[0] = 0xAB;
                                TxDat_Array[1] = 0x4B; // Setting Res
                                TxDat_Array[2] = (byte)comboBox_Res.SelectedIndex;
                                SerialPort1.Write(TxDat_Array, 0, 3);  // 发送数据。
                            }
                            break;
                        case 0x4B:
                            if ((RxDat_List[2] == TxDat_Array[1]) && (RxDat_List[3] == TxDat_Array[2]))
                            {
                                TxDat_Array[0] = 0xAB;
                                TxDat_Array[1] = 0x46; // Setting Vref
                                TxDat_Array[2] = (byte)comboBox_OffestC.SelectedIndex;
                                SerialPort1.Write(TxDat_Array, 0, 3);  // 发送数据。
                            }
                            break;
                        case 0x46:
                            if ((RxDat_List[2] == TxDat_Array[1]) && (RxDat_List[3] == TxDat_Array[2]))
                            {
                                TxDat_Array[0] = 0xAB;
                                TxDat_Array[1] = 0x47; // Setting V0
                                TxDat_Array[2] = (byte)comboBox_OffestV.SelectedIndex;
                                SerialPort1.Write(TxDat_Array, 0, 3);  // 发送数据。
                            }
                            break;
                        case 0x47:
                            if ((RxDat_List[2] == TxDat_Array[1]) && (RxDat_List[3] == TxDat_Array[2]))
                            {
                                TxDat_Array[0] = 0xAA;
                                TxDat_Array[1] = 0x55; //发送数据读取命令。
                                SerialPort1.Write(TxDat_Array, 0, 2);  // 发送数据。
                            }
                            break;
                        // Readings are not echo-checked: bytes 2 and 3 are taken directly as the
                        // value.
                        case 0x55:
                            // Both queues are changed under one lock on Display_Data, so any code
                            // locking the same object sees raw values and references of equal
                            // length.
                            lock (Display_Data)
                            {
                                // Both queues grow together and settle at 202 entries. At a count
                                // of 202, the oldest entry of each is dropped before the new value
                                // is added.
                                if (Display_Data[0].Count > 201)
                                {
                                    Display_Data[0].Dequeue();
                                    Display_Data[1].Dequeue();
                                }

                                // Queue 0 gets the raw value. Queue 1 gets the reference after it
                                // is updated below.
                                Display_Data[0].Enqueue((ushort)((RxDat_List[2] * 256 + RxDat_List[3])));
                                
                                // A reference of 0 means there is none yet, so the first reading
                                // seeds it. If the reference later drops to 0, the next reading
                                // seeds it again.
                                if (Ref_Data == 0)
                                {
                                    Ref_Data = (ushort)((RxDat_List[2] * 256 + RxDat_List[3]));
                                    Display_Data[1].Enqueue(Ref_Data);
                                }
                                else
                                {
                                    // The reference climbs by one only after five readings in a
                                    // row above it, so a slow rise is followed one count at a
                                    // time.
                                    if ((ushort)((RxDat_List[2] * 256 + RxDat_List[3])) > Ref_Data)
                                    {
                                        Icnt_Up++;
                                        Icnt_Down = 0;
                                        if (Icnt_Up >= 5)
                                        {
                                            Icnt_Up = 0;
                                            Ref_Data++;
                                        }
                                    }
                                    else if ((ushort)((RxDat_List[2] * 256 + RxDat_List[3])) < Ref_Data)
                                    {
                                        Icnt_Down++;
                                        Icnt_Up = 0;
                                        // Four readings in a row below the reference (a count
                                        // above 3) trigger a correction that moves the reference
                                        // halfway toward the current reading.
                                        if (Icnt_Down > 3)
                                        {
                                            Icnt_Down = 0;
                                            // Example: reference 1000 and reading 900 give 500 −
                                            // 450 = 50. The reference is larger than that, so it
                                            // becomes (1000 + 900) / 2 = 950.
                                            ushort Ushort_TestTemp = (ushort)(((ushort)(Ref_Data / 2)) - ((ushort)((RxDat_List[2] * 256 + RxDat_List[3])) / 2));
                                            if (Ref_Data > Ushort_TestTemp)
                                            {
                                                Ref_Data = (ushort)((Ref_Data + (ushort)((RxDat_List[2] * 256 + RxDat_List[3]))) / 2);
                                            }
                                            else
                                            {
                                                Ref_Data--;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A reading equal to the reference breaks both runs.
                                        Icnt_Up = 0;
                                        Icnt_Down = 0;
                                    }
                                    Display_Data[1].Enqueue(Ref_Data);
                                }
                            }
                            // Each reading requests the next one at once, so the stream delivers
                            // at most one reading per tick.
                            TxDat_Array[0] = 0xAA;
                            TxDat_Array[1] = 0x55; //发送数据读取命令。208
                            SerialPort1.Write(TxDat_Array, 0, 2);  // 发送数据。
                            label_datShow.Text = (RxDat_List[2] * 256 + RxDat_List[3]).ToString();
                            label_WaveDatDis.Text = (RxDat_List[2] * 256 + RxDat_List[3]).ToString();
                            break;
                        case 0x34:
                            break;
                        case 0x35:
                            break;
                        case 0x36:
                            break;
                        case 0x37:
                            break;
                        case 0x38:
                            break;
                        case 0x39:
                            break;
                        case 0x3A:
                            break;
                        case 0x3B:
                            break;
                        case 0x3C:
                            break;
                        case 0x3D:
                            break;
                        case 0x3E:
                            break;
                        case 0x3F:
                            break;
                    }
                    RxDat_List.Clear();
                    ReadOK = false;
                }
                else
                {
                    // These retries resend the same frame: the two-byte read or the three-byte
                    // write, at 4, 8, 12 and 16 intervals of silence.
                    TestOverTime_mS += Timer_Test.Interval;
                    if (TestOverTime_mS == Timer_Test.Interval * 4 || TestOverTime_mS == Timer_Test.Interval * 8
                        || TestOverTime_mS == Timer_Test.Interval * 12 || TestOverTime_mS == Timer_Test.Interval * 16)
                    {
                        if (TxDat_Array[1] == 0x55)
                        {
                            RxDat_List.Clear();
                            ReadOK = false;
                            SerialPort1.Write(TxDat_Array, 0, 2);  // 发送数据。
                        }
                        else
                        {
                            RxDat_List.Clear();
                            ReadOK = false;
                            SerialPort1.Write(TxDat_Array, 0, 3);  // 发送数据。
                        }
                    }
                    // Past 500 ms the device is marked disconnected and BT_Draw_Click ends
                    // drawing; the return leaves the timer off. With a 50 ms interval, only the
                    // retries at 200 and 400 ms happen before the limit is passed at 550 ms.
                    if (TestOverTime_mS > 500)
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
                        TestOverTime_mS = 0;
                        progressBar1.BackColor = Color.Red;
                        BT_Draw_Click(sender, e);// close test
                        return;
                    }
                }
            }
            // Reached only when no branch returned early, and re-arms the timer for the next step.
            Timer_Test.Enabled = true;
        }
    }
}
