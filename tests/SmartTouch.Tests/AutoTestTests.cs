/*
 * Drives MainForm's auto-test and waveform handlers through reflection against a board process
 * that Board starts for each test, then checks the grids, fields, message texts and Excel report
 * that result. Each test opens a Board and connects through Connect. Some tests then trim combo
 * lists to shorten the sweep. RunTest starts the test while a Prompts timer answers every message
 * box, and waits until the start button offers the start again. Prompts and the board share the
 * working folder that Board sets, so writing far.touch there is what touches the channel. Report
 * reads the chip's last xlsx from the base directory and deletes it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ClosedXML.Excel;
using Smart_Touch_2023_H1;
using Xunit;

namespace SmartTouch.Tests
{
	/// <summary>
	/// The auto tests (PMS160B and the chips with a .SET file) and the live waveform, run through
	/// MainForm's handlers against the board stand-in.
	/// </summary>
	public class AutoTestTests
	{
		/// <summary>
		/// Reaches the private fields of the message box forms as well as public ones.
		/// </summary>
		const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

		/// <summary>
		/// Answers the message boxes with OK and keeps their texts; at the prompt to touch, the board's
		/// channel is touched (the stand-in's file far.touch beside its port) when touch is set.
		/// </summary>
		static Timer Prompts(List<string> seen, bool touch)
		{
			// A Windows Forms timer ticks only while messages are pumped, which PumpUntil does
			// through DoEvents.
			Timer timer = new Timer { Interval = 20 };
			timer.Tick += (s, e) =>
			{
				// Boxes already given a result are skipped so a closing box is not read twice.
				// ToList takes a snapshot because answering a box closes it and changes OpenForms.
				foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !(f is MainForm) && f.Visible && f.DialogResult == DialogResult.None).ToList())
				{
					// The box's text sits in a private field, read by reflection.
					string text = (string)box.GetType().GetField("msgbox_text", All).GetValue(box);
					seen.Add(text);
					if (touch && text.StartsWith("Please press your finger")) File.WriteAllText("far.touch", "");
					// Setting DialogResult closes the modal box and returns OK to the code that
					// opened it.
					box.DialogResult = DialogResult.OK;
				}
			};
			timer.Start();
			// Returned so the caller disposes it and stops answering once its test ends.
			return timer;
		}

		static MainForm Connect()
		{
			MainForm f = Ui.Start();
			f.Get<CheckBox>("SystemMode").Checked = true;
			f.OpenCom7();
			f.Handle("BT_Connect_Click");
			// Fails with "timed out" if the state label does not read "connected" within the
			// default 5000 ms.
			Ui.PumpUntil(() => f.Get<Label>("Lab_State").Text == "connected");
			return f;
		}

		/// <summary>Starts the test and waits until it has ended (its button offers the start again).</summary>
		static void RunTest(MainForm f, List<string> seen, bool touch, int ms)
		{
			using (Prompts(seen, touch))
			{
				f.Handle("BT_Test_Click");
				// The text changes as soon as the handler returns, so the test runs on while
				// messages are pumped.
				Assert.Equal("End test", f.Get<Button>("BT_Test").Text);
				// ms bounds the whole run; a test that never ends fails here.
				Ui.PumpUntil(() => f.Get<Button>("BT_Test").Text == "Start test", ms);
			}
		}

		/// <summary>The newest report of chip, its sheet's rows as text.</summary>
		static List<string[]> Report(string chip)
		{
			// The last path in name order is taken as the newest report of that chip.
			string path = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, chip + "_*.xlsx").OrderBy(p => p).Last();
			using (XLWorkbook workbook = new XLWorkbook(path))
			{
				// Each used row of sheet "message" is read from column 1 to its own last used
				// cell, so rows can differ in length.
				List<string[]> rows = workbook.Worksheet("message").RowsUsed().Select(r => r.Cells(1, r.LastCellUsed().Address.ColumnNumber).Select(c => c.GetString()).ToArray()).ToList();
				// Deleted so the next call finds only the next test's report.
				File.Delete(path);
				return rows;
			}
		}

		/// <summary>
		/// Parses with the current culture and throws on a cell that is not a number.
		/// </summary>
		static double Mean(IEnumerable<string> values) => values.Select(double.Parse).Average();

		/// <summary>
		/// A single test on a touched board gives OK, asks "Do not touch" before the touch prompt,
		/// and its OK record matches the grid row and the report.
		/// </summary>
		[Fact]
		public void Pms160BSingleTestOfATouchedBoardIsOkWithItsRowReportAndParameters()
		{
			List<string> seen = new List<string>();
			using (new Board("PMS160B"))
			using (MainForm f = Connect())
			{
				RunTest(f, seen, touch: true, ms: 60000);
				DataGridViewRow row = f.Get<DataGridView>("dataGridView_160B").Rows[0];
				Assert.Equal("OK", row.Cells[12].Value);
				Assert.StartsWith("Do not touch", seen[0]);
				Assert.StartsWith("Please press your finger", seen[1]);
				List<string> ok = f.Get<List<string>>("OK_Parameter");
				Assert.Equal(11, ok.Count);
				Assert.Equal(row.Cells["Column_SetOffestV"].Value, ok[8]);
				Assert.Equal(row.Cells[10].Value, ok[10]);
				List<string[]> report = Report("PMS160B");
				Assert.Equal(17, report.Count);
				string[] chosen = report.Single(r => r[1] == "OK");
				Assert.Equal(ok[8], chosen[0].Split(';')[8]);
				// 20 untouched samples, their ms, 20 touched ones, their ms, then the summary.
				Assert.Equal(2 + 42 + 7, chosen.Length);
				// Index 2 starts the 20 untouched samples. Index 22 holds their ms, so the touched
				// samples start at 23; 2 + 20 + 1 + 20 + 1 + 7 = 51 cells.
				Assert.True(Mean(chosen.Skip(23).Take(20)) > 1.2 * Mean(chosen.Skip(2).Take(20)));
			}
		}

		/// <summary>
		/// Without a touch, every frequency fails and no OK record is kept.
		/// </summary>
		[Fact]
		public void Pms160BScanFreqTestOfABoardThatDoesNotChangeIsNg()
		{
			List<string> seen = new List<string>();
			using (new Board("PMS160B"))
			using (MainForm f = Connect())
			{
				f.Get<RadioButton>("radioButton_ScanFreq").Checked = true;
				RunTest(f, seen, touch: false, ms: 30000);
				Assert.Equal("NG", f.Get<DataGridView>("dataGridView_160B").Rows[0].Cells[12].Value);
				Assert.StartsWith("Test End，No suitable touch parameters", seen.Last());
				Assert.Empty(f.Get<List<string>>("OK_Parameter"));
				List<string[]> report = Report("PMS160B");
				// Each report row after the first carries one TFFreq item, in list order, as field
				// 4 of its first cell.
				Assert.Equal(f.Get<ComboBox>("comboBox_TFFreq").Items.Cast<string>(), report.Skip(1).Select(r => r[0].Split(';')[4]));
				// Exactly one row holds a result, and it is NG.
				Assert.Equal("NG", report.Skip(1).Single(r => r[1] != "")[1]);
			}
		}

		[Fact]
		public void Pms160BAutoTestMeasuresEachSetAtItsFrequency()
		{
			List<string> seen = new List<string>();
			using (new Board("PMS160B"))
			using (MainForm f = Connect())
			{
				f.Get<RadioButton>("radioButton_AutoTest").Checked = true;
				// Two offset voltages (items 15 and 16) at each frequency.
				ComboBox offsetV = f.Get<ComboBox>("comboBox_OffestV");
				while (offsetV.Items.Count > 17) offsetV.Items.RemoveAt(17);
				RunTest(f, seen, touch: true, ms: 60000);
				Dictionary<string, List<ushort>> sets = f.Get<Dictionary<string, List<ushort>>>("TestPara");
				// One set per offset voltage and frequency, keyed by ';'-joined fields.
				Assert.Equal(8, sets.Count);
				// The board counts 40 more a frequency step: each set was measured at its own.
				Func<int, double> untouched = i => sets.Where(s => s.Key.Split(';')[4] == (string)f.Get<ComboBox>("comboBox_TFFreq").Items[i]).Average(s => s.Value.Take(20).Average(v => v));
				// untouched(i) averages the first 20 samples of the sets at frequency item i.
				// Items 0 and 3 are three steps apart, so 3 × 40 = 120 is expected, within 110 to
				// 130.
				Assert.InRange(untouched(3) - untouched(0), 110, 130);
				Assert.Equal("OK", f.Get<DataGridView>("dataGridView_160B").Rows[0].Cells[12].Value);
			}
		}

		[Theory]
		[InlineData("PMS160B")]
		[InlineData("PMS164")]
		public void WaveformDrawsTheBoardsSamples(string chip)
		{
			using (new Board(chip))
			using (MainForm f = Connect())
			{
				f.Get<TabControl>("TabControl1").SelectedIndex = 1;
				f.Handle("BT_Draw_Click");
				// The button offering "Stop" shows that drawing has started.
				Assert.Equal("Stop", f.Get<Button>("BT_Draw2").Text);
				Chart chart = f.Get<Chart>("chart1");
				Ui.PumpUntil(() => chart.Series[0].Points.Count >= 20);
				Queue<ushort>[] data = f.Get<Queue<ushort>[]>("Display_Data");
				DataGridView table = f.Get<DataGridView>("dataView");
				// The table's first cell shows the queue's first sample.
				Assert.Equal(data[0].First(), table.Rows[0].Cells[0].Value);
				// The Y axis is scaled so that the largest sample lies within it.
				Assert.InRange(data[0].Max(), chart.ChartAreas[0].AxisY.Minimum, chart.ChartAreas[0].AxisY.Maximum);
				f.Handle("BT_Draw_Click");
				// The same queue read before the second click must be empty once drawing stops.
				Assert.Empty(data[0]);
			}
		}

		[Fact]
		public void Pms164ClockTestOfATouchedBoardFillsParameterViewAndItsRecord()
		{
			List<string> seen = new List<string>();
			using (new Board("PMS164", pin: 19))
			using (MainForm f = Connect())
			{
				// A head for channel TK5, in the board's folder: the result is saved into it.
				string head = Path.GetFullPath("PMS164.h");
				// Channel 5 enabled with sensitivity 100 and clock code 4; the save at the end
				// rewrites these lines.
				File.WriteAllText(head, "PMS164_Set:\r\n\tConst_EN_CH_T_Key5\t=>\t1\r\n\tConst_SEN_T_Key5\t=>\t100\r\n\tConst_Touch_Source_CLK\t=>\t4;\r\n");
				using (Dialogs dialogs = new Dialogs(head))
				{
					f.Handle("BT_LoadHead_Click");
					Assert.StartsWith("Successfully loaded", dialogs.Seen.Single());
				}
				f.Get<CheckBox>("CB_CLK_Test").Checked = true;
				RunTest(f, seen, touch: true, ms: 60000);
				Dictionary<string, List<ushort>> sets = f.Get<Dictionary<string, List<ushort>>>("TestPara");
				// One set per clock item, in list order, with the clock as field 1 of the key.
				Assert.Equal(f.Get<ComboBox>("CbB_TouchClk").Items.Cast<string>(), sets.Keys.Select(k => k.Split(';')[1]));
				DataGridViewRow row = f.Get<DataGridView>("ParameterView").Rows[0];
				Assert.Equal("TK5 / PA3", row.Cells[0].Value);
				List<string> ok = f.Get<List<string>>("OK_Parameter");
				// IO, mode, clock, VRef, discharge, discharge2 and smooth rank; ok[7] is the
				// sensitivity shown in cell 2.
				Assert.Equal(new[] { "TK5 / PA3", "1", f.Get<ComboBox>("CbB_TouchClk").Text, "0.5*VCC", "CLK_32", "50", "0" }, ok.Take(7));
				Assert.Equal(row.Cells[2].Value, ok[7]);
				Assert.Equal(1, f.Get<int>("Test_OK_Icnt"));
				Assert.StartsWith("Test End", seen.Last());
				Assert.Equal("OK", Report("PMS164").Skip(1).Single(r => r[1] != "")[1]);
				using (Dialogs dialogs = new Dialogs(head))
				{
					f.Handle("BT_SaveHead_Click");
					Assert.Equal("The Head file is saved successfully.", dialogs.Seen.Last());
				}
				string saved = File.ReadAllText(head);
				// The sensitivity before '(' is written, and the old 100 follows after ";//\t".
				Assert.Contains("Const_SEN_T_Key5\t=>\t" + ok[7].Split('(')[0] + ";//\t100", saved);
				// The clock is written as its code from TouchClktoValue, and the old code 4
				// follows the comment mark.
				Assert.Contains("Const_Touch_Source_CLK\t=>\t" + f.Get<Dictionary<string, int>>("TouchClktoValue")[ok[2]] + ";//\t4", saved);
			}
		}

		[Fact]
		public void Pms164VrefTestOfABoardThatDoesNotChangeIsNgAndKeepsNoRecord()
		{
			List<string> seen = new List<string>();
			using (new Board("PMS164", pin: 19))
			using (MainForm f = Connect())
			{
				f.Get<CheckBox>("CB_Voltage_Test").Checked = true;
				RunTest(f, seen, touch: false, ms: 60000);
				// One set per VRef item, in list order, with the VRef as field 2 of the key.
				Assert.Equal(f.Get<ComboBox>("CbB_TouchVref").Items.Cast<string>(), f.Get<Dictionary<string, List<ushort>>>("TestPara").Keys.Select(k => k.Split(';')[2]));
				Assert.StartsWith("Test End，No suitable touch parameters", seen.Last());
				Assert.Empty(f.Get<List<string>>("OK_Parameter"));
				// No OK record, so the OK count stays 0.
				Assert.Equal(0, f.Get<int>("Test_OK_Icnt"));
				Assert.Equal("NG", Report("PMS164").Skip(1).Single(r => r[1] != "")[1]);
			}
		}

		[Fact]
		public void Pms164AutoTestSweepsEverySettingAndTakesTheMostSensitive()
		{
			List<string> seen = new List<string>();
			using (new Board("PMS164", pin: 19))
			using (MainForm f = Connect())
			{
				f.Get<CheckBox>("CB_Auto_Test").Checked = true;
				foreach (string list in new[] { "CbB_TouchClk", "CbB_TouchVref", "CbB_TouchDischarge" })
				{
					ComboBox items = f.Get<ComboBox>(list);
					while (items.Items.Count > 2) items.Items.RemoveAt(2);
				}
				RunTest(f, seen, touch: true, ms: 60000);
				// Three lists of two items each give 2 × 2 × 2 = 8 sets.
				Assert.Equal(8, f.Get<Dictionary<string, List<ushort>>>("TestPara").Count);
				// The board's reading falls the more, the higher the VRef code it was sent.
				Assert.Equal("0.4*VCC", f.Get<List<string>>("OK_Parameter")[3]);
				// The chosen VRef is also put back into its combo box.
				Assert.Equal("0.4*VCC", f.Get<ComboBox>("CbB_TouchVref").Text);
				Assert.Single(f.Get<DataGridView>("ParameterView").Rows.Cast<DataGridViewRow>(), r => !r.IsNewRow);
				// Called to delete the report; it also throws if no report was written.
				Report("PMS164");
			}
		}
	}
}
