using ClosedXML.Excel;
using ClosedXML.Excel.CalcEngine;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Management;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Smart_Touch_2023_H1
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Value labels are switched only on the first series. Smart label placement is enabled on
        /// all three, and turning the box off leaves the smart label settings in place.
        /// </summary>
        private void DisplayValue_CheckedChanged(object sender, EventArgs e)
        {
            if (this.DisplayValue.Checked)
            {
                this.chart1.Series[0].IsValueShownAsLabel = true;
                this.chart1.Series[0].SmartLabelStyle.Enabled = true;
                this.chart1.Series[0].SmartLabelStyle.AllowOutsidePlotArea = LabelOutsidePlotAreaStyle.Yes;
                this.chart1.Series[0].SmartLabelStyle.CalloutStyle = LabelCalloutStyle.Box;
                this.chart1.Series[1].SmartLabelStyle.Enabled = true;
                this.chart1.Series[1].SmartLabelStyle.AllowOutsidePlotArea = LabelOutsidePlotAreaStyle.Yes;
                this.chart1.Series[1].SmartLabelStyle.CalloutStyle = LabelCalloutStyle.Box;
                this.chart1.Series[2].SmartLabelStyle.Enabled = true;
                this.chart1.Series[2].SmartLabelStyle.AllowOutsidePlotArea = LabelOutsidePlotAreaStyle.Yes;
                this.chart1.Series[2].SmartLabelStyle.CalloutStyle = LabelCalloutStyle.Box;
            }
            else
            {
                this.chart1.Series[0].IsValueShownAsLabel = false;
            }
        }

        //文件夹拷贝函数
        public bool CopyFolder(string sourceFolder, string destFolder)
        {
            try
            {
                //如果目标路径不存在,则创建目标路径
                if (!System.IO.Directory.Exists(destFolder))
                {
                    System.IO.Directory.CreateDirectory(destFolder);
                }

                // 得到原文件根目录下的所有文件
                string[] files = System.IO.Directory.GetFiles(sourceFolder);
                foreach (string file in files)
                {
                    string name = System.IO.Path.GetFileName(file);
                    string dest = System.IO.Path.Combine(destFolder, name);

                    System.IO.File.Copy(file, dest, true);
                }
                //得到原文件根目录下的所有文件夹
                string[] folders = System.IO.Directory.GetDirectories(sourceFolder);
                foreach (string folder in folders)
                {
                    string name = System.IO.Path.GetFileName(folder);
                    string dest = System.IO.Path.Combine(destFolder, name);
                    CopyFolder(folder, dest);
                }
                return true;
            }
            catch (Exception ex)
            {               // 异常处理
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        //下载测试程式
        private void BT_Download_Click(object sender, EventArgs e)
        {
            // Copies the bundled test project into a TouchBoardTest-All folder under the chosen
            // location. It then either opens the project in FPPA IDE or shows the folder.
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                System.IO.Directory.CreateDirectory(dlg.SelectedPath + @"\TouchBoardTest-All");

                string SelectedPath = dlg.SelectedPath + @"\TouchBoardTest-All";
                string ProjectPath = SelectedPath + @"\TouchBoardTest-ALL.PRJ";

                if (CopyFolder(AppDomain.CurrentDomain.BaseDirectory + @"SmartTouch//TouchBoardTest-All", SelectedPath))
                {
                    // Commands are typed into a hidden cmd shell through redirected input, so the
                    // IDE or explorer is started by the shell rather than by this process.
                    Process p = new Process();
                    p.StartInfo.FileName = "cmd.exe";
                    p.StartInfo.RedirectStandardInput = true;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.CreateNoWindow = true;
                    p.StartInfo.UseShellExecute = false;
                    p.Start();
                    if (LanguageChinese)
                    {
                        if (MessageBox.Show("测试程式已下载，是否用\"FPPA IDE\"打开修改", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                        {
                            // Only the first IDE entry returned is used to build the executable
                            // path.
                            List<string> FPPAIDE = Read.GetLocalIDE();

                            if (FPPAIDE.Count > 0)
                            {
                                string PathOpenIDE = @"C:\SYLEDEX_Tool\" + FPPAIDE[0] + @"\FPPA IDE.exe";
                                p.StandardInput.WriteLine("\"" + PathOpenIDE + "\" \"" + ProjectPath + "\"");
                            }
                            else
                            {
                                MessageBox.Show("未发现FPPA IDE！！！", "err", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                p.StandardInput.WriteLine("explorer \"" + SelectedPath + "\"");
                            }
                        }
                        else
                        {
                            p.StandardInput.WriteLine("explorer \"" + SelectedPath + "\"");
                        }
                    }
                    else
                    {
                        if (@MessageBox.Show("The test program has been downloaded,whether to open and modify it with \"FPPA IDE\"? ", "Information", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, false) == DialogResult.OK)
                        {
                            List<string> FPPAIDE = Read.GetLocalIDE();
                            if (FPPAIDE.Count > 0)
                            {
                                string PathOpenIDE = @"C:\SYLEDEX_Tool\" + FPPAIDE[0] + @"\FPPA IDE.exe";
                                p.StandardInput.WriteLine("\"" + PathOpenIDE + "\" \"" + ProjectPath + "\"");
                            }
                            else
                            {
                                MessageBox.Show("No FPPA IDE was found.！！！", "err", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                p.StandardInput.WriteLine("explorer \"" + SelectedPath + "\"");
                            }
                        }
                        else
                        {
                            p.StandardInput.WriteLine("explorer \"" + SelectedPath + "\"");
                        }
                    }

                    // Gives the shell time to read and run the queued command before its process
                    // handle is closed.
                    Thread.Sleep(3000);
                    p.Close();
                    p.Dispose();
                }
                else
                {
                    if (LanguageChinese)
                    {
                        MessageBox.Show("测试程式下载失败！！！", "err", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        MessageBox.Show("The test program download failed.！！！", "err", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
        }

        /// <summary>
        /// Bypass and LDO mode are kept as opposites. Setting the other box raises its own handler,
        /// which finds the states already consistent and changes nothing further, so the two never
        /// loop.
        /// </summary>
        private void BypassMode_CheckedChanged(object sender, EventArgs e)
        {
            if (BypassMode.Checked == true)
            {
                LDOMode.Checked = false;
            }
            else
            {
                LDOMode.Checked = true;
            }
        }

        /// <summary>
        /// Sends one 3-byte settings frame: 0xAB, a sub-command, then the combo box index as the
        /// value. It then polls for the echo every 10 ms. Nothing is sent while the port is closed.
        /// While drawing is running, nothing is sent either; only Test_Icnt is reset, so the live
        /// test restarts its count.
        /// </summary>
        private void PMS160B_TCHDefSet_TxCommand(byte txcommand1, byte txcommand2, byte txcommand3)
        {
            if (SerialPort1.IsOpen == true)
            {
                if (Draw_Flag != true)
                {
                    // The receive state is cleared before writing, so a late reply to an earlier
                    // frame cannot be taken as the acknowledgement of this one.
                    ReadOK = false;
                    RxDat_List.Clear();
                    OverTime10ms = 0;
                    Flag_TxCommandOK = false;
                    TxDat_Array[0] = txcommand1;
                    TxDat_Array[1] = txcommand2;
                    TxDat_Array[2] = txcommand3;
                    SerialPort1.Write(TxDat_Array, 0, 3);
                    timer_160B_RxTx.Interval = 10;
                    timer_160B_RxTx.Start();
                }
                else
                {
                    Test_Icnt = 0;
                }
            }
        }

        private void comboBox_TCH_SelectionChangeCommitted(object sender, EventArgs e)
        {
            PMS160B_TCHDefSet_TxCommand(0xAB, 0x22, (byte)comboBox_TCH.SelectedIndex);
        }

        private void comboBox_LDOSet_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The LDO choice also picks the matching OffsetV index: 15 for 1.92 V, otherwise 31.
            // This index change is not sent to the board; only the LDO frame is.
            if (comboBox_SetLDO.SelectedItem.ToString() == "1.92V")
            {
                comboBox_OffestV.SelectedIndex = 15;
            }
            else
            {
                comboBox_OffestV.SelectedIndex = 31;
            }
            PMS160B_TCHDefSet_TxCommand(0xAB, 0x40, (byte)comboBox_SetLDO.SelectedIndex);
        }

        private void comboBox_Bits_SelectionChangeCommitted(object sender, EventArgs e)
        {
            PMS160B_TCHDefSet_TxCommand(0xAB, 0x41, (byte)comboBox_Bits.SelectedIndex);
        }

        private void comboBox_TCHCLK_SelectionChangeCommitted(object sender, EventArgs e)
        {
            PMS160B_TCHDefSet_TxCommand(0xAB, 0x42, (byte)comboBox_TCHCLK.SelectedIndex);
        }

        private void comboBox_TFFreq_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The dependent boxes are set before the frequency is sent. Setting SelectedIndex in
            // code does not raise SelectionChangeCommitted, so only the frequency frame goes out
            // here. The recalculated limits still update through their SelectedIndexChanged
            // handlers.
            TFFreq_Set(e, e);
            PMS160B_TCHDefSet_TxCommand(0xAB, 0x45, (byte)comboBox_TFFreq.SelectedIndex);
        }

        private void comboBox_OffestC_SelectionChangeCommitted(object sender, EventArgs e)
        {
            PMS160B_TCHDefSet_TxCommand(0xAB, 0x46, (byte)comboBox_OffestC.SelectedIndex);
        }

        private void comboBox_OffestV_SelectionChangeCommitted(object sender, EventArgs e)
        {
            PMS160B_TCHDefSet_TxCommand(0xAB, 0x47, (byte)comboBox_OffestV.SelectedIndex);
        }

        private void comboBox_DFS_SelectionChangeCommitted(object sender, EventArgs e)
        {
            PMS160B_TCHDefSet_TxCommand(0xAB, 0x44, (byte)comboBox_DFS.SelectedIndex);
        }

        private void comboBox_LPFC_SelectionChangeCommitted(object sender, EventArgs e)
        {
            PMS160B_TCHDefSet_TxCommand(0xAB, 0x48, (byte)comboBox_LPFC.SelectedIndex);
        }

        private void comboBox_CHGain_SelectionChangeCommitted(object sender, EventArgs e)
        {
            PMS160B_TCHDefSet_TxCommand(0xAB, 0x49, (byte)comboBox_CHGain.SelectedIndex);
        }

        private void comboBox_InC_SelectionChangeCommitted(object sender, EventArgs e)
        {
            PMS160B_TCHDefSet_TxCommand(0xAB, 0x4A, (byte)comboBox_InC.SelectedIndex);
        }

        private void comboBox_Res_SelectionChangeCommitted(object sender, EventArgs e)
        {
            PMS160B_TCHDefSet_TxCommand(0xAB, 0x4B, (byte)comboBox_Res.SelectedIndex);
        }

        private void comboBox_SmoothRank_SelectionChangeCommitted(object sender, EventArgs e)
        {
            PMS160B_TCHDefSet_TxCommand(0xAB, 0x33, (byte)comboBox_SmoothRank.SelectedIndex);
        }

        /// <summary>
        /// Each tick is one 10 ms wait for the board's reply to the last settings frame. The tick
        /// stops the timer first and restarts it only while no acknowledgement has arrived, so
        /// ticks never overlap.
        /// </summary>
        private void timer_160B_RxTx_Tick(object sender, EventArgs e)
        {
            timer_160B_RxTx.Stop();

            OverTime10ms++;
            // 30 ticks of 10 ms is about 300 ms without a valid reply. Setting the counter to 200
            // keeps it past the limit, and the timer is left stopped, so the failure message is
            // shown only once per command.
            if (OverTime10ms >= 30)
            {
                OverTime10ms = 200;
                // The second byte sent is the sub-command. 0x22 is the channel select and gets its
                // own message; every other sub-command is reported as a parameter failure.
                switch (TxDat_Array[1])
                {
                    case 0x22:
                        MessageBox.Show("触摸通道设置失败！");
                        break;
                    default:
                        MessageBox.Show("触摸参数设置失败！");
                        break;
                }
                timer_160B_RxTx.Stop();
            }
            else
            {
                // ReadOK and RxDat_List are filled by the serial receive side. The list is only
                // read here once ReadOK says a reply is complete.
                if (ReadOK == true)
                {
                    // A reply may start with the two-byte header 0xA5 0x01. It is stripped so that
                    // index 0 always holds the echoed sub-command.
                    if ((RxDat_List[0] == 0xA5) && (RxDat_List[1] == 0x01))
                    {
                        RxDat_List.RemoveRange(0, 2);
                    }
                    // The board acknowledges by echoing the sub-command byte. Only the
                    // sub-commands this form sends count as success. Any other byte is discarded,
                    // and polling continues until the timeout.
                    switch (RxDat_List[0])
                    {
                        case 0x22:
                        case 0x33:
                        case 0x40:
                        case 0x41:
                        case 0x42:
                        case 0x43:
                        case 0x44:
                        case 0x45:
                        case 0x46:
                        case 0x47:
                        case 0x48:
                        case 0x49:
                        case 0x4A:
                        case 0x4B:
                            Flag_TxCommandOK = true;
                            break;
                        default:
                            break;
                    }
                    // The buffer, flag and timeout count are reset after every reply, so a wrong
                    // echo restarts the 300 ms window rather than ending it.
                    RxDat_List.Clear();
                    ReadOK = false;
                    OverTime10ms = 0;
                }
                if (Flag_TxCommandOK == false)
                {
                    timer_160B_RxTx.Start();
                }
            }
        }

        private void button_dataGridView_160B_Click(object sender, EventArgs e)
        {
            Test_OK_Icnt = 0;
            dataGridView_160B.Rows.Clear();
        }

        private void button_160BHelp_Click(object sender, EventArgs e)
        {
            MessageBox.Show("建议优先使用默认参数进行“OffsetV测试”，测试出最佳offseV后再进行其他参数微调");
        }

        /// <summary>
        /// Restores the default indexes in the form only. These assignments do not raise
        /// SelectionChangeCommitted, so nothing is sent to the board.
        /// </summary>
        private void button_defConst_Click(object sender, EventArgs e)
        {
            comboBox_TCH.SelectedIndex = 0;
            comboBox_Bits.SelectedIndex = 0;
            comboBox_TCHCLK.SelectedIndex = 0;
            comboBox_SmoothRank.SelectedIndex = 0;
            comboBox_SetLDO.SelectedIndex = 0;
            comboBox_OffestC.SelectedIndex = 1;
            comboBox_OffestV.SelectedIndex = 15;
            comboBox_DFS.SelectedIndex = 0;
            comboBox_TFFreq.SelectedIndex = 2;
            comboBox_InC.SelectedIndex = 0;
            comboBox_Res.SelectedIndex = 0;
            comboBox_LPFC.SelectedIndex = 3;
            if (flag_NoisePreventionSwitch)
                comboBox_CHGain.SelectedIndex = 0;
            else
                comboBox_CHGain.SelectedIndex = 4;
        }

        private void BaseData_CheckedChanged(object sender, EventArgs e)
        {
            if (BaseData.Checked == false)
            {
                label_BaseData.Visible = false;
                label_Sen.Visible = false;
                label32.Visible = false;
            }
            else
            {
                label_BaseData.Visible = true;
                label_Sen.Visible = true;
                label32.Visible = true;
            }
        }

        private void checkBox_NoisePreventionSwitch_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_NoisePreventionSwitch.Checked)
            {
                flag_NoisePreventionSwitch = true;
            }
            else
            {
                flag_NoisePreventionSwitch = false;
            }

            // Changing the noise switch reapplies the frequency presets. It then sends the
            // resulting gain to the board, since the preset only changes the box.
            TFFreq_Set(e, e);
            comboBox_CHGain_SelectionChangeCommitted(e, e);
        }

        /// <summary>
        /// Preset table keyed on the frequency index. It fills LPFC, InC, Res and gain, with a
        /// different input capacitance and gain depending on the noise switch. An index outside 0
        /// to 3 leaves every box unchanged.
        /// </summary>
        private void TFFreq_Set(object sender, EventArgs e)
        {
            if (comboBox_TFFreq.SelectedIndex == 0)
            {
                comboBox_LPFC.SelectedIndex = 3;
                if (flag_NoisePreventionSwitch)
                {
                    comboBox_InC.SelectedIndex = 3;
                    comboBox_Res.SelectedIndex = 1;
                    comboBox_CHGain.SelectedIndex = 0;
                }
                else
                {
                    comboBox_InC.SelectedIndex = 0;
                    comboBox_Res.SelectedIndex = 2;
                    comboBox_CHGain.SelectedIndex = 7;
                }
            }
            else if (comboBox_TFFreq.SelectedIndex == 1)
            {
                comboBox_LPFC.SelectedIndex = 2;
                if (flag_NoisePreventionSwitch)
                {
                    comboBox_InC.SelectedIndex = 3;
                    comboBox_Res.SelectedIndex = 0;
                    comboBox_CHGain.SelectedIndex = 0;
                }
                else
                {
                    comboBox_InC.SelectedIndex = 0;
                    comboBox_Res.SelectedIndex = 1;
                    comboBox_CHGain.SelectedIndex = 6;
                }
            }
            else if (comboBox_TFFreq.SelectedIndex == 2)
            {
                comboBox_InC.SelectedIndex = 0;
                comboBox_Res.SelectedIndex = 0;
                comboBox_LPFC.SelectedIndex = 3;
                if (flag_NoisePreventionSwitch)
                    comboBox_CHGain.SelectedIndex = 0;
                else
                    comboBox_CHGain.SelectedIndex = 4;
            }
            else if (comboBox_TFFreq.SelectedIndex == 3)
            {
                comboBox_InC.SelectedIndex = 0;
                comboBox_Res.SelectedIndex = 0;
                comboBox_LPFC.SelectedIndex = 2;
                if (flag_NoisePreventionSwitch)
                    comboBox_CHGain.SelectedIndex = 0;
                else
                    comboBox_CHGain.SelectedIndex = 4;
            }
        }

        /// <summary>
        /// Recomputes the filter and frequency limits shown beside the advanced settings from the
        /// current combo box indexes. An index outside a switch leaves that factor at zero.
        /// </summary>
        private void PMS160B_KeyConst(object sender, EventArgs e)
        {
            ushort uiRes = 0;
            switch (comboBox_Res.SelectedIndex)
            {
                case 0: uiRes = 247; break;
                case 1: uiRes = 494; break;
                case 2: uiRes = 987; break;
                case 3: uiRes = 16000; break;
                case 4: uiRes = 32000; break;
                case 5: uiRes = 64000; break;
            }
            float fInC = 0;
            switch (comboBox_InC.SelectedIndex)
            {
                case 0: fInC = 11.1f; break;
                case 1: fInC = 13.1f; break;
                case 2: fInC = 17.0f; break;
                case 3: fInC = 20.7f; break;
            }
            // HPass = 1e6 / (2π · R · C · 0.81). Example: Res index 0 (247) and InC index 0 (11.1)
            // give 1e6 / 13953 ≈ 71.7 KHz.
            float HPass = (float)(1000000.0 / (2.0 * 3.14159 * uiRes * fInC * 0.81));
            label_HPass.Text = "HPass：" + Math.Round(HPass, 1).ToString() + "KHz";

            float fCHGain = 0;
            switch (comboBox_CHGain.SelectedIndex)
            {
                case 0: fCHGain = 1.0f; break;
                case 1: fCHGain = 1.5f; break;
                case 2: fCHGain = 2.0f; break;
                case 3: fCHGain = 3.5f; break;
                case 4: fCHGain = 5.0f; break;
                case 5: fCHGain = 7.5f; break;
                case 6: fCHGain = 11.0f; break;
                case 7: fCHGain = 16.5f; break;
            }
            float fLpfc = 0f;
            switch (comboBox_LPFC.SelectedIndex)
            {
                case 0: fLpfc = 1; break;
                case 1: fLpfc = 2; break;
                case 2: fLpfc = 3; break;
                case 3: fLpfc = 4; break;
            }

            // LPass = 1e6 / (2π · gain · 120 · LPFC · 0.81). Example: gain index 4 (5.0) and LPFC
            // index 3 (4) give 1e6 / 12214 ≈ 81.9 KHz.
            float LPass = (float)(1000000.0 / (2.0 * 3.14159 * fCHGain * 120 * fLpfc * 0.81));
            label_LPass.Text = "LPass：" + Math.Round(LPass, 1).ToString() + "KHz";

            // Same product without 2π but times 6. With gain 5.0 and LPFC 4 this is 1e6 / 11664 ≈
            // 85.7 KHz.
            float GainFreLim = (float)(1000000.0 / (fCHGain * 120 * fLpfc * 6 * 0.81));
            label_GainFreLim.Text = "GainFreLim：" + Math.Round(GainFreLim, 1).ToString() + "KHz";

            // OffsetC index 1 gives (1 + 3) · 0.81 = 3.24. OffsetV index n gives (n + 1) · 0.06,
            // so index 15 is 0.96 and index 31 is 1.92.
            float fCapitance = (comboBox_OffestC.SelectedIndex + 3f) * 0.81f;
            float fOffestV = (comboBox_OffestV.SelectedIndex + 1) * 0.06f;
            float fCSH = 0.0f;
            float CS = 0.0f;
            // LDO index 0 uses the 1.92 V formulas; any other index uses the 3.84 V ones. Example
            // at index 0 with OffsetV 31 and OffsetC 1: fCSH = 1.92 − 0.96 = 0.96, and CS = (1.92
            // − 0.96) · 3.24 / 0.96 = 3.24 pF.
            if (comboBox_SetLDO.SelectedIndex == 0)
            {
                fCSH = (float)(fOffestV - 0.96);
                CS = (float)(1.92 - fCSH) * fCapitance / fCSH;
            }
            else
            {
                // Example with OffsetV 15 and OffsetC 1: fCSH = 1.92 − 0.96 = 0.96, and CS = (3.84
                // − 0.96) · 3.24 / 0.96 = 9.72 pF.
                fCSH = (float)(1.92 - fOffestV);
                CS = (float)(3.84 - fCSH) * fCapitance / fCSH;
            }
            label_CS.Text = "CS:" + Math.Round(CS, 1).ToString() + "pF";

            // With CS = 3.24 pF this is 1e6 / 38.88 ≈ 25720.2 KHz.
            float CHFreLim = 1000000f / (2f * CS * 6f);
            label_CHFreLim.Text = "CHFreLim：" + Math.Round(CHFreLim, 1).ToString() + "KHz";

        }

        private void comboBox_OffestC_SelectedIndexChanged(object sender, EventArgs e)
        {
            PMS160B_KeyConst(e, e);
        }

        private void comboBox_OffestV_SelectedIndexChanged(object sender, EventArgs e)
        {
            PMS160B_KeyConst(e, e);
        }

        private void comboBox_InC_SelectedIndexChanged(object sender, EventArgs e)
        {
            PMS160B_KeyConst(e, e);
        }

        private void comboBox_Res_SelectedIndexChanged(object sender, EventArgs e)
        {
            PMS160B_KeyConst(e, e);
        }

        private void comboBox_LPFC_SelectedIndexChanged(object sender, EventArgs e)
        {
            PMS160B_KeyConst(e, e);
        }

        private void comboBox_CHGain_SelectedIndexChanged(object sender, EventArgs e)
        {
            PMS160B_KeyConst(e, e);
        }

#if SECOND_COPY // 005 holds the built copy of these members
        private void dataGridView_160B_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            // The counter is never taken below zero, even if more rows are deleted than were
            // counted as passes.
            if (Test_OK_Icnt > 0)
            {
                Test_OK_Icnt--;
            }
        }

        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control == true && e.KeyCode == Keys.R)
            {
                if (MessageBox.Show("The Smart Touch is to be restarted!!!", "Important tips", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    // Starts a new copy of the running executable, then ends this one, which acts
                    // as a restart.
                    string startPath = Process.GetCurrentProcess().MainModule.FileName;
                    Process.Start(startPath);
                    Process.GetCurrentProcess().Kill();
                }
            }
            if (e.Control == true && e.KeyCode == Keys.V)
            {
                MessageBox.Show("Version：" + Assembly.GetExecutingAssembly().GetName().Version.ToString() + Environment.NewLine + "Last write time : " +
                    File.GetLastWriteTime((this.GetType().Assembly).Location).ToShortDateString() + Environment.NewLine + "Validity period : " + ((int)RemainingDays).ToString() + " days",
                    "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // Alt+Shift+Q toggles the advanced filter controls and their computed limits. The
            // current visibility of label14 decides which way all of them switch.
            if (e.Alt == true && e.Shift == true && e.KeyCode == Keys.Q)
            {
                if (label14.Visible == true)
                {
                    label14.Visible = false;
                    comboBox_LPFC.Visible = false;
                    label15.Visible = false;
                    comboBox_CHGain.Visible = false;
                    label16.Visible = false;
                    comboBox_InC.Visible = false;
                    label17.Visible = false;
                    comboBox_Res.Visible = false;
                    label_HPass.Visible = false;
                    label_LPass.Visible = false;
                    label25.Visible = false;
                    label_GainFreLim.Visible = false;
                    label_CHFreLim.Visible = false;
                }
                else
                {
                    label14.Visible = true;
                    comboBox_LPFC.Visible = true;
                    label15.Visible = true;
                    comboBox_CHGain.Visible = true;
                    label16.Visible = true;
                    comboBox_InC.Visible = true;
                    label17.Visible = true;
                    comboBox_Res.Visible = true;
                    label_HPass.Visible = true;
                    label_LPass.Visible = true;
                    label25.Visible = true;
                    label_GainFreLim.Visible = true;
                    label_CHFreLim.Visible = true;
                }
            }
        }

        private void ParameterView_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            if (Test_OK_Icnt > 0)
            {
                Test_OK_Icnt--;
            }
        }

        /// <summary>
        /// Mirror of the bypass handler; the two boxes always end in opposite states.
        /// </summary>
        private void LDOMode_CheckedChanged(object sender, EventArgs e)
        {
            if (LDOMode.Checked == true)
            {
                BypassMode.Checked = false;
            }
            else
            {
                BypassMode.Checked = true;
            }
        }

        /// <summary>
        /// Toggles live drawing. Stopping clears the plotted data and re-enables the parameter
        /// controls. Starting is refused while a test runs or no device is connected.
        /// </summary>
        private void BT_Draw_Click(object sender, EventArgs e)
        {
            Ref_Data = 0;
            if (Draw_Flag == true)
            {
                LED_ON = false;
                if (LanguageChinese)
                {
                    LED.Text = "";
                }
                else
                {
                    LED.Text = "";
                }
                Draw_Flag = false;
                Timer_Draw.Enabled = false;
                Timer_Test.Enabled = false;
                Display_Data[0].Clear();
                Display_Data[1].Clear();
                ParaEnable();
            }
            else
            {
                if (TestFlag == true)
                {
                    MessageBox.Show("Drawing cannot be started during testing!!!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    if (DeviceConnected)
                    {
                        if (LanguageChinese)
                        {
                            LED.Text = "绘图中";
                        }
                        else
                        {
                            LED.Text = "drawing";
                        }
                        // Every chip except PMS160B takes its waveform title from the touch IO
                        // box; PMS160B takes it from the channel box.
                        if (ChipName.Text != "PMS160B")
                        {
                            if (Lab_Waveform.Text != CbB_TouchIO.Text)
                            {
                                Lab_Waveform.Text = CbB_TouchIO.Text;
                            }
                        }
                        else
                        {
                            if (Lab_Waveform.Text != comboBox_TCH.Text)
                            {
                                Lab_Waveform.Text = comboBox_TCH.Text;
                            }
                        }

                        for (int i = 0; i < dataView.Rows.Count; i++)
                        {
                            dataView.Rows[i].Cells[0].Value = null;
                            dataView.Rows[i].Cells[1].Value = null;
                            dataView.Rows[i].Cells[2].Value = null;
                        }
                        dataView.FirstDisplayedScrollingRowIndex = 0;

                        // Parameters are locked while drawing, and any frame sent in the meantime
                        // is dropped by the send routine.
                        ParaDisable();
                        Display_Data[0].Clear();
                        Display_Data[1].Clear();
                        Test_Icnt = 0;
                        Draw_Flag = true;
                        Timer_Draw.Enabled = true;
                        Timer_Test.Interval = 50;
                        // The test timer runs only if the form itself is enabled at start, with a
                        // 50 ms period.
                        Timer_Test.Enabled = this.Enabled;
                    }
                    else
                    {
                        // Flashes the connect button twice. Refresh forces each state to paint
                        // before the blocking Sleep, because the UI thread cannot repaint during
                        // it. The original image is restored at the end.
                        Image imageTemp = BT_Connect.BackgroundImage;
                        MessageBox.Show("Please connect the device first!!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        BT_Connect.BackColor = Color.DarkOrange;
                        BT_Connect.BackgroundImageLayout = ImageLayout.Zoom;
                        BT_Connect.BackgroundImage = imageList1.Images[2];
                        BT_Connect.Refresh();
                        Thread.Sleep(500);
                        BT_Connect.BackColor = Color.FloralWhite;
                        BT_Connect.BackgroundImage = imageTemp;
                        BT_Connect.BackgroundImageLayout = ImageLayout.Center;
                        BT_Connect.Refresh();
                        Thread.Sleep(500);
                        BT_Connect.BackColor = Color.DarkOrange;
                        BT_Connect.BackgroundImage = imageList1.Images[2];
                        BT_Connect.BackgroundImageLayout = ImageLayout.Zoom;
                        BT_Connect.Refresh();
                        Thread.Sleep(500);
                        BT_Connect.BackColor = Color.FloralWhite;
                        BT_Connect.BackgroundImage = imageTemp;
                        BT_Connect.BackgroundImageLayout = ImageLayout.Center;
                        BT_Connect.Refresh();
                    }
                }
            }
            // The button captions follow Draw_Flag after every path, including the refused ones,
            // so they always show the action the next click will take.
            if (LanguageChinese)
            {
                if (Draw_Flag != true)
                {
                    BT_Draw.Text = "启动";
                    BT_Draw2.Text = "启动";
                }
                else
                {
                    BT_Draw.Text = "停止";
                    BT_Draw2.Text = "停止";
                }
            }
            else
            {
                if (Draw_Flag != true)
                {
                    BT_Draw.Text = "Start";
                    BT_Draw2.Text = "Start";
                }
                else
                {
                    BT_Draw.Text = "Stop";
                    BT_Draw2.Text = "Stop";
                }
            }
        }
#endif
    }
}
