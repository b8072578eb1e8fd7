/*
 * Runs a serial-port monitor window with twelve selectable channels, each bound to a key value and
 * drawn in its own pair of colors. MForm_Load fills the option lists, the color palette and the
 * channel keys, and it must run before any channel checkbox is ticked, because ticking one takes
 * colors from that palette. CheckSerialPort lists the ports that can be opened, and
 * bt_Open_Com_Click uses SetCOM and ClearDatas to start a session, or waits on Listening to end
 * one. The channel combo and checkbox handlers share sign, flag, c_number, dotColor and m_Color.
 * Those handlers re-enter each other by toggling checkboxes from code.
 */
namespace T_Watch
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO.Ports;
    using System.Text;
    using System.Windows.Forms;

    public partial class MainForm : Form
    {
        private ComboBox cb_Baud;
        /// <summary>
        /// Its selected index sets cnt to a power of two in cb_cnt_SelectedIndexChanged and labels
        /// tb_radio with it.
        /// </summary>
        private ComboBox cb_cnt;
        private ComboBox cb_Port;
        private ComboBox cb_Speed;
        private byte countSD;
        private IContainer components;
        /// <summary>
        /// The close branch of bt_Open_Com_Click waits in a DoEvents loop until this turns false,
        /// and only then closes the port.
        /// </summary>
        private bool Listening;
        private string LogFile;
        /// <summary>
        /// Twenty-four Real/Ref pairs, numbered 0 through 23. ClearDatas empties only pairs 0
        /// through 12, so pairs 13 through 23 keep their contents when a new session is opened.
        /// </summary>
        private List<int> m_point0_Real = new List<int>();
        private List<int> m_point0_Ref = new List<int>();
        private List<int> m_point1_Real = new List<int>();
        private List<int> m_point1_Ref = new List<int>();
        private List<int> m_point2_Real = new List<int>();
        private List<int> m_point2_Ref = new List<int>();
        private List<int> m_point3_Real = new List<int>();
        private List<int> m_point3_Ref = new List<int>();
        private List<int> m_point4_Real = new List<int>();
        private List<int> m_point4_Ref = new List<int>();
        private List<int> m_point5_Real = new List<int>();
        private List<int> m_point5_Ref = new List<int>();
        private List<int> m_point6_Real = new List<int>();
        private List<int> m_point6_Ref = new List<int>();
        private List<int> m_point7_Real = new List<int>();
        private List<int> m_point7_Ref = new List<int>();
        private List<int> m_point8_Real = new List<int>();
        private List<int> m_point8_Ref = new List<int>();
        private List<int> m_point9_Real = new List<int>();
        private List<int> m_point9_Ref = new List<int>();
        private List<int> m_point10_Real = new List<int>();
        private List<int> m_point10_Ref = new List<int>();
        private List<int> m_point11_Real = new List<int>();
        private List<int> m_point11_Ref = new List<int>();
        private List<int> m_point12_Real = new List<int>();
        private List<int> m_point12_Ref = new List<int>();
        private List<int> m_point13_Real = new List<int>();
        private List<int> m_point13_Ref = new List<int>();
        private List<int> m_point14_Real = new List<int>();
        private List<int> m_point14_Ref = new List<int>();
        private List<int> m_point15_Real = new List<int>();
        private List<int> m_point15_Ref = new List<int>();
        private List<int> m_point16_Real = new List<int>();
        private List<int> m_point16_Ref = new List<int>();
        private List<int> m_point17_Real = new List<int>();
        private List<int> m_point17_Ref = new List<int>();
        private List<int> m_point18_Real = new List<int>();
        private List<int> m_point18_Ref = new List<int>();
        private List<int> m_point19_Real = new List<int>();
        private List<int> m_point19_Ref = new List<int>();
        private List<int> m_point20_Real = new List<int>();
        private List<int> m_point20_Ref = new List<int>();
        private List<int> m_point21_Real = new List<int>();
        private List<int> m_point21_Ref = new List<int>();
        private List<int> m_point22_Real = new List<int>();
        private List<int> m_point22_Ref = new List<int>();
        private List<int> m_point23_Real = new List<int>();
        private List<int> m_point23_Ref = new List<int>();
        private List<int> m_Sen = new List<int>();
        /// <summary>
        /// Rotating palette of twelve colors, filled in MForm_Load. Each channel activation
        /// dequeues two colors and enqueues the same two again, so the count stays at twelve and
        /// the next activation gets the following pair.
        /// </summary>
        private Queue<Color> m_Color = new Queue<Color>();
        private List<int> m_Env = new List<int>();
        private List<int> m_Rea = new List<int>();
        private List<string> reCord = new List<string>();
        public delegate void delegateGetMsg(byte[] msg);

        public MainForm()
        {
            this.InitializeComponent();
            // Mono never raises DataReceived, so there a timer polls the port and calls the same
            // handler while bytes are waiting. Nothing changes on Windows.
            if (Type.GetType("Mono.Runtime") != null)
            {
                // This is the Windows Forms timer, so its ticks run on the UI thread, unlike
                // DataReceived. Adding it to components ties it to the form's container.
                Timer poll = new Timer(this.components) { Interval = 20, Enabled = true };
                // When polled, the handler receives null event arguments. The BytesToRead check
                // keeps it from being called on an idle or closed port.
                poll.Tick += (s, e) => { if (this.serialPort.IsOpen && this.serialPort.BytesToRead > 0) this.serialPort_DataReceived(this.serialPort, null); };
                this.Disposed += (s, e) => poll.Dispose();
            }
        }

        /// <summary>
        /// Probes the ports again, so a device plugged in after startup can be selected.
        /// </summary>
        private void btn_RefreshPort_Click(object sender, EventArgs e)
        {
            this.CheckSerialPort();
        }

        /// <summary>
        /// Maps the selected index i to cnt = 4 &lt;&lt; i, so index 0 gives 4 and index 6 gives
        /// 256. For example, the default index 1 gives 8 and the label "8x". Any index outside 0 to
        /// 5, including -1 with nothing selected, falls to the last branch and gives 256.
        /// </summary>
        private void cb_cnt_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cb_cnt.SelectedIndex == 0)
            {
                this.cnt = 4;
                this.tb_radio.Text = "4x";
            }
            else if (this.cb_cnt.SelectedIndex == 1)
            {
                this.cnt = 8;
                this.tb_radio.Text = "8x";
            }
            else if (this.cb_cnt.SelectedIndex == 2)
            {
                this.cnt = 0x10;
                this.tb_radio.Text = "16x";
            }
            else if (this.cb_cnt.SelectedIndex == 3)
            {
                this.cnt = 0x20;
                this.tb_radio.Text = "32x";
            }
            else if (this.cb_cnt.SelectedIndex == 4)
            {
                this.cnt = 0x40;
                this.tb_radio.Text = "64x";
            }
            else if (this.cb_cnt.SelectedIndex == 5)
            {
                this.cnt = 0x80;
                this.tb_radio.Text = "128x";
            }
            else
            {
                this.cnt = 0x100;
                this.tb_radio.Text = "256x";
            }
        }

        /// <summary>
        /// The combo's Tag (0 to 11) picks the slot in sign, and its Text is parsed as the name of
        /// a Key member. Enum.Parse throws if the text is not a member name. A Tag outside 0 to 11
        /// changes nothing.
        /// </summary>
        private void cbo_Tag_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox box = sender as ComboBox;
            if (box.SelectedIndex != -1)
            {
                switch (Convert.ToInt32(box.Tag))
                {
                    case 0:
                        this.sign[0] = (Key)Enum.Parse(typeof(Key), box.Text);
                        // Unchecking and then rechecking runs ck_Tag_CheckedChanged twice. The
                        // first run releases the channel and lowers c_number, and the second
                        // claims it again under the new key, so dotColor gets colors for that key.
                        if (this.ck_Tag0.Checked)
                        {
                            this.ck_Tag0.Checked = false;
                            this.ck_Tag0.Checked = true;
                        }
                        return;

                    case 1:
                        this.sign[1] = (Key)Enum.Parse(typeof(Key), box.Text);
                        if (this.ck_Tag1.Checked)
                        {
                            this.ck_Tag1.Checked = false;
                            this.ck_Tag1.Checked = true;
                        }
                        return;

                    case 2:
                        this.sign[2] = (Key)Enum.Parse(typeof(Key), box.Text);
                        if (this.ck_Tag2.Checked)
                        {
                            this.ck_Tag2.Checked = false;
                            this.ck_Tag2.Checked = true;
                        }
                        return;

                    case 3:
                        this.sign[3] = (Key)Enum.Parse(typeof(Key), box.Text);
                        if (this.ck_Tag3.Checked)
                        {
                            this.ck_Tag3.Checked = false;
                            this.ck_Tag3.Checked = true;
                        }
                        return;

                    case 4:
                        this.sign[4] = (Key)Enum.Parse(typeof(Key), box.Text);
                        if (this.ck_Tag4.Checked)
                        {
                            this.ck_Tag4.Checked = false;
                            this.ck_Tag4.Checked = true;
                        }
                        return;

                    case 5:
                        this.sign[5] = (Key)Enum.Parse(typeof(Key), box.Text);
                        if (this.ck_Tag5.Checked)
                        {
                            this.ck_Tag5.Checked = false;
                            this.ck_Tag5.Checked = true;
                        }
                        return;

                    case 6:
                        this.sign[6] = (Key)Enum.Parse(typeof(Key), box.Text);
                        if (this.ck_Tag6.Checked)
                        {
                            this.ck_Tag6.Checked = false;
                            this.ck_Tag6.Checked = true;
                        }
                        return;

                    case 7:
                        this.sign[7] = (Key)Enum.Parse(typeof(Key), box.Text);
                        if (this.ck_Tag7.Checked)
                        {
                            this.ck_Tag7.Checked = false;
                            this.ck_Tag7.Checked = true;
                        }
                        return;

                    case 8:
                        this.sign[8] = (Key)Enum.Parse(typeof(Key), box.Text);
                        if (this.ck_Tag8.Checked)
                        {
                            this.ck_Tag8.Checked = false;
                            this.ck_Tag8.Checked = true;
                        }
                        return;

                    case 9:
                        this.sign[9] = (Key)Enum.Parse(typeof(Key), box.Text);
                        if (this.ck_Tag9.Checked)
                        {
                            this.ck_Tag9.Checked = false;
                            this.ck_Tag9.Checked = true;
                        }
                        return;

                    case 10:
                        this.sign[10] = (Key)Enum.Parse(typeof(Key), box.Text);
                        if (this.ck_Tag10.Checked)
                        {
                            this.ck_Tag10.Checked = false;
                            this.ck_Tag10.Checked = true;
                        }
                        return;

                    case 11:
                        this.sign[11] = (Key)Enum.Parse(typeof(Key), box.Text);
                        if (this.ck_Tag11.Checked)
                        {
                            this.ck_Tag11.Checked = false;
                            this.ck_Tag11.Checked = true;
                        }
                        return;
                }
            }
        }

        /// <summary>
        /// c_number counts active channels, and flag[tag] marks which checkboxes are active.
        /// Checking a box can uncheck it again from inside this handler, so the unchecked branches
        /// must undo exactly one increment.
        /// </summary>
        private void ck_Tag_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox box = sender as CheckBox;
            int tag = Convert.ToInt32(box.Tag);
            if (box.Checked)
            {
                // A channel with no key chosen cannot be plotted; unchecking here re-enters the
                // handler, which steps c_number back, so it is counted first.
                if (this.sign[tag] == Key.Nul)
                {
                    this.c_number++;
                    box.Checked = false;
                }
                else
                {
                    this.c_number++;
                    // At most three channels can be active. For example, with three active
                    // c_number is 3, and a fourth check raises it to 4 and unchecks the box. The
                    // re-entrant call then sees 4 and lowers it back to 3 without touching flag.
                    if (this.c_number == 4)
                    {
                        box.Checked = false;
                    }
                    else
                    {
                        // flag is indexed by the checkbox tag, but the colors below are stored by
                        // the chosen key. Two boxes set to the same key share one dotColor row,
                        // and the later activation overwrites that row.
                        this.flag[tag] = true;
                        // On a fresh palette the first activation gets Red and Green, and the
                        // second gets Blue and the fourth palette entry. Dequeue on an empty queue
                        // throws, so this relies on MForm_Load having filled m_Color. A key other
                        // than TK0 to TK11 sets flag but assigns no colors.
                        switch (this.sign[tag])
                        {
                            case Key.TK0:
                                this.dotColor[0, 0] = this.m_Color.Dequeue();
                                this.dotColor[0, 1] = this.m_Color.Dequeue();
                                this.m_Color.Enqueue(this.dotColor[0, 0]);
                                this.m_Color.Enqueue(this.dotColor[0, 1]);
                                break;

                            case Key.TK1:
                                this.dotColor[1, 0] = this.m_Color.Dequeue();
                                this.dotColor[1, 1] = this.m_Color.Dequeue();
                                this.m_Color.Enqueue(this.dotColor[1, 0]);
                                this.m_Color.Enqueue(this.dotColor[1, 1]);
                                break;

                            case Key.TK2:
                                this.dotColor[2, 0] = this.m_Color.Dequeue();
                                this.dotColor[2, 1] = this.m_Color.Dequeue();
                                this.m_Color.Enqueue(this.dotColor[2, 0]);
                                this.m_Color.Enqueue(this.dotColor[2, 1]);
                                break;

                            case Key.TK3:
                                this.dotColor[3, 0] = this.m_Color.Dequeue();
                                this.dotColor[3, 1] = this.m_Color.Dequeue();
                                this.m_Color.Enqueue(this.dotColor[3, 0]);
                                this.m_Color.Enqueue(this.dotColor[3, 1]);
                                break;

                            case Key.TK4:
                                this.dotColor[4, 0] = this.m_Color.Dequeue();
                                this.dotColor[4, 1] = this.m_Color.Dequeue();
                                this.m_Color.Enqueue(this.dotColor[4, 0]);
                                this.m_Color.Enqueue(this.dotColor[4, 1]);
                                break;

                            case Key.TK5:
                                this.dotColor[5, 0] = this.m_Color.Dequeue();
                                this.dotColor[5, 1] = this.m_Color.Dequeue();
                                this.m_Color.Enqueue(this.dotColor[5, 0]);
                                this.m_Color.Enqueue(this.dotColor[5, 1]);
                                break;

                            case Key.TK6:
                                this.dotColor[6, 0] = this.m_Color.Dequeue();
                                this.dotColor[6, 1] = this.m_Color.Dequeue();
                                this.m_Color.Enqueue(this.dotColor[6, 0]);
                                this.m_Color.Enqueue(this.dotColor[6, 1]);
                                break;

                            case Key.TK7:
                                this.dotColor[7, 0] = this.m_Color.Dequeue();
                                this.dotColor[7, 1] = this.m_Color.Dequeue();
                                this.m_Color.Enqueue(this.dotColor[7, 0]);
                                this.m_Color.Enqueue(this.dotColor[7, 1]);
                                break;

                            case Key.TK8:
                                this.dotColor[8, 0] = this.m_Color.Dequeue();
                                this.dotColor[8, 1] = this.m_Color.Dequeue();
                                this.m_Color.Enqueue(this.dotColor[8, 0]);
                                this.m_Color.Enqueue(this.dotColor[8, 1]);
                                break;

                            case Key.TK9:
                                this.dotColor[9, 0] = this.m_Color.Dequeue();
                                this.dotColor[9, 1] = this.m_Color.Dequeue();
                                this.m_Color.Enqueue(this.dotColor[9, 0]);
                                this.m_Color.Enqueue(this.dotColor[9, 1]);
                                break;

                            case Key.TK10:
                                this.dotColor[10, 0] = this.m_Color.Dequeue();
                                this.dotColor[10, 1] = this.m_Color.Dequeue();
                                this.m_Color.Enqueue(this.dotColor[10, 0]);
                                this.m_Color.Enqueue(this.dotColor[10, 1]);
                                break;

                            case Key.TK11:
                                this.dotColor[11, 0] = this.m_Color.Dequeue();
                                this.dotColor[11, 1] = this.m_Color.Dequeue();
                                this.m_Color.Enqueue(this.dotColor[11, 0]);
                                this.m_Color.Enqueue(this.dotColor[11, 1]);
                                break;
                        }
                    }
                }
            }
            else if (this.c_number == 4)
            {
                this.c_number--;
            }
            else if (this.c_number < 0)
            {
                // Clamps the counter at zero instead of lowering it further. flag[tag] is left as
                // it is here.
                this.c_number = 0;
            }
            else
            {
                // Normal release: one fewer active channel, and the box stops being marked as
                // plotted.
                this.c_number--;
                this.flag[tag] = false;
            }
        }

        /// <summary>
        /// Rebuilds cb_Port with only the ports that can be opened and closed right now, so ports
        /// held by another program are left out. If none qualify, the list stays empty with nothing
        /// selected, which the open handler detects through an empty Text.
        /// </summary>
        private void CheckSerialPort()
        {
            this.cb_Port.Items.Clear();
            bool flag = false;
            string[] portNames = SerialPort.GetPortNames();
            // If GetPortNames gives no array, the list stays empty and flag stays false.
            if (portNames == null)
            {
                flag = false;
            }
            else
            {
                foreach (string portName in portNames)
                {
                    bool flag2 = false;
                    try
                    {
                        // Test-opening each port is the only check made. A port that fails to open
                        // for any reason is dropped without a message.
                        SerialPort port = new SerialPort(portName);
                        port.Open();
                        port.Close();
                        flag2 = true;
                    }
                    catch
                    {
                        flag2 = false;
                    }
                    if (flag2)
                    {
                        this.cb_Port.Items.Add(portName);
                        flag = true;
                    }
                }
            }
            if (flag)
            {
                // Selects the first port that passed, so the open button has a name to use.
                this.cb_Port.SelectedIndex = 0;
            }
        }

        private void bt_Open_Com_Click(object sender, EventArgs e)
        {
            // The button caption doubles as the connection state. This branch runs while it shows
            // the open caption, and the close branch restores that caption.
            if (this.bt_Open_Com.Text == "打开串口")
            {
                if (this.cb_Port.Text == "")
                {
                    MessageBox.Show("未发现可用的通讯口", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // SetCOM shows its own message box on bad settings but does not stop this method,
                // so the open attempt goes ahead with whatever settings the port already holds.
                this.SetCOM();
                if (!this.serialPort.IsOpen)
                {
                    try
                    {
                        this.tabControl.Refresh();
                        // Resets the byte buffer, the stored series and the displays before the
                        // port opens, so no data from the last session mixes with new bytes.
                        this.ClearDatas();
                        this.serialPort.Open();
                        // Port, baud and refresh are locked while connected, so the settings
                        // cannot change under an open port.
                        this.cb_Port.Enabled = false;
                        this.cb_Baud.Enabled = false;
                        this.btn_RefreshPort.Enabled = false;
                        this.bt_Open_Com.Text = "关闭串口";
                        this.btn_ImportData.Enabled = false;
                        this.pb_status.BackColor = Color.Green;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("串口" + this.cb_Port.Text + "打开失败,失败原因：" + ex.Message, "错误提示");
                    }
                }
            }
            else if (this.serialPort.IsOpen)
            {
                try
                {
                    // Closing is raised before the wait so the receive side can see that a close
                    // is pending. DoEvents keeps the message loop running while the loop waits for
                    // Listening to clear.
                    this.Closing = true;
                    while (this.Listening)
                    {
                        Application.DoEvents();
                    }
                    // Close runs only after Listening is false. If it throws, the catch shows the
                    // error and leaves the controls and caption in their connected state.
                    this.serialPort.Close();
                    this.Closing = false;
                    this.cb_Port.Enabled = true;
                    this.cb_Baud.Enabled = true;
                    this.btn_RefreshPort.Enabled = true;
                    this.bt_Open_Com.Text = "打开串口";
                    this.btn_ImportData.Enabled = true;
                    this.pb_status.BackColor = Color.DimGray;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("串口" + this.cb_Port.Text + "关闭失败,错误提示：" + ex.Message, "错误提示");
                }
            }
            else
            {
                // The caption said connected but the port is not open. The controls are restored
                // to the disconnected layout before the error is reported.
                this.cb_Port.Enabled = true;
                this.cb_Baud.Enabled = true;
                this.btn_RefreshPort.Enabled = true;
                this.bt_Open_Com.Text = "打开串口";
                this.btn_ImportData.Enabled = true;
                MessageBox.Show("串口未打开，无法关闭！", "错误提示");
            }
        }

        /// <summary>
        /// Copies the chosen name and baud rate into the shared serialPort. A baud text that is not
        /// a number makes Convert.ToInt32 throw, which shows the message and leaves the earlier
        /// settings in place.
        /// </summary>
        private void SetCOM()
        {
            try
            {
                this.serialPort.PortName = this.cb_Port.Text.Trim();
                this.serialPort.BaudRate = Convert.ToInt32(this.cb_Baud.Text.Trim());
                // Sets the text encoding the SerialPort uses for its string-based reads and
                // writes.
                this.serialPort.Encoding = Encoding.UTF8;
            }
            catch
            {
                MessageBox.Show("通讯口信息设置有误！", "提示：");
            }
        }

        /// <summary>
        /// Returns the session state to empty: data_length to 0, the byte buffer cleared, every
        /// readout text box to "0" and every indicator to the first image in imageList.
        /// </summary>
        private void ClearDatas()
        {
            // data_length and buffer are reset together, so the length counter never refers to
            // bytes from an earlier session.
            this.data_length = 0;
            this.buffer.Clear();
            this.m_point0_Real.Clear();
            this.m_point1_Real.Clear();
            this.m_point2_Real.Clear();
            this.m_point3_Real.Clear();
            this.m_point4_Real.Clear();
            this.m_point5_Real.Clear();
            this.m_point6_Real.Clear();
            this.m_point7_Real.Clear();
            this.m_point8_Real.Clear();
            this.m_point9_Real.Clear();
            this.m_point10_Real.Clear();
            this.m_point11_Real.Clear();
            this.m_point12_Real.Clear();
            this.m_point0_Ref.Clear();
            this.m_point1_Ref.Clear();
            this.m_point2_Ref.Clear();
            this.m_point3_Ref.Clear();
            this.m_point4_Ref.Clear();
            this.m_point5_Ref.Clear();
            this.m_point6_Ref.Clear();
            this.m_point7_Ref.Clear();
            this.m_point8_Ref.Clear();
            this.m_point9_Ref.Clear();
            this.m_point10_Ref.Clear();
            this.m_point11_Ref.Clear();
            this.m_point12_Ref.Clear();
            this.tb_Env0.Text = "0";
            this.tb_Env1.Text = "0";
            this.tb_Env2.Text = "0";
            this.tb_Env3.Text = "0";
            this.tb_Env4.Text = "0";
            this.tb_Env5.Text = "0";
            this.tb_Env6.Text = "0";
            this.tb_Env7.Text = "0";
            this.tb_Env8.Text = "0";
            this.tb_Env9.Text = "0";
            this.tb_Env10.Text = "0";
            this.tb_Env11.Text = "0";
            this.tb_Rea0.Text = "0";
            this.tb_Rea1.Text = "0";
            this.tb_Rea2.Text = "0";
            this.tb_Rea3.Text = "0";
            this.tb_Rea4.Text = "0";
            this.tb_Rea5.Text = "0";
            this.tb_Rea6.Text = "0";
            this.tb_Rea7.Text = "0";
            this.tb_Rea8.Text = "0";
            this.tb_Rea9.Text = "0";
            this.tb_Rea10.Text = "0";
            this.tb_Rea11.Text = "0";
            this.pb_Light0.Image = this.imageList.Images[0];
            this.pb_Light1.Image = this.imageList.Images[0];
            this.pb_Light2.Image = this.imageList.Images[0];
            this.pb_Light3.Image = this.imageList.Images[0];
            this.pb_Light4.Image = this.imageList.Images[0];
            this.pb_Light5.Image = this.imageList.Images[0];
            this.pb_Light6.Image = this.imageList.Images[0];
            this.pb_Light7.Image = this.imageList.Images[0];
            this.pb_Light8.Image = this.imageList.Images[0];
            this.pb_Light9.Image = this.imageList.Images[0];
            this.pb_Light10.Image = this.imageList.Images[0];
            this.pb_Light11.Image = this.imageList.Images[0];
        }

        /// <summary>
        /// Must run before any channel is ticked. It fills the baud, resolution and speed lists,
        /// sets every channel key to Nul and loads the twelve-color palette that
        /// ck_Tag_CheckedChanged rotates through.
        /// </summary>
        private void MForm_Load(object sender, EventArgs e)
        {
            this.CheckSerialPort();
            this.cb_Baud.Items.Add("7200");
            this.cb_Baud.Items.Add("9600");
            this.cb_Baud.Items.Add("14400");
            this.cb_Baud.Items.Add("19200");
            this.cb_Baud.Items.Add("28800");
            this.cb_Baud.Items.Add("38400");
            this.cb_Baud.Items.Add("56000");
            this.cb_Baud.Items.Add("76800");
            this.cb_Baud.Items.Add("115200");
            // Index 6 selects "56000" as the default baud rate.
            this.cb_Baud.SelectedIndex = 6;
            this.ck_ShowIniPin.Checked = true;
            this.pb_Light0.Image = this.imageList.Images[0];
            this.pb_Light1.Image = this.imageList.Images[0];
            this.pb_Light2.Image = this.imageList.Images[0];
            this.pb_Light3.Image = this.imageList.Images[0];
            this.pb_Light4.Image = this.imageList.Images[0];
            this.pb_Light5.Image = this.imageList.Images[0];
            this.pb_Light6.Image = this.imageList.Images[0];
            this.pb_Light7.Image = this.imageList.Images[0];
            this.pb_Light8.Image = this.imageList.Images[0];
            this.pb_Light9.Image = this.imageList.Images[0];
            this.pb_Light10.Image = this.imageList.Images[0];
            this.pb_Light11.Image = this.imageList.Images[0];
            this.cb_cnt.Items.Add("10 bit");
            this.cb_cnt.Items.Add("11 bit");
            this.cb_cnt.Items.Add("12 bit");
            this.cb_cnt.Items.Add("13 bit");
            this.cb_cnt.Items.Add("14 bit");
            this.cb_cnt.Items.Add("15 bit");
            this.cb_cnt.Items.Add("16 bit");
            // Index 1 is the second entry, "11 bit". The cnt field already starts at 8, which
            // matches what cb_cnt_SelectedIndexChanged gives for this index.
            this.cb_cnt.SelectedIndex = 1;
            // A new Key array holds the enum's default value. Writing Nul into all twelve slots
            // makes ck_Tag_CheckedChanged refuse every channel until its combo has picked a key.
            for (int i = 0; i < 12; i++)
            {
                this.sign[i] = Key.Nul;
            }
            // Exactly twelve colors. Each activation takes two and puts them back, so the palette
            // cycles every six activations.
            this.m_Color.Enqueue(Color.Red);
            this.m_Color.Enqueue(Color.Green);
            this.m_Color.Enqueue(Color.Blue);
            this.m_Color.Enqueue(Color.FromArgb(0x33, 0x33, 0));
            this.m_Color.Enqueue(Color.FromArgb(0, 0xcc, 0));
            this.m_Color.Enqueue(Color.FromArgb(0x99, 0x66, 0x99));
            this.m_Color.Enqueue(Color.FromArgb(0x99, 0x66, 0x33));
            this.m_Color.Enqueue(Color.FromArgb(0, 0x99, 0xcc));
            this.m_Color.Enqueue(Color.FromArgb(0x99, 0x33, 0xff));
            this.m_Color.Enqueue(Color.Gray);
            this.m_Color.Enqueue(Color.Orange);
            this.m_Color.Enqueue(Color.Black);
            this.cb_Speed.Items.Add("0.25x");
            this.cb_Speed.Items.Add("0.5x");
            this.cb_Speed.Items.Add("1.0x");
            this.cb_Speed.Items.Add("1.5x");
            this.cb_Speed.Items.Add("2.0x");
            // Index 2 selects "1.0x" as the default speed.
            this.cb_Speed.SelectedIndex = 2;
        }

        /// <summary>
        /// Receive buffer, created with room for 0x1000 (4096) bytes. ClearDatas empties it when a
        /// session opens.
        /// </summary>
        private List<byte> buffer = new List<byte>(0x1000);
        private List<byte> binary_data = new List<byte>();
        private bool tag1_state = true;
        /// <summary>
        /// Starts at 8 to match the default resolution index 1. cb_cnt_SelectedIndexChanged keeps
        /// it at a power of two from 4 to 256.
        /// </summary>
        private int cnt = 8;
        /// <summary>
        /// Indexed by checkbox tag. True while that channel's checkbox is accepted as active.
        /// </summary>
        private bool[] flag = new bool[12];
        /// <summary>
        /// Channel key chosen for each of the twelve tags. Nul means nothing has been chosen yet.
        /// </summary>
        private Key[] sign = new Key[12];
        private bool tag2_state;
        private bool parameter_catched = true;
        private int len;
        private int data_length;
        /// <summary>
        /// Two colors per key, indexed by the key's position TK0 to TK11, filled from m_Color when
        /// a channel is activated.
        /// </summary>
        private Color[,] dotColor = new Color[12, 2];
        /// <summary>
        /// Number of active channels, held between 0 and 3 once the re-entrant checkbox calls have
        /// finished.
        /// </summary>
        private int c_number;
        private bool saveData = false;
        /// <summary>
        /// Set by the close handler for the duration of its wait, and cleared after the port
        /// closes.
        /// </summary>
        private bool Closing;
        private ComboBox cbo_Tag0;
        private ComboBox cbo_Tag1;
        private ComboBox cbo_Tag10;
        private ComboBox cbo_Tag11;
        private ComboBox cbo_Tag2;
        private ComboBox cbo_Tag3;
        private ComboBox cbo_Tag4;
        private ComboBox cbo_Tag5;
        private ComboBox cbo_Tag6;
        private ComboBox cbo_Tag7;
        private ComboBox cbo_Tag8;
        private ComboBox cbo_Tag9;
        private CheckBox cb_Env_Value;
        private System.Threading.Thread thread;
        private long totalSize;
        private long startSize;
        private FrmScroll objScroll;
        private Button btn_RefreshPort;
        private Button btn_Scroll;
        private Button btn_ScreenShot;
        private Button btn_SelectPath;
        private Button btn_ImportData;
        private Button btn_SaveData;
        private Button btn_Shot;
        private Button btn_Explain;
        private Button btn_UpdatePinMsg;
        private Button bt_Open_Com;
        private Button bt_Connect;
        private CheckBox ck_Tag0;
        private CheckBox ck_Tag1;
        private CheckBox ck_Tag10;
        private CheckBox ck_Tag11;
        private CheckBox ck_Tag2;
        private CheckBox ck_Tag3;
        private CheckBox ck_Tag4;
        private CheckBox ck_Tag5;
        private CheckBox ck_Tag6;
        private CheckBox ck_Tag7;
        private CheckBox ck_Tag8;
        private CheckBox ck_Tag9;
        private CheckBox ck_ShowIniPin;
        private Label label1;
        private Label label16;
        private Label label15;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label2;
        private Label label20;
        private Label lb_PinNum;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private PictureBox pb_DrawData;
        private PictureBox pb_Light0;
        private PictureBox pb_Light11;
        private PictureBox pb_Light10;
        private PictureBox pb_Light9;
        private PictureBox pb_Light8;
        private PictureBox pb_Light7;
        private PictureBox pb_Light6;
        private PictureBox pb_Light5;
        private PictureBox pb_Light4;
        private PictureBox pb_Light3;
        private PictureBox pb_Light2;
        private PictureBox pb_Light1;
        private PictureBox pb_Depth0;
        private PictureBox pb_Depth11;
        private PictureBox pb_Depth10;
        private PictureBox pb_Depth9;
        private PictureBox pb_Depth8;
        private PictureBox pb_Depth7;
        private PictureBox pb_Depth6;
        private PictureBox pb_Depth5;
        private PictureBox pb_Depth4;
        private PictureBox pb_Depth3;
        private PictureBox pb_Depth2;
        private PictureBox pb_Depth1;
        private PictureBox pb_Env;
        private PictureBox pb_status;
        private StringBuilder sBuilder = new StringBuilder();
        private int interval = 100;
        private ImageList imageList;
        private SerialPort serialPort;
        private Label label21;
        private Label label22;
        private Label label23;
        private Label label24;
        private Label label25;
        private Label label26;
        private Label label27;
        private Label label28;
        private Label label29;
        private Label label3;
        private Label label30;
        private Label label4;
        private Label label5;
        private Label label6;
        private TabControl tabControl;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TextBox tb_Env0;
        private TextBox tb_Env1;
        private TextBox tb_Env10;
        private TextBox tb_Env11;
        private TextBox tb_Env2;
        private TextBox tb_Env3;
        private TextBox tb_Env4;
        private TextBox tb_Env5;
        private TextBox tb_Env6;
        private TextBox tb_Env7;
        private TextBox tb_Env8;
        private TextBox tb_Env9;
        private TextBox tb_Rea0;
        private TextBox tb_Rea1;
        private TextBox tb_Rea10;
        private TextBox tb_Rea11;
        private TextBox tb_Rea2;
        private TextBox tb_Rea3;
        private TextBox tb_Rea4;
        private TextBox tb_Rea5;
        private TextBox tb_Rea6;
        private TextBox tb_Rea7;
        private TextBox tb_Rea8;
        private TextBox tb_Rea9;
        private TextBox tb_radio;
        private TextBox tb_SelectPath;
        private TextBox tb_TKNums;
        private ToolTip toolTip1;
    }
}
