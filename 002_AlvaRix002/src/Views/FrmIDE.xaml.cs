/*
 * Lists the subfolders of a fixed tool directory that hold the IDE executable and whose name
 * starts with a version of at least 0.9. When the user picks one and confirms, it stores the
 * executable path in MainViewModel.IDE_Path, passes the folder name to SetIDE and closes.
 */
using AlvaRix_002.ViewModel;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace AlvaRix_002.Views
{
	// Token: 0x02000036 RID: 54
	public partial class FrmIDE : Window
	{
		/// <summary>
		/// Must be assigned before Select is clicked, since it is invoked directly.
		/// </summary>
		public Action<string> SetIDE;

		// Token: 0x04000172 RID: 370
		private string ide_path = "C:\\SYLEDEX_Tool";

		// Token: 0x04000176 RID: 374
		private string ide_version;

		// Token: 0x06000248 RID: 584 RVA: 0x0001C580 File Offset: 0x0001A780
		public FrmIDE()
		{
			this.InitializeComponent();
			// Runs after InitializeComponent, because List_IDE exists only then.
			this.GetLocalIDE();
		}

		// Token: 0x0600024A RID: 586 RVA: 0x0001C5D4 File Offset: 0x0001A7D4
		private void GetLocalIDE()
		{
			this.List_IDE.Items.Clear();
			bool flag = Directory.Exists(this.ide_path) && Directory.GetDirectories(this.ide_path).Length > 0;
			if (flag)
			{
				string[] directories = Directory.GetDirectories(this.ide_path);
				for (int i = 0; i < directories.Length; i++)
				{
					FileInfo[] files = new DirectoryInfo(directories[i]).GetFiles("FPPA IDE.exe");
					bool flag2 = files.Length != 0;
					if (flag2)
					{
						// The base path and separator are stripped, and at most four characters
						// are kept, so a folder "1.23 beta" gives "1.23".
						string text = directories[i].Remove(0, this.ide_path.Length + 1);
						text = text.Substring(0, Math.Min(4, text.Length));
						double num = 0.9;
						// A prefix such as "0.85" or "beta" is skipped.
						bool flag3 = double.TryParse(text, out num) && Convert.ToDouble(text) >= 0.9;
						if (flag3)
						{
							this.List_IDE.Items.Add(directories[i].Remove(0, this.ide_path.Length + 1));
						}
					}
				}
			}
		}

		private void btn_Select_Click(object sender, RoutedEventArgs e)
		{
			bool flag = this.ide_version == null || this.ide_version == "";
			if (flag)
			{
				MessageBox.Show("请先选择IDE版本！", "提示：");
				return;
			}
			MainViewModel.IDE_Path = "C:\\SYLEDEX_Tool\\" + this.ide_version + "\\FPPA IDE.exe";
			this.SetIDE(this.ide_version);
			base.Close();
		}

		private void List_IDE_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// An empty selection keeps the previous version.
			bool flag = this.List_IDE.SelectedItem != null;
			if (flag)
			{
				this.ide_version = this.List_IDE.SelectedItem.ToString();
			}
		}
	}
}
