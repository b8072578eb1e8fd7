using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;

namespace Smart_Touch_2023_H1
{
	// The test and live waveform of the chips other than PMS160B (PMS161, PMS163, PMS164, PFC161,
	// PFC460), and the Excel report of every test.
	public partial class MainForm : Form
	{
		/// <summary>
		/// The registers the board takes for these chips, written in this order before each set is
		/// sampled: touch IO (its pin code), then the codes of clock, VRef and discharge from the
		/// chip's .SET tables.
		/// </summary>
		private static readonly byte[] ChipRegisters = { 0x22, 0x34, 0x35, 0x36 };
		private int ChipRegisterIcnt;

		/// <summary>
		/// Writes register ChipRegisters[i] with the code of the listed setting, or past the last one
		/// asks for a sample.
		/// </summary>
		private void ChipRegisterSend(int i)
		{
			ChipRegisterIcnt = i;
			RxDat_List.Clear();
			ReadOK = false;
			TxDat_Array[0] = i < ChipRegisters.Length ? (byte)0xAB : (byte)0xAA;
			TxDat_Array[1] = i < ChipRegisters.Length ? ChipRegisters[i] : (byte)0x55;
			Dictionary<string, int>[] tables = { TouchIOtoValue, TouchClktoValue, TouchVreftoValue, TouchDischargetoValue };
			ComboBox[] lists = { CbB_TouchIO, CbB_TouchClk, CbB_TouchVref, CbB_TouchDischarge };
			if (i < ChipRegisters.Length) TxDat_Array[2] = (byte)tables[i][lists[i].Text];
			SerialPort1.Write(TxDat_Array, 0, i < ChipRegisters.Length ? 3 : 2);
		}

		/// <summary>A list with no setting chosen takes its first.</summary>
		private void ChipListsDefault()
		{
			foreach (ComboBox list in new[] { CbB_TouchIO, CbB_TouchClk, CbB_TouchVref, CbB_TouchDischarge, CbB_SmoothRank })
			{
				if (list.SelectedIndex < 0 && list.Items.Count > 0) list.SelectedIndex = 0;
			}
		}

		/// <summary>Selects the settings of test set TestParaIcnt ("IO;CLK;VRef;Discharge;") in the lists.</summary>
		private void ChipSetLoad()
		{
			string[] set = TestPara.ElementAt(TestParaIcnt % TestPara.Count).Key.Split(';');
			CbB_TouchClk.SelectedItem = set[1];
			CbB_TouchVref.SelectedItem = set[2];
			CbB_TouchDischarge.SelectedItem = set[3];
		}

