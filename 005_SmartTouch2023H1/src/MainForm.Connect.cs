/*
 * Runs the device connect handshake over SerialPort1 as a timer-driven state machine inside the
 * MainForm partial class. Each tick reads the reply to the last command, kept in TxDat_Array[1],
 * and sends the next two-byte command: 0xA1, then 0x21 for the chip ID, then 0x22, then 0x31.
 * Between replies, OverTime10ms counts ticks and drives the colour and text of Lab_State until a
 * timeout ends the attempt. The chip ID decides which settings page, combo-box defaults or .SET
 * file the form shows. ParaDisable and ParaEnable lock or unlock the left panel of
 * splitContainer2.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ClosedXML.Excel;
using System.Management;

namespace Smart_Touch_2023_H1
{
    public partial class MainForm : Form
    {
        #region Connect
        /// <summary>
        /// Acts only when ReadOK is set and RxDat_List holds the reply, with at least four bytes
        /// read by index. Otherwise it goes straight to the timeout and progress logic at Next.
        /// </summary>
        private void Timer2_ConnectTick(object sender, EventArgs e)
        {
            // The timer is started again only on the last line, so every early return leaves
            // polling stopped.
            Timer_Connect.Stop();
            OverTime10ms++;
            // The counter wraps from 500 back to 0 and is reset to 0 whenever a reply is waiting,
            // so it only measures ticks since the last reply.
            if (OverTime10ms >= 500) OverTime10ms = 0;
            if (ReadOK)
            {
                OverTime10ms = 0;
                switch (TxDat_Array[1])
                {
                    case 0xA1:
                        {
                            // On a mismatched byte the jump to Next keeps ReadOK true and the list
                            // uncleared. Because the last command is still 0xA1 and the device is
                            // not connected, Next then takes its timeout branch.
                            if (ReadOK && RxDat_List[3] == 0xA1)
                            {
                                RxDat_List.Clear();
                                TxDat_Array[0] = 0xAA;
                                TxDat_Array[1] = 0x21;
                                SerialPort1.Write(TxDat_Array, 0, 2);
                            }
                            else goto Next;
                        }
                        break;
                    case 0x21:
                        {
                            // The ID is read high byte first: bytes 0x16 and 0x02 give 0x1602.
                            GetChipID = RxDat_List[2] * 256 + RxDat_List[3];
                            HeadChipID_160B = 0;
                            // For any chip other than 0x1602 while tabPage_Set2 is shown or
                            // attached, tabPage_Set1 is attached at the end and the two pages are
                            // swapped. tabPage_Set2 is then detached, so Set1 ends up in Set2's
                            // old slot.
                            if (GetChipID != 0x1602 && (TabControl1.SelectedTab.Name == "tabPage_Set2" || tabPage_Set2.Parent == TabControl1))
                            {
                                tabPage_Set1.Parent = TabControl1;
                                int i = TabControl1.TabPages.IndexOf(tabPage_Set1);
                                int j = TabControl1.TabPages.IndexOf(tabPage_Set2);
                                // Mono's TabPages[index] setter loses pages: there the same swap goes through SwapTabPages.
                                if (Type.GetType("Mono.Runtime") != null) SwapTabPages(i, j);
                                else
                                {
                                var temp = TabControl1.TabPages[j];
                                TabControl1.TabPages[j] = TabControl1.TabPages[i];
                                TabControl1.TabPages[i] = temp;
                                }
                                tabPage_Set2.Parent = null;
                            }
                            // BK_ChipName remembers the last ID seen. Only a different chip resets
                            // Test_OK_Icnt and clears both grids, so reconnecting the same chip
                            // keeps them.
                            if (BK_ChipName != GetChipID)
                            {
                                BK_ChipName = GetChipID;
                                Test_OK_Icnt = 0;
                                ParameterView.Rows.Clear();
                                dataGridView_160B.Rows.Clear();
                            }
                            switch (GetChipID)
                            {
                                case 0x1602:
                                    {
                                        ChipName.Text = "PMS160B";
                                        // The 0x1602 chip hides the filter, gain, capacitor and
                                        // resistor controls and forces their combo indexes. The
                                        // gain index depends on flag_NoisePreventionSwitch.
                                        label14.Visible = false; comboBox_LPFC.Visible = false;
                                        label15.Visible = false; comboBox_CHGain.Visible = false;
                                        label16.Visible = false; comboBox_InC.Visible = false;
                                        label17.Visible = false; comboBox_Res.Visible = false;
                                        label25.Visible = false;label_GainFreLim.Visible=false;
                                        label_CHFreLim.Visible=false;
                                        comboBox_TFFreq.SelectedIndex = 2;
                                        comboBox_InC.SelectedIndex = 0;
                                        comboBox_Res.SelectedIndex = 0;
                                        comboBox_LPFC.SelectedIndex = 3;
                                        if(flag_NoisePreventionSwitch)comboBox_CHGain.SelectedIndex=0;
                                        else comboBox_CHGain.SelectedIndex = 4;
                                        label_HPass.Visible = false; label_LPass.Visible = false;
                                        label_BaseData.Visible = false; label_Sen.Visible = false;
                                        label32.Visible = false;
                                        // The list is rebuilt with six channel entries; the
                                        // selected index is set later from the 0x22 reply.
                                        comboBox_TCH.Items.Clear();
                                        comboBox_TCH.Items.Add("TK0 / PA0");
                                        comboBox_TCH.Items.Add("TK1 / PA3");
                                        comboBox_TCH.Items.Add("TK2 / PA4");
                                        comboBox_TCH.Items.Add("TK3 / PA5");
                                        comboBox_TCH.Items.Add("TK4 / PA6");
                                        comboBox_TCH.Items.Add("TK5 / PA7");
                                        // This swap mirrors the one above in reverse. The defaults
                                        // below are applied only when tabPage_Set2 is swapped in,
                                        // so reconnecting while it is already present keeps the
                                        // current settings.
                                        if (TabControl1.SelectedTab.Name != "tabPage_Set2" && tabPage_Set2.Parent != TabControl1)
                                        {
                                            tabPage_Set2.Parent = TabControl1;
                                            int i = TabControl1.TabPages.IndexOf(tabPage_Set1);
                                            int j = TabControl1.TabPages.IndexOf(tabPage_Set2);
                                            // Mono's TabPages[index] setter loses pages: there the same swap goes through SwapTabPages.
                                            if (Type.GetType("Mono.Runtime") != null) SwapTabPages(i, j);
                                            else
                                            {
                                            var temp = TabControl1.TabPages[i];
                                            TabControl1.TabPages[i] = TabControl1.TabPages[j];
                                            TabControl1.TabPages[j] = temp;
                                            }
                                            tabPage_Set1.Parent = null;
                                            comboBox_TCH.SelectedIndex = 0;
                                            comboBox_Bits.SelectedIndex = 0;
                                            comboBox_TCHCLK.SelectedIndex = 0;
                                            comboBox_SmoothRank.SelectedIndex = 1;
                                            comboBox_SetLDO.SelectedIndex = 0;
                                            comboBox_OffestC.SelectedIndex = 1;
                                            comboBox_OffestV.SelectedIndex = 20;
                                            comboBox_DFS.SelectedIndex = 0;
                                            radioButton_ScanV.Checked = true;
                                        }
                                    }
                                    break;
                                case 0x1611:
                                    {
                                        ChipName.Text = "PMS161";
                                        // The other chips load their settings from a .SET file in
                                        // the SmartTouch folder beside the executable. The path is
                                        // built by plain concatenation onto BaseDirectory, which
                                        // ends with a separator.
                                        ReadSetFile(AppDomain.CurrentDomain.BaseDirectory + @"SmartTouch\PMS161.SET");
                                    }
                                    break;
                                case 0x1631:
                                    {
                                        ChipName.Text = "PMS163";
                                        ReadSetFile(AppDomain.CurrentDomain.BaseDirectory + @"SmartTouch\PMS163.SET");
                                    }
                                    break;
                                case 0x1642:
                                    {
                                        ChipName.Text = "PMS164";
                                        ReadSetFile(AppDomain.CurrentDomain.BaseDirectory + @"SmartTouch\PMS164.SET");
                                    }
                                    break;
                                case 0x161F:
                                    {
                                        ChipName.Text = "PFC161";
                                        ReadSetFile(AppDomain.CurrentDomain.BaseDirectory + @"SmartTouch\PFC161.SET");
                                    }
                                    break;
                                case 0x4601:
                                    {
                                        ChipName.Text = "PFC460";
                                        ReadSetFile(AppDomain.CurrentDomain.BaseDirectory + @"SmartTouch\PFC460.SET");
                                    }
                                    break;
                                default:
                                    {
                                        // An unknown ID clears ReadOK and jumps to Next with the
                                        // last command still 0x21. Since the counter was just
                                        // reset, the timer restarts. Later ticks count up until
                                        // the counter passes 100, when the interrupted state is
                                        // shown.
                                        ReadOK = false;
                                        goto Next;
                                    }
                            }
                            // ItemsAdd and InvalidItemsClear run only for chips set up from a .SET
                            // file.
                            if (GetChipID != 0x1602)
                            {
                                ItemsAdd();
                                InvalidItemsClear();
                            }
                            TxDat_Array[0] = 0xAA;
                            TxDat_Array[1] = 0x22;
                            SerialPort1.Write(TxDat_Array, 0, 2);
                        }
                        break;
                    case 0x22:
                        {
                            if (GetChipID == 0x1602)
                            {
                                // Maps the raw byte to a combo index for 0x1602. Traced: 16 gives
                                // 0, 19 gives 1, 23 gives 5, while 17 and 18 give 1 and 2. The
                                // second step changes only results of 21 or more.
                                if (RxDat_List[3] >= 19) RxDat_List[3] -= 18; else RxDat_List[3] -= 16;
                                if (RxDat_List[3] >= 21) RxDat_List[3] -= 1;
                                comboBox_TCH.SelectedIndex = RxDat_List[3];
                            }
                            if (DataSourceMode)
                            {
                                // This is a reverse lookup by value. When no entry matches,
                                // FirstOrDefault yields a default pair and its default Key is
                                // assigned.
                                CbB_TouchIO.Text = TouchIOtoValue.FirstOrDefault(x => x.Value == RxDat_List[3]).Key;
                            }
                            TxDat_Array[0] = 0xAA;
                            TxDat_Array[1] = 0x31;
                            SerialPort1.Write(TxDat_Array, 0, 2);
                        }
                        break;
                    case 0x31:
                        {
                            if (DataSourceMode)
                            {
                                // The discharge value is read high byte first: bytes 0x01 and 0x2C
                                // give 300.
                                TB_TouchDischarge2.Text = (RxDat_List[2] * 256 + RxDat_List[3]).ToString();
                            }
                            Lab_State.BackColor = Color.LightGreen;
                            if (LanguageChinese)
                            {
                                Lab_State.Text = "已连接";
                            }
                            else
                            {
                                Lab_State.Text = "connected";
                            }
                            // The final reply ends the handshake. The return skips Next and the
                            // restart, so the timer stays stopped once connected.
                            DeviceConnected = true;
                            // The button's Enabled is set from the form's own Enabled value.
                            BT_Connect.Enabled = Enabled;
                            RxDat_List.Clear();
                            ReadOK = false;
                            return;
                        }
                }
                // Reached after the 0xA1 and 0x21 steps. Clearing here makes the next reply fill
                // the list from index 0.
                RxDat_List.Clear();
                ReadOK = false;
            }
            // Reached on ticks without a reply and from both gotos. Only the 0xA1 step, before
            // connection, gets the progress display; every other step only checks for a timeout.
            Next:
            if (DeviceConnected ==false  && TxDat_Array[1] == 0xA1)
            {
                // The waiting window lasts while the counter is below 100 and no reply is pending.
                if (OverTime10ms < 100 && ReadOK == false)
                {
                    // The colour fades from green to red as the counter grows. At 0 it is (50,
                    // 210, 0), at 50 it is (150, 110, 0), and at 99 it is (248, 12, 0). The
                    // counter stays below 100, so both channels stay within 0 to 255.
                    Lab_State.BackColor = Color.FromArgb(200, OverTime10ms * 2 + 50, 210 - OverTime10ms * 2, 0);
                    if (LanguageChinese)
                    {
                        ChipName.Text = "连接后显示";
                        // The Chinese text uses thresholds 33 and 66. The first tick of each later
                        // phase resends the handshake, guarded by the text not yet matching. The
                        // English branch uses 30 and 60 and only updates the text.
                        if (OverTime10ms <= 33)
                        {
                            Lab_State.Text = "连接中.";
                        }
                        else if (OverTime10ms <= 66)
                        {
                            if (Lab_State.Text != "连接中..")
                            {
                                SerialPort1.Write(TxDat_Array, 0, 2);
                                Lab_State.Text = "连接中..";
                                
                            }                            
                        }
                        else
                        {
                            if (Lab_State.Text != "连接中...")
                            {
                                SerialPort1.Write(TxDat_Array, 0, 2);
                                Lab_State.Text = "连接中...";
                               
                            }                           
                        }
                    }
                    else
                    {
                        ChipName.Text = "null";
                        if (OverTime10ms <= 30)
                            Lab_State.Text = "Connecting.";
                        else if (OverTime10ms <= 60)
                            Lab_State.Text = "Connecting..";
                        else Lab_State.Text = "Connecting...";
                    }
                    Lab_State.Refresh();
                }
                else
                {
                    // On timeout the last command becomes 0xA0, which matches no case in the
                    // switch and not the connecting branch. The return leaves the timer stopped
                    // until a new connect attempt.
                    ReadOK = false;
                    Lab_State.BackColor = Color.FromArgb(200, 255, 0, 00);
                    if (LanguageChinese)
                    {
                        Lab_State.Text = "连接超时";
                    }
                    else
                    {
                        Lab_State.Text = "OverTime";
                    }
                    TxDat_Array[1] = 0xA0;
                    BT_Connect.Enabled = Enabled;
                    return;
                }
            }
            else
            if (OverTime10ms > 100)
            {
                // In a step after 0xA1, more than 100 ticks without a reply shows the interrupted
                // state and stops polling.
                Lab_State.BackColor = Color.FromArgb(200, 255, 0, 0);
                if (LanguageChinese)
                {
                    Lab_State.Text = "连接中断";
                }
                else
                {
                    Lab_State.Text = "OverTime";
                }
                BT_Connect.Enabled = Enabled;
                return;
            }
            // Polling continues only on paths that did not return above.
            Timer_Connect.Start();
        }
        #endregion

        #region ParaEnableDisable
        /// <summary>
        /// Disabling the panel locks every parameter control inside it at once; ParaEnable undoes
        /// it.
        /// </summary>
        private void ParaDisable()
        {
            splitContainer2.Panel1.Enabled = false;
        }
        private void ParaEnable()
        {
            splitContainer2.Panel1.Enabled = true;
        }
        #endregion
    }
}
