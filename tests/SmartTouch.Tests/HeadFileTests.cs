/*
 * Tests MainForm's head-file load and save handlers, the test-project download, the key shortcuts
 * and the news line, with no board connected. Dialogs polls the open forms on a timer and answers
 * the file, folder and message dialogs that a handler opens. It fills in the given path and clicks
 * Open by reflection, and keeps the program's message texts for asserting. Each test gets its own
 * temp folder with a PMS164 or PMS160B head written in GB2312. The save tests first fill
 * OK_Parameter and Test_OK_Icnt as a finished test would, then check the rewritten head, its
 * backup and what loading it back shows.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Smart_Touch_2023_H1;
using Xunit;

namespace SmartTouch.Tests
{
	/// <summary>
	/// Answers the modal dialogs that a handler opens under Mono: a file or folder dialog with the
	/// path given, a message box with OK. The message box texts are kept in Seen.
	/// A file dialog's Open is clicked after the Tick, since Mono raises no Tick while one runs, so
	/// that a box the dialog itself shows is answered too: such a box (the dialog may start in a
	/// folder that does not exist here, such as ~/Desktop) is not the program's and is not kept in
	/// Seen, and the dialog is then answered as one would, with the file's folder first.
	/// </summary>
	sealed class Dialogs : IDisposable
	{
		const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
		/// <summary>
		/// Ticks while the handler's modal loop pumps messages.
		/// </summary>
		readonly Timer timer = new Timer { Interval = 50 };
		public readonly List<string> Seen = new List<string>();
		/// <summary>
		/// clicking is true while a posted Open click is pending or running, so later ticks post no
		/// second one. boxed records that a box appeared during a click, so the next attempt first
		/// enters the file's folder.
		/// </summary>
		bool clicking, boxed;

		public Dialogs(string path = null)
		{
			timer.Tick += (s, e) =>
			{
				foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !(f is MainForm) && f.Visible).ToList())
				{
					// Forms without an "owner" field give null and fall through to the folder or
					// message box branches.
					object dialog = form.GetType().GetField("owner", All)?.GetValue(form);
					if (dialog is FileDialog)
					{
						if (!clicking)
						{
							clicking = true;
							// For the path d/PMS164.h, the first attempt types only d/PMS164.h.
							// After a box it types d, then d/PMS164.h.
							string[] names = boxed ? new[] { Path.GetDirectoryName(path), path } : new[] { path };
							// Posted rather than run inline so this Tick returns first. The
							// finally block clears clicking even when a reflected call throws.
							form.BeginInvoke((Action)(() =>
							{
								try
								{
									foreach (string name in names)
									{
										((Control)typeof(FileDialog).GetField("fileNameComboBox", All).GetValue(dialog)).Text = name;
										typeof(FileDialog).GetMethod("OnClickOpenSaveButton", All).Invoke(dialog, new object[] { null, EventArgs.Empty });
									}
								}
								finally { clicking = false; }
							}));
						}
						// The file dialog's own form is not closed here; the Open click does that.
						continue;
					}
					if (dialog is FolderBrowserDialog folder) folder.SelectedPath = path;
					else if (!clicking) Seen.Add((string)form.GetType().GetField("msgbox_text", All).GetValue(form));
					else boxed = true;
					// Every other form found is closed with OK.
					form.DialogResult = DialogResult.OK;
				}
			};
			timer.Start();
		}

		/// <summary>
		/// Stops the answering, so dialogs opened after disposal stay open.
		/// </summary>
		public void Dispose() => timer.Dispose();
	}

	public class HeadFileTests : IDisposable
	{
		/// <summary>
		/// Heads are written and read back in this encoding so that their Chinese comments
		/// round-trip.
		/// </summary>
		static readonly Encoding Gb2312 = Encoding.GetEncoding("GB2312");

		/// <summary>
		/// xUnit creates one instance per test, so each test has its own folder.
		/// </summary>
		readonly string dir = Path.Combine(Path.GetTempPath(), "smarttouch-head-" + Guid.NewGuid().ToString("N"));

		public HeadFileTests() => Directory.CreateDirectory(dir);

		public void Dispose()
		{
			Directory.Delete(dir, true);
			// The download's folder: a name beside dir here (dir + @"\TouchBoardTest-All").
			if (Directory.Exists(dir + @"\TouchBoardTest-All")) Directory.Delete(dir + @"\TouchBoardTest-All", true);
		}

		/// <summary>A PMS164 head as 001's generator writes it, in GB2312.</summary>
		string Pms164Head()
		{
			string path = Path.Combine(dir, "PMS164.h");
			File.WriteAllText(path, string.Join("\r\n",
				"//-----------------------------------",
				"Lib_H_Top:",
				"PMS164_Set:",
				"\t//T_Key Channel enablement setting",
				"Touch_Channel_Selection:",
				"\tConst_EN_CH_T_Key5\t=>\t1\t//TK5 / PA3",
				"\tConst_EN_CH_T_Key7\t=>\t1\t//TK7 / PA0",
				"Touch_Sensitivity_Set:",
				"\tConst_SEN_T_Key5\t\t=>\t100\t//触摸灵敏度设置",
				"\tConst_SEN_T_Key7\t\t=>\t100",
				"\tConst_Touch_Source_CLK\t=>\t4;\t//Touch clock selection",
				"\tConst_Touch_VRef\t\t=>\t2;\t//0:0.5*VCC, 1:0.4*VCC, 2:0.3*VCC, 3:0.2*VCC",
				"\tConst_Touch_Discharge\t=>\t2;\t//Touch before CS discharge time selection",
				"\tConst_Touch_Discharge2\t=>\t50;\t//Before touching the CS discharge time expansion option",
				"\t\t\t\t\t\t\t\t\t//Higher discharge/charging efficiency than a Const_Touch_Discharge (US)",
				"\tConst_TK_Mode  \t\t\t=>  0\t// 0:LDO 1:VDD    0:CS Pin Connect GND，1： CS Pin Connect VDD",
				"Touch_Ref_and_Noise_Set:",
				"\tConst_T_Key_Smooth_Rank\t=>\t3\t//Tk sampling filter level") + "\r\n", Gb2312);
			return path;
		}

		/// <summary>A PMS160B head as 001's generator writes it, in GB2312, for channels 0 and 1.</summary>
		string Pms160BHead()
		{
			string path = Path.Combine(dir, "PMS160B.h");
			// Both channels start at sensitivity 100 and offset voltage 20, so a save for channel
			// 1 can be checked against an unchanged channel 0.
			List<string> lines = new List<string> { "Lib_H_Top:", "PMS160B_Set:", "Touch_Sensitivity_Set:", "\tConst_SEN_T_Key0\t\t=>\t100", "\tConst_SEN_T_Key1\t\t=>\t100", "\t//实际触摸按键设置" };
			lines.Add("\tConst_TCH_LDO\t\t=>\t0;\t\t\t//触摸LDO电压选择 注：供电电压 > 触摸LDO电压");
			lines.Add("\tConst_TCH_Bits\t\t=>\t1;");
			lines.Add("\tConst_TCH_TClock\t=>  '0'\t\t//触摸时钟选择");
			lines.Add("\tConst_TCH_TFFreq\t=>  '2'\t\t//触摸通道 数字滤波器通带选择");
			foreach (string ch in new[] { "0", "1" })
			{
				lines.Add("//触摸通道" + ch + " 参数设置");
				lines.Add("\tConst_TCH_DFS_CH" + ch + "\t\t=>  0\t\t//触摸通道" + ch + " 数字滤波器样本数选择");
				lines.Add("\tConst_TCH_OffestC_CH" + ch + "\t=>  '1'\t//触摸通道" + ch + " 触摸补偿电容设置");
				lines.Add("\tConst_TCH_OffestV_CH" + ch + "\t=>  20\t\t//触摸通道" + ch + " 触摸补偿电压设置");
			}
			lines.Add("Touch_Ref_and_Noise_Set:");
			lines.Add("\tConst_T_Key_Smooth_Rank\t=>\t1");
			lines.Add("\tNoisePreventionSwitch\t=>\t0//防噪声开关 0：关闭；1：打开");
			// Lines are joined with CRLF and end with one, as the generator writes them.
			File.WriteAllText(path, string.Join("\r\n", lines) + "\r\n", Gb2312);
			return path;
		}

		static string[] Items(MainForm f, string list) => f.Get<ComboBox>(list).Items.Cast<string>().ToArray();

		/// <summary>Clock, VRef, discharge, discharge2, smooth rank, LDO mode as the settings page shows them.</summary>
		static string[] Settings(MainForm f) => new[] { "CbB_TouchClk", "CbB_TouchVref", "CbB_TouchDischarge", "TB_TouchDischarge2", "CbB_SmoothRank" }
			.Select(c => f.Get<Control>(c).Text).Concat(new[] { f.Get<CheckBox>("LDOMode").Checked.ToString() }).ToArray();

		[Fact]
		public void LoadHeadShowsTheHeadsChannelsAndSettings()
		{
			string head = Pms164Head();
			using (MainForm f = Ui.Start())
			using (Dialogs dialogs = new Dialogs(head))
			{
				f.Handle("BT_LoadHead_Click");
				// The channel list comes from the trailing comments of the enabled channels, in
				// head order.
				Assert.Equal(new[] { "TK5 / PA3", "TK7 / PA0" }, Items(f, "CbB_TouchIO"));
				// Clock code 4 shows as IHRC/16, VRef 2 as 0.3*VCC, discharge 2 as CLK_64, and TK
				// mode 0 checks LDOMode.
				Assert.Equal(new[] { "IHRC/16", "0.3*VCC", "CLK_64", "50", "3", "True" }, Settings(f));
				Assert.True(f.Get<CheckBox>("HeadMode").Checked);
				Assert.Equal(head, f.Get<Label>("lab_Path").Text);
				Assert.StartsWith("Successfully loaded", dialogs.Seen.Single());
			}
		}

		[Fact]
		public void LoadHeadOfAnotherChipThanTheConnectedOneIsRefused()
		{
			using (MainForm f = Ui.Start())
			using (Dialogs dialogs = new Dialogs(Pms164Head()))
			{
				// A chip ID that the PMS164 head does not match, as the refusal text shows.
				typeof(MainForm).GetField("GetChipID", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(f, 0x1611);
				f.Handle("BT_LoadHead_Click");
				Assert.StartsWith("The Head document information(PMS164) is inconsistent", dialogs.Seen.Single());
				Assert.False(f.Get<CheckBox>("HeadMode").Checked);
				// A refused head fills no channels.
				Assert.Empty(Items(f, "CbB_TouchIO"));
			}
		}

		[Fact]
		public void SaveHeadWritesTheTestResultIntoTheHeadAfterABackup()
		{
			string head = Pms164Head();
			string original = File.ReadAllText(head, Gb2312);
			using (MainForm f = Ui.Start())
			using (Dialogs dialogs = new Dialogs(head))
			{
				f.Handle("BT_SaveHead_Click");
				// Saving before any head is loaded is refused.
				Assert.Equal("Please load the Head file for test before saving", dialogs.Seen.Single());
				f.Handle("BT_LoadHead_Click");
				// A test's OK record: IO, mode, clock, VRef, discharge, discharge2, smooth rank, sensitivity.
				f.Get<List<string>>("OK_Parameter").AddRange(new[] { "TK7 / PA0", "1", "IHRC/32", "0.2*VCC", "CLK_128", "80", "5", "120(3)" });
				// One OK record, as a finished test would leave.
				typeof(MainForm).GetField("Test_OK_Icnt", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(f, 1);
				f.Handle("BT_SaveHead_Click");
				Assert.Equal("The Head file is saved successfully.", dialogs.Seen.Last());

				// The backup sits beside the head, named PMS164(…).h.
				string backup = Directory.GetFiles(dir, "PMS164(*).h").Single();
				// The backup is written line by line, so its line breaks are those of the
				// platform.
				Assert.Equal(original.Replace("\r\n", Environment.NewLine), File.ReadAllText(backup, Gb2312));
				string saved = File.ReadAllText(head, Gb2312);
				// Only the tested key changes: "120(3)" gives 120, and the old 100 follows
				// ";//\t". Key5's line keeps its own comment.
				Assert.Contains("Const_SEN_T_Key7\t\t=>\t120;//\t100", saved);
				Assert.Contains("Const_SEN_T_Key5\t\t=>\t100\t//触摸灵敏度设置", saved);

				f.Call("ReadHeadFile", head);
				// Mode "1" is written as TK mode 1, so LDOMode comes back unchecked.
				Assert.Equal(new[] { "IHRC/32", "0.2*VCC", "CLK_128", "80", "5", "False" }, Settings(f));
			}
		}

		[Fact]
		public void SaveHeadChangesOnlyTheTestedKeyOfTheHeadLastLoaded()
		{
			string head = Pms164Head();
			// Key1 and Key10 share a prefix; the save must change Key1's lines and leave Key10's
			// alone.
			File.AppendAllText(head, "\tConst_EN_CH_T_Key1\t=>\t0;\r\n\tConst_EN_CH_T_Key10\t=>\t0;\r\n\tConst_SEN_T_Key1\t\t=>\t100\r\n\tConst_SEN_T_Key10\t\t=>\t100\r\n", Gb2312);
			string other = Path.Combine(dir, "other.h");
			// The same head with 55 for every 100, so saving into it would show.
			File.WriteAllText(other, File.ReadAllText(head, Gb2312).Replace("=>\t100", "=>\t55"), Gb2312);
			using (MainForm f = Ui.Start())
			{
				using (new Dialogs(head)) f.Handle("BT_LoadHead_Click");
				using (Dialogs dialogs = new Dialogs(other))
				{
					// A head of another chip than the connected one is refused; the loaded head stays the one saved to.
					typeof(MainForm).GetField("GetChipID", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(f, 0x1611);
					f.Handle("BT_LoadHead_Click");
					// The refused load keeps the path of the head loaded first.
					Assert.Equal(head, f.Get<Label>("lab_Path").Text);
					f.Get<List<string>>("OK_Parameter").AddRange(new[] { "TK1 / PB4", "1", "IHRC/32", "0.2*VCC", "CLK_128", "80", "5", "120(3)" });
					typeof(MainForm).GetField("Test_OK_Icnt", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(f, 1);
					f.Handle("BT_SaveHead_Click");
					Assert.Equal("The Head file is saved successfully.", dialogs.Seen.Last());
				}
			}
			string saved = File.ReadAllText(head, Gb2312);
			// Saving enables the tested channel.
			Assert.Contains("Const_EN_CH_T_Key1\t=>\t1;", saved);
			Assert.Contains("Const_EN_CH_T_Key10\t=>\t0;", saved);
			Assert.Contains("Const_SEN_T_Key1\t\t=>\t120;//\t100", saved);
			Assert.Contains("Const_SEN_T_Key10\t\t=>\t100", saved);
		}

		[Fact]
		public void Pms160BParametersSaveIntoTheHeadAndLoadBack()
		{
			string head = Pms160BHead();
			using (MainForm f = Ui.Start())
			using (Dialogs dialogs = new Dialogs(head))
			{
				// Channel 1 is selected before the save and load handlers run.
				f.Get<ComboBox>("comboBox_TCH").SelectedIndex = 1;
				f.Handle("button_SaveParameters_Click");
				// As for PMS164, a save before loading is refused.
				Assert.Equal("Please load the Head file for test before saving", dialogs.Seen.Single());
				f.Handle("button_LoadParameters_Click");
				// LDO code 0 shows as 1.92V, and the selected channel's offset voltage 20 is
				// shown.
				Assert.Equal("1.92V", f.Get<ComboBox>("comboBox_SetLDO").Text);
				Assert.Equal("20", f.Get<ComboBox>("comboBox_OffestV").Text);

				// A test's OK row for channel 1, checked for saving.
				DataGridView grid = f.Get<DataGridView>("dataGridView_160B");
				DataGridViewRow row = grid.Rows[grid.Rows.Add()];
				string[] columns = { "Column_Tch", "Column_SetLDO", "Column_SetBits", "Column_SetCLK", "Column_SetTFFreq", "Column_SetSmoothRank", "Column_SetDFS", "Column_SetOffestC", "Column_SetOffestV", "Column_TKResult" };
				string[] values = { "TK1 / PA3", "3.84V", "3", "2", "1", "4", "2", "5", "27", "15(20,200)" };
				for (int i = 0; i < columns.Length; i++) row.Cells[columns[i]].Value = values[i];
				row.Cells["Column_NoisePreventionSwitch"].Value = true;
				row.Cells["Column_Checkbox"].Value = true;
				// The row's ten values, then two more entries.
				f.Get<List<string>>("OK_Parameter").AddRange(values.Concat(new[] { "15", "5" }));
				typeof(MainForm).GetField("Test_OK_Icnt", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(f, 1);
				f.Handle("button_SaveParameters_Click");
				Assert.Equal("The Head file is saved successfully.", dialogs.Seen.Last());

				// The backup's name carries two parts joined by an underscore.
				Assert.Single(Directory.GetFiles(dir, "PMS160B(*_*).h"));
				string saved = File.ReadAllText(head, Gb2312);
				// "15(20,200)" gives 15 for channel 1; channel 0 keeps 100.
				Assert.Contains("Const_SEN_T_Key1\t\t=>\t15", saved);
				Assert.Contains("Const_SEN_T_Key0\t\t=>\t100", saved);
				// Only channel 1's offset voltage changes, and its comment is kept.
				Assert.Contains("Const_TCH_OffestV_CH1\t=>  27\t\t//触摸通道1 触摸补偿电压设置", saved);
				Assert.Contains("Const_TCH_OffestV_CH0\t=>  20", saved);
				// The checked noise switch is written as 1.
				Assert.Contains("NoisePreventionSwitch\t=>\t1//", saved);

				// Resetting the offset voltage first shows that the reload brings back 27.
				f.Get<ComboBox>("comboBox_OffestV").SelectedIndex = 0;
				f.Handle("button_LoadParameters_Click");
				Assert.Equal(new[] { "3.84V", "3", "2", "1", "4", "2", "5", "27" },
					new[] { "comboBox_SetLDO", "comboBox_Bits", "comboBox_TCHCLK", "comboBox_TFFreq", "comboBox_SmoothRank", "comboBox_DFS", "comboBox_OffestC", "comboBox_OffestV" }.Select(c => f.Get<ComboBox>(c).Text));
				Assert.True(f.Get<CheckBox>("checkBox_NoisePreventionSwitch").Checked);
			}
		}

		[Fact]
		public void DownloadCopiesTheTestProjectAndOpensItInTheIde()
		{
			string previous = Directory.GetCurrentDirectory();
			string work = Path.Combine(dir, "work");
			Directory.CreateDirectory(work);
			Directory.SetCurrentDirectory(work);
			try
			{
				// Runs the layout script on the base directory before the form starts, from the
				// temp working folder.
				string layout = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/Tools/layout.sh"));
				Process.Start(new ProcessStartInfo("bash", "\"" + layout + "\" \"" + AppDomain.CurrentDomain.BaseDirectory + "\"") { UseShellExecute = false }).WaitForExit();
				using (MainForm f = Ui.Start())
				using (Dialogs dialogs = new Dialogs(dir))
				{
					// The folder dialog is answered with dir.
					f.Handle("BT_Download_Click");
					// With the backslash, this is one file name beside dir on this platform, as
					// Dispose notes.
					string project = dir + @"\TouchBoardTest-All\TouchBoardTest-ALL.PRJ";
					Assert.True(File.Exists(Path.Combine(dir + @"\TouchBoardTest-All", "TouchBoardTest-ALL.PRJ")));
					// Tools.log is written in the working folder; the IDE's line is the last to
					// appear.
					Ui.PumpUntil(() => File.Exists("Tools.log") && File.ReadAllText("Tools.log").Contains("FPPA IDE.exe: "));
					// Exactly two lines: cmd.exe with the IDE and the project, then the IDE with
					// the project.
					Assert.Equal(new[] { "cmd.exe: \"C:\\SYLEDEX_Tool\\0.97\\FPPA IDE.exe\" \"" + project + "\"", "FPPA IDE.exe: \"" + project + "\"" }, File.ReadAllLines("Tools.log"));
					// A second download into the same folder copies over the first.
					f.Handle("BT_Download_Click");
					Assert.Equal(2, dialogs.Seen.Count(s => s.StartsWith("The test program has been downloaded")));
					// Each download shows one message and no other box.
					Assert.Equal(2, dialogs.Seen.Count);
				}
			}
			finally
			{
				// Restored even on failure, since later tests use relative paths.
				Directory.SetCurrentDirectory(previous);
			}
		}

		[Fact]
		public void KeysShowTheVersionAndToggleTheAdvancedControls()
		{
			using (MainForm f = Ui.Start())
			using (Dialogs dialogs = new Dialogs())
			{
				// Ctrl+V shows the assembly version.
				f.Call("MainForm_KeyDown", f, new KeyEventArgs(Keys.Control | Keys.V));
				Assert.StartsWith("Version：" + typeof(MainForm).Assembly.GetName().Version, dialogs.Seen.Single());
				// The advanced controls sit on the PMS160B page, shown once a PMS160B connects.
				TabControl tabs = f.Get<TabControl>("TabControl1");
				f.Get<TabPage>("tabPage_Set2").Parent = tabs;
				tabs.SelectedTab = f.Get<TabPage>("tabPage_Set2");
				bool shown = f.Get<Label>("label14").Visible;
				// Alt+Shift+Q flips the advanced controls from whatever state they had.
				f.Call("MainForm_KeyDown", f, new KeyEventArgs(Keys.Alt | Keys.Shift | Keys.Q));
				Assert.NotEqual(shown, f.Get<Label>("label14").Visible);
				// comboBox_Res flips together with label14.
				Assert.Equal(!shown, f.Get<ComboBox>("comboBox_Res").Visible);
			}
		}

		[Fact]
		public void TimerNewRollsTheNewsLine()
		{
			using (MainForm f = Ui.Start())
			{
				f.Get<Label>("Lab_News").Text = "news ";
				// A timer tick moves the first character to the end: "news " becomes "ews n"
				// within PumpUntil's 5000 ms.
				Ui.PumpUntil(() => f.Get<Label>("Lab_News").Text == "ews n");
			}
		}
	}
}
