/*
 * Drives the SmartTouch MainForm through Ui helpers and a Board that each test creates before the
 * form and disposes after it. One test checks the lists and tables the form fills on start. The
 * others open COM7, press Connect and pump the message loop until Lab_State reads "connected" or
 * "OverTime". Board(null) gives no chip to answer, while a chip name decides what the connected
 * form shows.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Smart_Touch_2023_H1;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SmartTouch.Tests
{
	public class MainFormTests
	{
		/// <summary>
		/// Returns tab page names in display order, so a test can see which settings page the form
		/// put in place.
		/// </summary>
		static string[] Tabs(MainForm f) => f.Get<TabControl>("TabControl1").TabPages.Cast<TabPage>().Select(p => p.Name).ToArray();

		[Fact]
		public void StartOpensTheFormWithItsTabsListsAndChipTable()
		{
			using (MainForm f = Ui.Start())
			{
				Assert.Equal(new[] { "tabPage_Set1", "tabPage_Draw", "tabPage_DataView" }, Tabs(f));
				Assert.Equal("Start test", f.Get<Button>("BT_Test").Text);
				Assert.Contains("115200", f.Get<ComboBox>("CbB_BaudRate").Items.Cast<string>());
				Assert.Equal("TK5 / PA7", f.Get<ComboBox>("comboBox_TCH").Items[5]);
				Assert.Equal("1.92V", f.Get<ComboBox>("comboBox_SetLDO").Items[0]);
				Assert.Equal(32, f.Get<ComboBox>("comboBox_OffestV").Items.Count);
				Assert.Equal(3, f.Get<ImageList>("imageList1").Images.Count);
				Assert.Equal("ChartArea1", f.Get<Chart>("chart1").ChartAreas[0].Name);
				// Chip_ID maps a chip name to the ID it expects, and ChipNamelist must list the
				// same names in the same order as the dictionary's keys.
				Assert.Equal(0x1602, f.Get<Dictionary<string, int>>("Chip_ID")["PMS160B"]);
				Assert.Equal(f.Get<Dictionary<string, int>>("Chip_ID").Keys, f.Get<string[]>("ChipNamelist"));
			}
		}

		[Fact]
		public void PortListShowsTheBoardsPortWhichOpensAndCloses()
		{
			using (new Board(null))
			using (MainForm f = Ui.Start())
			{
				f.OpenCom7();
				// With Board(null) the list holds exactly this one entry, and OpenCom7 leaves
				// SerialPort1 open; the BT_OpenUart_Click handler then closes it.
				Assert.Equal(new[] { "COM7(USB Serial Port)" }, f.Get<ComboBox>("CbB_Uart_Port").Items.Cast<string>());
				Assert.True(f.Get<System.IO.Ports.SerialPort>("SerialPort1").IsOpen);
				f.Handle("BT_OpenUart_Click");
				Assert.False(f.Get<System.IO.Ports.SerialPort>("SerialPort1").IsOpen);
			}
		}

		[Fact]
		public void ConnectIdentifiesAPms160BAndShowsItsPageWithTheBoardsChannel()
		{
			using (new Board("PMS160B", pin: 19))
			using (MainForm f = Ui.Start())
			{
				f.OpenCom7();
				f.Handle("BT_Connect_Click");
				Ui.PumpUntil(() => f.Get<Label>("Lab_State").Text == "connected");
				Assert.Equal("PMS160B", f.Get<TextBox>("ChipName").Text);
				// Once a PMS160B is identified, tabPage_Set1 is replaced by tabPage_Set2 and the
				// other two pages stay where they were.
				Assert.Equal(new[] { "tabPage_Set2", "tabPage_Draw", "tabPage_DataView" }, Tabs(f));
				Assert.Equal("TK1 / PA3", f.Get<ComboBox>("comboBox_TCH").Text);
			}
		}

		[Fact]
		public void ConnectToAnotherChipFillsItsListsFromItsSetFile()
		{
			using (new Board("PMS164", pin: 19))
			using (MainForm f = Ui.Start())
			{
				// SystemMode is ticked before connecting, and the test then expects the PMS164's
				// own lists and fields, including a TouchClkShift of -2.
				f.Get<CheckBox>("SystemMode").Checked = true;
				f.OpenCom7();
				f.Handle("BT_Connect_Click");
				Ui.PumpUntil(() => f.Get<Label>("Lab_State").Text == "connected");
				Assert.Equal("PMS164", f.Get<TextBox>("ChipName").Text);
				Assert.Equal(new[] { "IHRC/4", "IHRC/8", "IHRC/16", "IHRC/32", "IHRC/64", "IHRC/128", "ILRC" }, f.Get<ComboBox>("CbB_TouchClk").Items.Cast<string>());
				Assert.Equal("TK5 / PA3", f.Get<ComboBox>("CbB_TouchIO").Text);
				Assert.Equal("50", f.Get<TextBox>("TB_TouchDischarge2").Text);
				Assert.Equal("TK5 / PA3", f.Get<Dictionary<string, string>>("TKtoIO")["T_Key5"]);
				Assert.Equal(-2, f.Get<int>("TouchClkShift"));
			}
		}

		[Fact]
		public void ConnectWithNoBoardTimesOut()
		{
			using (new Board(null))
			using (MainForm f = Ui.Start())
			{
				f.OpenCom7();
				f.Handle("BT_Connect_Click");
				// With no chip answering, Connect ends in "OverTime" and the Connect button must
				// be usable again.
				Ui.PumpUntil(() => f.Get<Label>("Lab_State").Text == "OverTime");
				Assert.True(f.Get<Button>("BT_Connect").Enabled);
			}
		}

		[Fact]
		public void APms160BSettingIsSentAndItsEchoAccepted()
		{
			using (new Board("PMS160B"))
			using (MainForm f = Ui.Start())
			{
				f.OpenCom7();
				f.Handle("BT_Connect_Click");
				Ui.PumpUntil(() => f.Get<Label>("Lab_State").Text == "connected");
				f.Get<ComboBox>("comboBox_TFFreq").SelectedIndex = 1;
				f.Handle("comboBox_TFFreq_SelectionChangeCommitted");
				// Flag_TxCommandOK goes true once the echo is accepted, and only then is
				// TxDat_Array compared with the three bytes expected for index 1.
				Ui.PumpUntil(() => f.Get<bool>("Flag_TxCommandOK"));
				Assert.Equal(new byte[] { 0xAB, 0x45, 1 }, f.Get<byte[]>("TxDat_Array"));
			}
		}
	}
}
