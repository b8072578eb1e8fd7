using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Smart_Touch_2023_H1;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SmartTouch.Tests
{
	public class MainFormTests
	{
		static T Get<T>(MainForm f, string name) =>
			(T)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);

		[Fact]
		public void StartOpensTheFormWithItsTabsListsAndChipTable()
		{
			using (MainForm f = new MainForm())
			{
				f.Show();
				Application.DoEvents();

				Assert.Equal(new[] { "tabPage_Set1", "tabPage_Draw", "tabPage_DataView" },
					Get<TabControl>(f, "TabControl1").TabPages.Cast<TabPage>().Select(p => p.Name));
				Assert.Equal("Start test", Get<Button>(f, "BT_Test").Text);
				Assert.Contains("115200", Get<ComboBox>(f, "CbB_BaudRate").Items.Cast<string>());
				Assert.Equal("TK5 / PA7", Get<ComboBox>(f, "comboBox_TCH").Items[5]);
				Assert.Equal("1.92V", Get<ComboBox>(f, "comboBox_SetLDO").Items[0]);
				Assert.Equal(32, Get<ComboBox>(f, "comboBox_OffestV").Items.Count);
				Assert.Equal(3, Get<ImageList>(f, "imageList1").Images.Count);
				Assert.Equal("ChartArea1", Get<Chart>(f, "chart1").ChartAreas[0].Name);
				Assert.Equal(0x1602, Get<Dictionary<string, int>>(f, "Chip_ID")["PMS160B"]);
				Assert.Equal(Get<Dictionary<string, int>>(f, "Chip_ID").Keys, Get<string[]>(f, "ChipNamelist"));
				Assert.Equal(2, Get<Queue<ushort>[]>(f, "Display_Data").Length);
				f.Close();
			}
		}
	}
}
