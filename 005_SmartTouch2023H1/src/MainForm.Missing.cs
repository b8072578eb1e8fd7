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
		/// Timer_Test's tick: the PMS160B test and live waveform run in Timer_160BTestTick.
		/// </summary>
		private void Timer_TestTick(object sender, EventArgs e)
		{
			if (GetChipID == 0x1602) Timer_160BTestTick(sender, e);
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

		// Not yet written (see the project's open work): the bodies below keep the build whole.
		private void HandleNews()
		{
		}

		private void Xlsx_Save(string sheet, Dictionary<string, List<ushort>> data, string okNg, string key)
		{
		}

		private void comboBox_TCH_MouseClick(object sender, MouseEventArgs e)
		{
		}

		private void button_LoadParameters_Click(object sender, EventArgs e)
		{
		}
	}
}
