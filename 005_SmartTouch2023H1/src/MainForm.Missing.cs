using System;
using System.Collections.Generic;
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

		// Not yet written (see the project's open work): the bodies below keep the build whole.
		private void ReadSetFile(string path)
		{
		}

		private void ItemsAdd()
		{
		}

		private void InvalidItemsClear()
		{
		}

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