		/// <summary>
		/// Timer_Test's tick for the chips with a .SET file. The test sweeps the settings that
		/// Test_Mode names (All: every one) as the PMS160B test does: each set's registers, then
		/// SamplingTimes samples and their mean reply time, untouched, then touched after the
		/// operator's prompt. The live waveform writes the registers once; the samples then run in
		/// Timer_160BTestTick's draw branch, which takes any board's samples alike.
		/// </summary>
		private void Timer_ChipTestTick(object sender, EventArgs e)
		{
			if (!TestFlag)
			{
				if (Draw_Flag && Test_Icnt == 0)
				{
					Test_Icnt = 1;
					ChipListsDefault();
					ChipRegisterSend(0);
				}
				else if (Draw_Flag && ReadOK && TxDat_Array[0] == 0xAB)
				{
					TestOverTime_mS = 0;
					if (RxDat_List[2] == TxDat_Array[1] && RxDat_List[3] == TxDat_Array[2]) ChipRegisterSend(ChipRegisterIcnt + 1);
					else
					{
						RxDat_List.Clear();
						ReadOK = false;
					}
				}
				else Timer_160BTestTick(sender, e);
				return;
			}
			Timer_Test.Enabled = false;
			if (testStep == 0)
			{
				ChipListsDefault();
				Func<ComboBox, Mode, IEnumerable<string>> items = (list, mode) => Test_Mode == mode || Test_Mode == Mode.All ? list.Items.Cast<string>() : new[] { list.Text };
				TestParaOld = TestPara;
				TestPara = new Dictionary<string, List<ushort>>(StringComparer.CurrentCultureIgnoreCase);
				foreach (string clk in items(CbB_TouchClk, Mode.Clk))
					foreach (string vref in items(CbB_TouchVref, Mode.Vref))
						foreach (string discharge in items(CbB_TouchDischarge, Mode.Discharge))
							TestPara.Add(CbB_TouchIO.Text + ";" + clk + ";" + vref + ";" + discharge + ";", new List<ushort>());
				if (Test_Mode == Mode.None || MessageBox.Show("Do not touch the touch Key" + CbB_TouchIO.Text + Environment.NewLine +
						"then click \"OK\" to start the test.", "Important tips", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
				{
					BT_Test_Click(sender, e);
					return;
				}
				TestParaIcnt = 0;
				SamplingTimes = 20;
				testOverTime_mS = 0;
				testStep = 1;
				progressBar1.Maximum = TestPara.Count * 2;
				ChipSetLoad();
				ChipRegisterSend(0);
			}
			else if (ReadOK)
			{
				testOverTime_mS = 0;
				LED_ON = true;
				if (testStep == 1)
				{
					// The next register once the board echoes this one; the samples follow the last.
					if (RxDat_List[2] == TxDat_Array[1] && RxDat_List[3] == TxDat_Array[2])
					{
						if (ChipRegisterIcnt + 1 == ChipRegisters.Length)
						{
							testStep = 2;
							TestAverageIcnt = SamplingTimes;
							timerMs.Clear();
						}
						ChipRegisterSend(ChipRegisterIcnt + 1);
						timerx.Restart();
					}
					else
					{
						RxDat_List.Clear();
						ReadOK = false;
					}
				}
				else
				{
					List<ushort> values = TestPara.ElementAt(TestParaIcnt % TestPara.Count).Value;
					timerMs.Add((ushort)timerx.Elapsed.TotalMilliseconds);
					values.Add((ushort)(RxDat_List[2] * 256 + RxDat_List[3]));
					label_datShow.Text = values.Last().ToString();
					if (--TestAverageIcnt > 0)
					{
						ChipRegisterSend(ChipRegisters.Length);
						timerx.Restart();
					}
					else
					{
						values.Add((ushort)(timerMs.Sum(t => t) / SamplingTimes));
						TestParaIcnt++;
						progressBar1.Value = TestParaIcnt;
						label_Progress.Text = ((float)progressBar1.Value / (float)progressBar1.Maximum).ToString("P1");
						if (TestParaIcnt == TestPara.Count)
						{
							LED_ON = false;
							MessageBox.Show("Please press your finger on the touch pad and click \"OK\" to continue the test.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
						if (TestParaIcnt == TestPara.Count * 2)
						{
							ChipTestResult(sender, e);
							return;
						}
						testStep = 1;
						ChipSetLoad();
						ChipRegisterSend(0);
					}
				}
			}
			else
			{
				// No reply: the last frame is sent again every 200 ticks; past 500 the board is lost.
				testOverTime_mS += Timer_Test.Interval;
				if (testOverTime_mS % 200 == 0) SerialPort1.Write(TxDat_Array, 0, TxDat_Array[0] == 0xAB ? 3 : 2);
				if (testOverTime_mS > 500)
				{
					LED_ON = false;
					DeviceConnected = false;
					Lab_State.BackColor = Color.FromArgb(200, 255, 0, 0);
					Lab_State.Text = "OverTime";
					MessageBox.Show("The test board is disconnected.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					progressBar1.BackColor = Color.Red;
					BT_Test_Click(sender, e);
					return;
				}
			}
			Timer_Test.Enabled = true;
		}

		/// <summary>
		/// The verdict of a test of Timer_ChipTestTick. A touch lowers these chips' readings (their
		/// waveform table shows baseline minus reading), so a set's ratio is its untouched mean over
		/// its touched mean. Of the sets whose replies came within 100 ms, the one with the highest
		/// ratio is taken; above 1.2 it is OK, scored as the PMS160B test scores, shown in
		/// ParameterView and kept in OK_Parameter as [IO, TK_Mode, CLK, VRef, Discharge, Discharge2,
		/// Smooth, SEN] for BT_SaveHead.
		/// </summary>
		private void ChipTestResult(object sender, EventArgs e)
		{
			ParaData best = null;
			foreach (KeyValuePair<string, List<ushort>> dat in TestPara)
			{
				List<ushort> free = dat.Value.GetRange(0, SamplingTimes), touch = dat.Value.GetRange(SamplingTimes + 1, SamplingTimes);
				double freeMean = free.Average(v => v), touchMean = touch.Average(v => v);
				float ratio = (float)Math.Round(freeMean / touchMean, 2);
				if (dat.Value[SamplingTimes] < 100 && dat.Value[SamplingTimes * 2 + 1] < 100 && (best == null || ratio > best.fdata[0]))
				{
					best = new ParaData { key = dat.Key, data = new List<ushort> { (ushort)Math.Max(0, freeMean - touchMean) }, fdata = new List<float> { ratio, (float)Math.Round((touch.Max() - touch.Min()) / touchMean, 2) } };
				}
			}
			progressBar1.Value = progressBar1.Maximum;
			LED_ON = false;
			if (best != null && best.fdata[0] > 1.2f)
			{
				TestParaIcnt = TestPara.Keys.ToList().IndexOf(best.key);
				ChipSetLoad();
				string[] set = best.key.Split(';');
				float sSen = (best.fdata[0] - best.fdata[1]) * 0.5f;
				if (sSen < 1.2f) sSen = (float)((best.fdata[0] - best.fdata[1] - 1.1) * 0.5 + 1.1f);
				string sen = Math.Round(sSen * 10, 0).ToString() + "(" + Math.Round(best.fdata[0] * 10, 0).ToString() + "," + best.data[0].ToString() + ")";
				ParameterView.Rows.Add(set[0], set[1] + " / " + set[2] + " / " + set[3] + " / " + TB_TouchDischarge2.Text + " / " + CbB_SmoothRank.Text, sen);
				OK_Parameter.AddRange(new[] { set[0], LDOMode.Checked ? "0" : "1", set[1], set[2], set[3], TB_TouchDischarge2.Text, CbB_SmoothRank.Text, sen });
				Test_OK_Icnt++;
				Xlsx_Save("message", TestPara, "OK", best.key);
				MessageBox.Show("Test End" + "\r" + "Sen: " + sen, "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				Xlsx_Save("message", TestPara, "NG", best?.key);
				MessageBox.Show("Test End，No suitable touch parameters are found, please adjust the test conditions to test or optimize the test board.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			BT_Test_Click(sender, e);
		}

		/// <summary>
		/// Writes a test's data to "&lt;chip&gt;_&lt;date_time&gt;.xlsx" beside the program, on the sheet
		/// named sheet: a row per setting set with its readings as the test keeps them (untouched
		/// samples, their mean reply time in ms, touched samples, their ms, and the PMS160B
		/// test's summary), and the verdict okNg on the row of the chosen set key.
		/// </summary>
		private void Xlsx_Save(string sheet, Dictionary<string, List<ushort>> data, string okNg, string key)
		{
			List<string> head = new List<string> { "Parameters", "Result" };
			head.AddRange(Enumerable.Range(1, SamplingTimes).Select(n => "Untouched " + n));
			head.Add("Untouched ms");
			head.AddRange(Enumerable.Range(1, SamplingTimes).Select(n => "Touched " + n));
			head.AddRange(new[] { "Touched ms", "Untouched spread", "Touched spread", "Difference", "Untouched ms", "Touched ms", "Untouched mean", "Touched mean" });
			using (XLWorkbook workbook = new XLWorkbook())
			{
				IXLWorksheet ws = workbook.Worksheets.Add(sheet);
				for (int j = 0; j < head.Count; j++) ws.Cell(1, j + 1).Value = head[j];
				int row = 2;
				foreach (KeyValuePair<string, List<ushort>> dat in data)
				{
					ws.Cell(row, 1).Value = dat.Key;
					if (dat.Key == key) ws.Cell(row, 2).Value = okNg;
					for (int j = 0; j < dat.Value.Count; j++) ws.Cell(row, j + 3).Value = dat.Value[j];
					row++;
				}
				workbook.SaveAs(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ChipName.Text + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".xlsx"));
			}
		}
	}
}
