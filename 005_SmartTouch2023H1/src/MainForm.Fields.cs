using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace Smart_Touch_2023_H1
{
	/// <summary>
	/// One candidate set of the PMS160B analysis: its setting key, its readings and its ratios.
	/// </summary>
	public class ParaData
	{
		public string key;
		public List<ushort> data;
		public List<float> fdata;
	}

	// Fields, timers and the constructor that the other MainForm files use and no file declares.
	public partial class MainForm : Form
	{
		/// <summary>
		/// PMS160B sweep, chosen by the radio buttons ScanV, ScanFreq, ScanCLK and AutoTest.
		/// </summary>
		public enum Mode_160B
		{
			Single,
			ScanFreq,
			ScanCLK,
			Auto
		}

		private System.Windows.Forms.Timer TimerNew = new System.Windows.Forms.Timer();
		private System.Timers.Timer Time2_Thread1 = new System.Timers.Timer();

		private byte[] TxDat_Array = new byte[3];
		private List<byte> RxDat_List = new List<byte>();
		private List<byte> Receive_Data = new List<byte>();
		private bool ReadOK;
		private Dictionary<string, List<ushort>> TestPara = new Dictionary<string, List<ushort>>(StringComparer.CurrentCultureIgnoreCase);
		private Dictionary<string, List<ushort>> TestParaOld;
		private int SamplingTimes;
		private int TestParaIcnt;
		private int TestAverageIcnt;
		private int testStep;
		private int testOverTime_mS;
		private int TestOverTime_mS;
		private int OverTime10ms;
		private int Icnt_Up;
		private int Icnt_Down;
		private int time_400ms;
		private int BK_ChipName;
		private List<ushort> timerMs = new List<ushort>();
		private Stopwatch timerx = new Stopwatch();
		private Mode_160B TestMode_160B;
		private Mode Test_Mode = Mode.None;
		private bool flag_NoisePreventionSwitch;
		private bool DataSourceMode;
		private bool Form_Max_Flag;
		private bool Flag_TxCommandOK;
		private string[] pageTxt;
		private string oldDat;
		private string oldDat2;

		// Chip tables filled from the chip's .SET file: the combo text and the value the board uses.
		private Dictionary<string, int> TouchIOtoValue = new Dictionary<string, int>();
		private Dictionary<string, int> TouchClktoValue = new Dictionary<string, int>();
		private Dictionary<string, int> TouchVreftoValue = new Dictionary<string, int>();
		private Dictionary<string, int> TouchDischargetoValue = new Dictionary<string, int>();

		public MainForm()
		{
			Chip_ID = new Dictionary<string, int>
			{
				{ "PMS160B", 0x1602 },
				{ "PMS161", 0x1611 },
				{ "PMS163", 0x1631 },
				{ "PMS164", 0x1642 },
				{ "PFC161", 0x161F },
				{ "PFC460", 0x4601 }
			};
			ChipNamelist = Chip_ID.Keys.ToArray();
			TKtoIO = new Dictionary<string, string>();
			OK_Parameter = new List<string>();
			Display_Data = new Queue<ushort>[] { new Queue<ushort>(), new Queue<ushort>() };
			HeadTouchIO = new List<string>();
			InitializeComponent();
			// The waveform's table (Timer_Draw_Tick writes cells 0-2): reading, base and their difference.
			dataView.Columns.Add("RawData", "Raw data");
			dataView.Columns.Add("BaseData", "Base data");
			dataView.Columns.Add("Difference", "Difference");
			components.Add(TimerNew);
			TimerNew.Interval = 400;
			TimerNew.Tick += TimerNew_Tick;
			TimerNew.Start();
			pageTxt = TabControl1.TabPages.Cast<TabPage>().Select(p => p.Text).ToArray();
			// The PMS160B page is shown in place of the settings page once a PMS160B is connected.
			tabPage_Set2.Parent = null;
			if (Type.GetType("Mono.Runtime") != null)
			{
				// Mono never raises SerialPort.DataReceived nor ComboBox.MouseClick: a poll hands
				// received bytes to the port's handler, and the combo boxes' Click their MouseClick one.
				System.Windows.Forms.Timer poll = new System.Windows.Forms.Timer(components) { Interval = 5, Enabled = true };
				poll.Tick += (s, e) => { if (SerialPort1.IsOpen && SerialPort1.BytesToRead > 0) SerialPort1_DataReceived(SerialPort1, null); };
				CbB_Uart_Port.Click += (s, e) => CbB_Uart_Port_MouseClick(s, null);
				comboBox_TCH.Click += (s, e) => comboBox_TCH_MouseClick(s, null);
			}
		}

		/// <summary>
		/// Swaps two tab pages without the TabPages[index] setter, which loses pages under Mono. The
		/// selected index stays, as with the setter, and its page is shown.
		/// </summary>
		private void SwapTabPages(int i, int j)
		{
			int selected = TabControl1.SelectedIndex, lo = Math.Min(i, j), hi = Math.Max(i, j);
			TabPage first = TabControl1.TabPages[lo], second = TabControl1.TabPages[hi];
			TabControl1.TabPages.Remove(second);
			TabControl1.TabPages.Remove(first);
			TabControl1.TabPages.Insert(lo, second);
			TabControl1.TabPages.Insert(hi, first);
			TabControl1.SelectedIndex = selected;
			((Control)TabControl1.SelectedTab).Visible = true;
		}
	}
}
