using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Smart_Touch_2023_H1
{
	// Methods that the other MainForm files call or the designer wires, and no file holds.
	public partial class MainForm : Form
	{
		/// <summary>
		/// Timer_Test's tick: the PMS160B test and live waveform run in Timer_160BTestTick, the other
		/// chips' in Timer_ChipTestTick.
		/// </summary>
		private void Timer_TestTick(object sender, EventArgs e)
		{
			if (GetChipID == 0x1602) Timer_160BTestTick(sender, e);
			else Timer_ChipTestTick(sender, e);
		}

		/// <summary>
		/// Reads a chip's .SET file into the chip tables: a "[TouchIO]", "[TouchClk]", "[TouchVref]"
		/// or "[TouchDischarge]" line starts a table, each "item => value" line below adds to it.
		/// The header's T_Keyn is the IO item "TKn / ..."; a header code less the table's first code
		/// is the combo index.
		/// </summary>
		private void ReadSetFile(string path)
		{
			Dictionary<string, Dictionary<string, int>> tables = new Dictionary<string, Dictionary<string, int>>
			{
				{ "[TouchIO]", TouchIOtoValue },
				{ "[TouchClk]", TouchClktoValue },
				{ "[TouchVref]", TouchVreftoValue },
				{ "[TouchDischarge]", TouchDischargetoValue }
			};
			foreach (Dictionary<string, int> t in tables.Values) t.Clear();
			TKtoIO.Clear();
			Dictionary<string, int> table = null;
			foreach (string line in Read.ReadFileOutList(path))
			{
				string[] item = line.Split(new string[] { "=>" }, StringSplitOptions.None);
				if (line.StartsWith("//")) continue;
				if (tables.ContainsKey(line.Trim())) table = tables[line.Trim()];
				else if (table != null && item.Length == 2) table[item[0].Trim()] = Convert.ToInt32(item[1].Trim());
			}
			foreach (string io in TouchIOtoValue.Keys)
			{
				TKtoIO["T_Key" + io.Split(' ')[0].Substring(2)] = io;
			}
			TouchClkShift = -TouchClktoValue.Values.FirstOrDefault();
			TouchVrefShift = -TouchVreftoValue.Values.FirstOrDefault();
			TouchDischargetoShift = -TouchDischargetoValue.Values.FirstOrDefault();
		}

		/// <summary>
		/// Fills the parameter lists from the chip tables. The touch IO list comes from the chip
		/// unless a head file gave it; with a head file loaded, its settings are selected.
		/// </summary>
		private void ItemsAdd()
		{
			CbB_TouchClk.Items.Clear();
			CbB_TouchClk.Items.AddRange(TouchClktoValue.Keys.ToArray());
			CbB_TouchVref.Items.Clear();
			CbB_TouchVref.Items.AddRange(TouchVreftoValue.Keys.ToArray());
			CbB_TouchDischarge.Items.Clear();
			CbB_TouchDischarge.Items.AddRange(TouchDischargetoValue.Keys.ToArray());
			if (!HeadMode.Checked)
			{
				CbB_TouchIO.Items.Clear();
				CbB_TouchIO.Items.AddRange(TouchIOtoValue.Keys.ToArray());
			}
			else if (HeadChipID != 0)
			{
				if (HeadTouchClkIndex >= 0 && HeadTouchClkIndex < CbB_TouchClk.Items.Count) CbB_TouchClk.SelectedIndex = HeadTouchClkIndex;
				if (HeadTouchVrefIndex >= 0 && HeadTouchVrefIndex < CbB_TouchVref.Items.Count) CbB_TouchVref.SelectedIndex = HeadTouchVrefIndex;
				if (HeadTouchDischargeIndex >= 0 && HeadTouchDischargeIndex < CbB_TouchDischarge.Items.Count) CbB_TouchDischarge.SelectedIndex = HeadTouchDischargeIndex;
			}
		}

		/// <summary>
		/// Drops the touch IO items that the chip does not have (a head file may name others).
		/// </summary>
		private void InvalidItemsClear()
		{
			foreach (string io in CbB_TouchIO.Items.Cast<string>().Where(io => !TouchIOtoValue.ContainsKey(io)).ToList())
			{
				CbB_TouchIO.Items.Remove(io);
			}
			if (CbB_TouchIO.SelectedIndex < 0 && CbB_TouchIO.Items.Count > 0) CbB_TouchIO.SelectedIndex = 0;
		}

		/// <summary>
		/// TimerNew's work: the news line Lab_News rolls one character to the left.
		/// </summary>
		private void HandleNews()
		{
			if (Lab_News.Text.Length > 1) Lab_News.Text = Lab_News.Text.Substring(1) + Lab_News.Text[0];
		}

		// Wired by the 005 designer to comboBox_TCH's MouseClick (under Mono, its Click); the channel's
		// choice is sent by comboBox_TCH_SelectionChangeCommitted, and no file says what a click should
		// do besides, so the handler stays empty.
		private void comboBox_TCH_MouseClick(object sender, MouseEventArgs e)
		{
		}

		/// <summary>
		/// Loads a PMS160B head file, the one button_SaveParameters_Click patches: its chip line
		/// ("PMS160B_Set:") sets HeadChipID_160B, and the values that Save writes are selected back
		/// in the PMS160B lists, the channel ones (Const_TCH_..._CHn) for comboBox_TCH's channel.
		/// </summary>
		private void button_LoadParameters_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog { Title = "Please select the Head archive file.", Filter = "Head file | *.h" };
			if (openFileDialog.ShowDialog() != DialogResult.OK) return;
			List<string> head = Read.ReadFileOutList(openFileDialog.FileName, "GB2312");
			string chip = head.Select(l => l.Trim()).FirstOrDefault(l => l.ToLower().EndsWith("_set:") && ChipNamelist.Any(c => l.StartsWith(c + "_")));
			if (chip == null || !chip.StartsWith("PMS160B"))
			{
				MessageBox.Show("The Head document information(" + chip + ") is inconsistent with the actual connected chip(PMS160B)!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			Chip_ID.TryGetValue("PMS160B", out HeadChipID_160B);
			HeadFilePath = openFileDialog.FileName;
			lab_Path.Text = HeadFilePath;
			ExtractFirstContinuousNumber(comboBox_TCH.Text, out string channel);
			Dictionary<string, ComboBox> lists = new Dictionary<string, ComboBox>
			{
				{ "Const_TCH_Bits", comboBox_Bits },
				{ "Const_TCH_TClock", comboBox_TCHCLK },
				{ "Const_TCH_TFFreq", comboBox_TFFreq },
				{ "Const_T_Key_Smooth_Rank", comboBox_SmoothRank },
				{ "Const_TCH_DFS_CH" + channel, comboBox_DFS },
				{ "Const_TCH_OffestC_CH" + channel, comboBox_OffestC },
				{ "Const_TCH_OffestV_CH" + channel, comboBox_OffestV }
			};
			foreach (string line in head)
			{
				string[] parts = line.Split(new string[] { "=>" }, StringSplitOptions.None);
				if (parts.Length < 2 || !ExtractFirstContinuousNumber(parts[1], out string value)) continue;
				string name = parts[0].Trim();
				if (name == "Const_TCH_LDO") comboBox_SetLDO.SelectedIndex = value == "0" ? 0 : 1;
				else if (name == "NoisePreventionSwitch") checkBox_NoisePreventionSwitch.Checked = value != "0";
				else if (lists.TryGetValue(name, out ComboBox list))
				{
					// The item whose first number is the value, as Save writes an item's first number.
					list.SelectedItem = list.Items.Cast<object>().FirstOrDefault(i => ExtractFirstContinuousNumber(i.ToString(), out string n) && n == value) ?? list.SelectedItem;
				}
			}
			button_LoadParameters.BackColor = System.Drawing.Color.LightGreen;
		}
	}
}
