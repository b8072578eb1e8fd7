/*
 * Loads a touch-key head (.h) file into the form's controls, starts and stops live drawing, and
 * writes tuned channel parameters from checked grid rows back into that head file. ReadHeadFile
 * parses "key => value" lines into combo boxes, checkboxes and the HeadTouchIO list. On success it
 * stores the path in lab_Path, which the save button later reads and overwrites. Saving rewrites
 * only lines holding "=>": ExtractFirstContinuousNumber pulls numbers from cells and head keys,
 * and ModifyPrjConst swaps the first number after "=>". Test_OK_Icnt is shared state: save is
 * refused while it is zero, and deleting grid rows lowers it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Smart_Touch_2023_H1;
using ClosedXML.Excel;
using System.Text;
using System.Text.RegularExpressions;


namespace Smart_Touch_2023_H1
{
	public partial class MainForm : Form
	{
		private double RemainingDays;
		private List<string> HeadFile;
		private TextBox ChipName;
		private ImageList imageList1;
		private Button BT_Connect;
		private System.Windows.Forms.Timer Timer_Draw;
		private System.Windows.Forms.Timer Timer_Test;
		private Button LED;
		private CheckBox HeadMode;
		private TextBox TB_TouchDischarge2;
		private ComboBox CbB_TouchDischarge;
		private ComboBox CbB_SmoothRank;
		private ComboBox CbB_TouchVref;
		private ComboBox CbB_TouchClk;
		private ComboBox comboBox_TCH;
		private Label Lab_Waveform;
		private Button BT_Draw;
		private Button BT_Draw2;
		private DataGridView dataView;
		private DataGridView dataGridView_160B;
		private ComboBox CbB_TouchIO;
		private ComboBox comboBox_LPFC;
		private Label label14;
		private ComboBox comboBox_Res;
		private Label label17;
		private ComboBox comboBox_InC;
		private Label label16;
		private ComboBox comboBox_CHGain;
		private Label label15;
		private Label lab_Path;
		private CheckBox BypassMode;
		private CheckBox LDOMode;
		private Label label_LPass;
		private Label label_HPass;
		private Label label25;
		private Label label_GainFreLim;
		private Label label_CHFreLim;
		private DataGridViewCheckBoxColumn Column_Checkbox;
		private DataGridViewTextBoxColumn Column_Tch;
		private DataGridViewTextBoxColumn Column_SetLDO;
		private DataGridViewTextBoxColumn Column_SetBits;
		private DataGridViewTextBoxColumn Column_SetCLK;
		private DataGridViewTextBoxColumn Column_SetTFFreq;
		private DataGridViewTextBoxColumn Column_SetSmoothRank;
		private DataGridViewTextBoxColumn Column_SetDFS;
		private DataGridViewTextBoxColumn Column_SetOffestC;
		private DataGridViewTextBoxColumn Column_SetOffestV;
		private DataGridViewTextBoxColumn Column_TKResult;
		private DataGridViewTextBoxColumn Column_NoisePreventionSwitch;
		private readonly bool LanguageChinese;
		private readonly string[] ChipNamelist;
		/// <summary>
		/// Maps chip names to IDs; a name missing from it leaves HeadChipID at 0 through
		/// TryGetValue.
		/// </summary>
		private readonly Dictionary<string, int> Chip_ID;
		private List<string> Information;
		/// <summary>
		/// Maps the part of a Const_EN_CH_ key after its first 12 characters to the touch IO name
		/// listed in CbB_TouchIO.
		/// </summary>
		private readonly Dictionary<string, string> TKtoIO;
		private int HeadChipID;
		private int GetChipID;
		private int TouchClkShift;
		private int TouchVrefShift;
		private int TouchDischargetoShift;
		private int HeadSmoothRank;
		private bool LED_ON;
		private ushort Ref_Data;
		private int Test_Icnt;
		/// <summary>
		/// Save is refused while this is zero; both row-deletion handlers lower it by one per
		/// deleted row and never below zero.
		/// </summary>
		private int Test_OK_Icnt;
		private readonly List<string> OK_Parameter;
		/// <summary>
		/// Two queues, indexes 0 and 1, both emptied whenever drawing starts or stops.
		/// </summary>
		private readonly Queue<ushort>[] Display_Data;
		private bool DeviceConnected;
		private bool TestFlag;
		private string HeadFilePath;
		/// <summary>
		/// The save button refuses to run while this is zero.
		/// </summary>
		private int HeadChipID_160B;
		private bool Draw_Flag;
		/// <summary>
		/// IO names of enabled touch keys in head-file order; rebuilt on every ReadHeadFile and
		/// copied into CbB_TouchIO.
		/// </summary>
		private readonly List<string> HeadTouchIO;
		/// <summary>
		/// Holds the raw head value plus TouchClkShift; the Vref and Discharge indexes below
		/// likewise add their own shift fields.
		/// </summary>
		private int HeadTouchClkIndex;
		private int HeadTouchVrefIndex;
		private int HeadTouchDischargeIndex;

		/// <summary>
		/// Runs only when a head file is loaded (HeadChipID_160B nonzero) and at least one test has
		/// succeeded; it then gathers the checked rows, checks them, backs up the head file and
		/// rewrites it in place.
		/// </summary>
		private void button_SaveParameters_Click(object sender, EventArgs e)//保存参数按钮
		{
			//160B测试保存Head
			if (this.HeadChipID_160B == 0)
			{
				if (this.LanguageChinese)
				{
					MessageBox.Show("请载入Head档测试后再进行保存", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else { MessageBox.Show("Please load the Head file for test before saving", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }
			}
			else
			{
				if (this.Test_OK_Icnt == 0)
				{
					if (this.LanguageChinese)
					{
						MessageBox.Show("请测试成功后再进行保存", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
					else { MessageBox.Show("Please save after the test is successful", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
				}
				else
				{
					// A guard on OK_Parameter only; the values written below come from the grid
					// rows, not from this list.
					if (this.OK_Parameter == null || this.OK_Parameter.Count < 8)
					{
						string msg = this.LanguageChinese ? "参数数组长度不足，至少需要8个参数！" : "Parameter array length is insufficient, at least 8 parameters are required!";
						MessageBox.Show(msg, this.LanguageChinese ? "错误" : "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}

					try
					{
						// This order fixes the index used later in each row array: 0 channel, 1
						// LDO, 2 bits, 3 clock, 4 TF frequency, 5 smooth rank, 6 DFS, 7 offset C,
						// 8 offset V, 9 TK result, 10 noise switch.
						string[] columnNames = new string[] { "Column_Tch", "Column_SetLDO", "Column_SetBits", "Column_SetCLK", "Column_SetTFFreq", "Column_SetSmoothRank",
							"Column_SetDFS", "Column_SetOffestC", "Column_SetOffestV", "Column_TKResult", "Column_NoisePreventionSwitch" };

						List<string[]> checkedRowsData = new List<string[]>();
						foreach (DataGridViewRow row in dataGridView_160B.Rows)//遍历表格每一行
						{
							// The grid's blank new-row placeholder holds no data and is skipped.
							if (row.IsNewRow) continue;

							bool isChecked = false;
							if (row.Cells["Column_Checkbox"] != null && row.Cells["Column_Checkbox"].Value != null)
							{//检查这一行是否有该列和值
								isChecked = Convert.ToBoolean(row.Cells["Column_Checkbox"].Value);//勾选为true
							}

							if (isChecked)
							{
								string[] rowData = new string[columnNames.Length];//这一行的数据数组
								for (int i = 0; i < columnNames.Length; i++)//这一行里每一个指定列
								{
									string colName = columnNames[i];//当前通道名的索引i行
									// Absent cells or null values become "", so the later Trim
									// calls and comparisons never meet null.
									rowData[i] = row.Cells[colName]?.Value?.ToString() ?? "";//填入这一行的数据数组
								}
								checkedRowsData.Add(rowData);
							}
						}
						string resultMsg = "提取的勾选行数据：\n";
						for (int i = 0; i < checkedRowsData.Count; i++)
						{
							resultMsg += string.Join(", ", checkedRowsData[i]) + "\n";
						}

						// With nothing checked the method stops here, before the confirmation
						// dialog.
						if (checkedRowsData.Count == 0)
						{
							MessageBox.Show("未勾选，请确认勾选项！");
							return;
						}

						// 弹窗显示勾选行数据，确认后继续
						DialogResult selectResult = MessageBox.Show(resultMsg, "选择确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
						// OK falls through to the checks below; Cancel, which is also returned
						// when the dialog is closed, abandons the save.
						if (selectResult == DialogResult.OK)
						{
						}
						else if (selectResult == DialogResult.Cancel)
						{
							return;
						}

						//  检测选中行的某几列的表格值是否都一致
						if (checkedRowsData.Count >= 2)
						{
							List<string> differentCols = new List<string>();

							//  第一步：先比较Column_SetLDO到Column_SetSmoothRank
							string[] firstRowData = checkedRowsData[0];
							// Indexes 1 to 5 are LDO through smooth rank; the header text for the
							// message is read from grid column colIdx + 1, one to the right of the
							// array index.
							for (int colIdx = 1; colIdx < 6; colIdx++)
							{
								string columnName = dataGridView_160B.Columns[colIdx + 1].HeaderText;
								string firstValue = firstRowData[colIdx];
								bool isAllSame = true;

								for (int i = 1; i < checkedRowsData.Count; i++)
								{
									string currentValue = checkedRowsData[i][colIdx];
									// Values are compared trimmed, so "10" and " 10 " count as
									// equal; one mismatch ends the scan for this column.
									if (firstValue.Trim() != currentValue.Trim())
									{
										isAllSame = false;
										break;
									}
								}

								if (!isAllSame)
								{
									differentCols.Add(columnName);

								}

							}
							//比较噪点开关
							string column11Name = dataGridView_160B.Columns[13].HeaderText;
							// The noise switch (index 10) is checked the same way; its header text
							// comes from grid column 13, and the break keeps it from being listed
							// twice.
							string firstValue11 = firstRowData[10];
							for (int i = 1; i < checkedRowsData.Count; i++)
							{
									string currentValue = checkedRowsData[i][10];
									if (firstValue11.Trim() != currentValue.Trim())
									{
										differentCols.Add(column11Name);
										break; 
									}
							}
							//提示同一通道公共参数值不同
							if (differentCols.Count > 0)
							{
								// Only the first differing column is named, and nothing is
								// written.
								MessageBox.Show($"已选通道存在 公共参数[{differentCols[0]}]不同，请检查！");
								return; 
							}
							//比较通道是否有重复
							firstValue11 = firstRowData[0];
							for (int i = 1; i < checkedRowsData.Count; i++)
							{
								string currentValue = checkedRowsData[i][0];
								if (firstValue11.Trim() == currentValue.Trim())
								{
									MessageBox.Show($"已选通道{currentValue.Trim()}存在重复，请检查！");
									return;
								}
							}
						}

						//  第二步：将【 当前的接口芯片的HEAD文件】修改为Head文本

						//按字节读取并转换为文本,替换Head期间相应参数=>后的值（仅在第一有效数字后内容）
						List<string> strHead= Read.ReadFileOutList(lab_Path.Text, "GB2312");
						// Rebuilds the unmodified text so it can be written out as a backup before
						// any line is changed.
						StringBuilder sb = new StringBuilder();// 先读取所有的行到字符串中
						foreach (var line in strHead)
						{
							sb.AppendLine(line);
						}

						string analysisStr = sb.ToString();

						string savePath =string.Empty;//备份head为.h结尾文件

						if (lab_Path.Text.Length >= 2)
						{
							 // Drops the last two characters (the ".h") and appends a timestamp,
							 // so "key.h" becomes "key(yyyyMMdd_HHmmss).h" beside it; a path
							 // shorter than two characters gets no backup.
							 savePath = lab_Path.Text.Substring(0, lab_Path.Text.Length - 2);
							savePath = savePath + string.Format("({0:yyyyMMdd}_{1:HHmmss}).h", DateTime.Now, DateTime.Now);
							WriteFile(savePath, analysisStr);
						}


						// Takes only the first single digit of the first row's channel, so "TK12"
						// gives 1.
						byte checkedRowIndex = 0; //  提取出勾选行里第一个数字当作送样通道号

						string tempStr = checkedRowsData[0][0];
						foreach (char c in tempStr)
						{
							if (char.IsDigit(c))
							{
								checkedRowIndex = Convert.ToByte(c.ToString());
								break;
							}
						}
						string re = checkedRowIndex.ToString();

						// Each head line is matched case-insensitively on the lowercased copy but
						// edited on the original text; only lines holding "=>" are touched, and
						// unmatched lines pass through unchanged.
						for (int n = 0; n < strHead.Count; n++)
						{
							string tempStr2 = strHead[n].ToLower();
							string tempStr3 = strHead[n];

							// Per-channel key: the first digit run of the head line is its
							// channel, e.g. "Const_SEN_T_Key3 => 120" gives "3"; the checked row
							// whose channel cell also yields "3" supplies its TK result (index 9)
							// as the new value.
							if (tempStr2.Contains("Const_SEN_T_Key".ToLower()) && tempStr2.Contains("=>"))//  Const_SEN_T_Key(n)
							{
								//  提取通道号

								ExtractFirstContinuousNumber(tempStr3, out string headindex);

								string modindex = "";

								int  i = 0;
								for (i = 0; i < checkedRowsData.Count; i++)
								{
									ExtractFirstContinuousNumber(checkedRowsData[i][0], out modindex);

									if (headindex == modindex)
									{
										break;
									}
								}
								// A match means the loop broke with i on that row; with no match,
								// modindex holds the last row's number and the line is left as is.
								if (modindex == headindex)
								{
									ExtractFirstContinuousNumber(checkedRowsData[i][9], out modindex);
									string procStr2 = "";

									ModifyPrjConst(tempStr3, "Const_SEN_T_Key", modindex, out procStr2);
									strHead[n] = procStr2;
								}
							}
							else if (tempStr2.Contains("Const_TCH_LDO".ToLower()) && tempStr2.Contains("=>"))//  Const_TCH_LDO=>0(n)
							{
								// The LDO cell becomes a code: a cell yielding "1.92" writes 0,
								// and any other value, an empty cell included, writes 1.
								string tch_ldo_mod = "";
								ExtractFirstContinuousNumber(checkedRowsData[0][1], out tch_ldo_mod);
								if (tch_ldo_mod == "1.92")
									tch_ldo_mod = "0";
								else
									tch_ldo_mod = "1";

								string procStr2 = "";

								ModifyPrjConst(tempStr3, "Const_TCH_LDO", tch_ldo_mod, out procStr2);
								strHead[n] = procStr2;
							}
							else if (tempStr2.Contains("Const_TCH_Bits".ToLower()) && tempStr2.Contains("=>"))  //  Const_TCH_Bits
							{
								// Common values come from the first checked row; with two or more
								// rows, the earlier check made columns 1 to 5 equal across all of
								// them.
								ExtractFirstContinuousNumber(checkedRowsData[0][2], out string tch_bits_mod);

								string procStr2 = "";

								ModifyPrjConst(tempStr3, "Const_TCH_Bits", tch_bits_mod, out procStr2);
								strHead[n] = procStr2;
							}
							else if (tempStr2.Contains("Const_TCH_TClock".ToLower()) && tempStr2.Contains("=>"))  //  Const_TCH_TClock
							{
								ExtractFirstContinuousNumber(checkedRowsData[0][3], out string tch_clk_mod);

								string procStr2 = "";

								ModifyPrjConst(tempStr3, "Const_TCH_TClock", tch_clk_mod, out procStr2);
								strHead[n] = procStr2;
							}
							else if (tempStr2.Contains("Const_TCH_TFFreq".ToLower()) && tempStr2.Contains("=>"))  //  Const_TCH_TFFreq
							{
								ExtractFirstContinuousNumber(checkedRowsData[0][4], out string tch_TF_mod);

								string procStr2 = "";

								ModifyPrjConst(tempStr3, "Const_TCH_TFFreq", tch_TF_mod, out procStr2);
								strHead[n] = procStr2;
							}
							else if (tempStr2.Contains("Const_T_Key_Smooth_Rank".ToLower()) && tempStr2.Contains("=>"))  //  Const_T_Key_Smooth_Rank
							{
								ExtractFirstContinuousNumber(checkedRowsData[0][5], out string T_Key_Smooth_Rank_mod);

								string procStr2 = "";

								ModifyPrjConst(tempStr3, "Const_T_Key_Smooth_Rank", T_Key_Smooth_Rank_mod, out procStr2);
								strHead[n] = procStr2;
							}
							else if (tempStr2.Contains("Const_TCH_DFS_CH".ToLower()) && tempStr2.Contains("=>"))  //  Const_TCH_DFS_CH
							{
								//  提取通道号

								ExtractFirstContinuousNumber(tempStr3, out string headindex);

								// Same channel lookup as for Const_SEN_T_Key; here the matched
								// row's DFS value (index 6) is written.
								string modindex = "";
								int i = 0;
								for (i = 0; i < checkedRowsData.Count; i++)
								{
									ExtractFirstContinuousNumber(checkedRowsData[i][0], out modindex);

									if (headindex == modindex)
									{
										break;
									}
								}
								if (modindex == headindex)
								{
									ExtractFirstContinuousNumber(checkedRowsData[i][6], out modindex);
									string procStr2 = "";

									ModifyPrjConst(tempStr3, "Const_TCH_DFS_CH", modindex, out procStr2);
									strHead[n] = procStr2;


								}
							}
							else if (tempStr2.Contains("Const_TCH_OffestC_CH".ToLower()) && tempStr2.Contains("=>"))  //  Const_TCH_OffestC_CH
							{
								//  提取通道号

								ExtractFirstContinuousNumber(tempStr3, out string headindex);

								// Same channel lookup; the matched row's offset C value (index 7)
								// is written.
								string modindex = "";
								int i = 0;
								for (i = 0; i < checkedRowsData.Count; i++)
								{
									ExtractFirstContinuousNumber(checkedRowsData[i][0], out modindex);

									if (headindex == modindex)
									{
										break;
									}
								}
								if (modindex == headindex)
								{
									ExtractFirstContinuousNumber(checkedRowsData[i][7], out modindex);
									string procStr2 = "";

									ModifyPrjConst(tempStr3, "Const_TCH_OffestC_CH", modindex, out procStr2);
									strHead[n] = procStr2;

								}
							}
							else if (tempStr2.Contains("Const_TCH_OffestV_CH".ToLower()) && tempStr2.Contains("=>"))  //  Const_TCH_OffestV_CH
							{
								//  提取通道号

								ExtractFirstContinuousNumber(tempStr3, out string headindex);

								// Same channel lookup; the matched row's offset V value (index 8)
								// is written.
								string modindex = "";

								int i = 0;
								for (i = 0; i < checkedRowsData.Count; i++)
								{
									ExtractFirstContinuousNumber(checkedRowsData[i][0], out modindex);

									if (headindex == modindex)
									{
										break;
									}
								}
								if (modindex == headindex)
								{
									ExtractFirstContinuousNumber(checkedRowsData[i][8], out modindex);
									string procStr2 = "";

									ModifyPrjConst(tempStr3, "Const_TCH_OffestV_CH", modindex, out procStr2);
									strHead[n] = procStr2;

								}
							}
							else if (tempStr2.Contains("NoisePreventionSwitch".ToLower()) && tempStr2.Contains("=>"))  //  NoisePreventionSwitch
							{


								string tch_Con_Smo_mod = "";
								// Checkbox values convert to "True" or "False"; only the exact
								// text "False" writes 0, and anything else, "" included, writes 1.
								if (checkedRowsData[0][10] == "False")
								{
									tch_Con_Smo_mod = "0";
								}
								else
								{
									tch_Con_Smo_mod = "1";
								}


								string procStr2 = "";

								ModifyPrjConst(tempStr3, "NoisePreventionSwitch", tch_Con_Smo_mod, out procStr2);
								strHead[n] = procStr2;
							}


						}



						// 重新拼接字符串然后覆盖
						StringBuilder sbNew = new StringBuilder();
						// AppendLine ends every line, the last one included, with
						// Environment.NewLine before the head file is overwritten.
						foreach (string line in strHead)
						{
							sbNew.AppendLine(line);
						}
						string strHeadNew = sbNew.ToString();


						//  覆盖真实HEAD文件
						bool writeSuc = WriteFile(lab_Path.Text, strHeadNew);
						// Title, text and icon all follow the WriteFile result.
						string procInfoMsgBDTitle = writeSuc ? (this.LanguageChinese ? "提示" : "Information") : (this.LanguageChinese ? "警告" : "Warning");
						string procInfoMsgBDStr = writeSuc ? (this.LanguageChinese ? "Head档案保存成功." : "The Head file is saved successfully.") : (this.LanguageChinese ? "Head档案保存失败！！" : "Head file saving failed!!");

						MessageBox.Show(procInfoMsgBDStr, procInfoMsgBDTitle, MessageBoxButtons.OK, writeSuc ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
					}
					catch (Exception ex)
					{
						// Reading or parsing failures land here; a backup written earlier stays on
						// disk.
						string errMsg = this.LanguageChinese ? "操作失败：" + ex.Message : "Operation failed: " + ex.Message;
						MessageBox.Show(errMsg, this.LanguageChinese ? "异常" : "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}

				}
			}
		}




		//修改上述参数值
		private bool ModifyPrjConst(string inputStr, string modifyparam, string newNumber, out string modifiedStr)
		{
			// 初始化输出参数：默认返回原始字符串
			modifiedStr = inputStr;

			// 基础合法性校验
			if (string.IsNullOrWhiteSpace(inputStr))
			{
				// Every false return leaves modifiedStr equal to the input, and callers store
				// modifiedStr either way, so a failed edit keeps the head line unchanged.
				return false;
			}
			if (string.IsNullOrWhiteSpace(newNumber))
			{
				// An empty newNumber, as when a cell had no digits, keeps the original value.
				return false;
			}

			// 2. 字符串中必须包含 modifyparam
			if (!inputStr.Contains(modifyparam))
			{
				// This check is case-sensitive, unlike the caller's lowercased match, so a head
				// line spelled in other case is left unchanged.
				return false;
			}

			// Only the text between the first "=>" and a possible second one is kept as
			// remainingPart; with no "=>" the line is returned unchanged.
			string[] parts = inputStr.Split(new string[] { "=>", }, StringSplitOptions.None);
			if (parts.Length < 2)
				return false;
			// 提取键、原值和后续描述部分
			string keyPart = parts[0];
			string remainingPart = parts[1];//292  VDD_3_3 ... // NVRAM_TCH_IO_MODE4
			// 使用正则规则找到原值中的数字（完全匹配支持的格式）
			Regex numRegex = new Regex(@"-?\d*\.?\d+");
			Match match = numRegex.Match(remainingPart);//已定位到预留字段中的292
			if (!match.Success)
				return false;

			// 替换第一个数字为新数字（Regex.Replace 的 count=1 确保只替换第一个匹配项）
			string newRemaining = numRegex.Replace(remainingPart, newNumber, 1);

			// 重新拼接完整字符串
			modifiedStr = keyPart + "=>" + newRemaining;
			// The key part before "=>" is kept verbatim; only the first number after it has
			// changed.
			return true;

		}



		/// <summary>
		/// 提取字符串中的第一个连续数字子串（支持整数/小数）
		/// </summary>
		/// <param name="inputStr"> 输入字符串 </param>
		/// <param name="firstContinuousNum"> 输出：第一个连续数字子串（如输入"anf76v788.16+32"，输出"76"；输入"88.569abc"，输出"88.569"）</param>
		/// <returns> 提取成功返回true，无有效数字返回false</returns>
		private bool ExtractFirstContinuousNumber(string inputStr, out string firstContinuousNum)
		{
			// 初始化输出参数，默认返回空字符串（兜底）
			firstContinuousNum = string.Empty;

			// 空值/空白字符串校验
			if (string.IsNullOrWhiteSpace(inputStr))
				return false;

			// 构建连续数字字符串：数字 + 单个小数点
			StringBuilder numBuilder = new StringBuilder();
			bool hasDecimalPoint = false; // 标记是否有小数点，避免多个小数点（如88.56.7）

			// 遍历字符串中的每个字符，提取第一个连续数字片段
			foreach (char c in inputStr)
			{
				// 情况1：当前字符是数字 → 直接追加到数字构建器
				if (char.IsDigit(c))
				{
					// A minus sign is never collected, so "-5" yields "5".
					numBuilder.Append(c);
				}
				// 情况2：当前字符是小数点 且 没出现过小数点 → 追加小数点
				else if (c == '.' && !hasDecimalPoint)
				{
					// A dot met before any digit also starts the number, so "v.5" yields ".5",
					// while in "a.b3" the "b" ends the run at "." and the method returns false.
					numBuilder.Append(c);
					hasDecimalPoint = true;
				}
				// 情况3：非数字/小数点 且 数字构建器已有内容 → 找到连续数字末尾，跳出循环
				else if (numBuilder.Length > 0)
				{
					// A second dot also ends the run, so "88.56.7" yields "88.56", and "1.92V"
					// yields "1.92".
					break;
				}
			}

			// 清理末尾冗余小数点（比如"88."这种无效格式）
			firstContinuousNum = numBuilder.ToString().TrimEnd('.');

			// 无实际有效数字（如"."）→ 视为提取失败
			return !string.IsNullOrEmpty(firstContinuousNum);
		}

		/// <summary>
		/// Each row the user deletes from the 160B grid lowers the success count by one, never
		/// below zero, so deleting rows can make save refuse again.
		/// </summary>
		private void dataGridView_160B_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
		{
			if (this.Test_OK_Icnt > 0)
				this.Test_OK_Icnt -= 1;
		}

		/// <summary>
		/// Ctrl+R restarts the program, Ctrl+V shows version information, and Alt+Shift+Q toggles a
		/// group of advanced controls.
		/// </summary>
		private void MainForm_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Control && e.KeyCode == Keys.R)
			{
				if (MessageBox.Show("The Smart Touch is to be restarted!!!", "Important tips", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation)
					== DialogResult.Yes)
				{
					// Under Mono the process's main module is mono itself: there the program is started by its path.
					System.Diagnostics.Process.Start(Type.GetType("Mono.Runtime") != null ? Application.ExecutablePath : System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName);
					// Kill ends this process at once, after the new instance has been started, so
					// no form-closing code runs.
					System.Diagnostics.Process.GetCurrentProcess().Kill();
				}
			}
			if (e.Control && e.KeyCode == Keys.V)
			{
				// The validity period is RemainingDays truncated toward zero, so 12.9 shows as 12.
				MessageBox.Show("Version：" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString() + Environment.NewLine +
					"Last write time : " + File.GetLastWriteTime(this.GetType().Assembly.Location).ToShortDateString() + Environment.NewLine +
					"Validity period : " + ((int)this.RemainingDays).ToString() + " days", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			if (e.Alt && e.Shift && e.KeyCode == Keys.Q)
			{
				// label14's visibility decides the direction, and all thirteen controls are then
				// set to the same state.
				if (this.label14.Visible)
				{
					label14.Visible = false;
					comboBox_LPFC.Visible = false;
					label15.Visible = false;
					comboBox_CHGain.Visible = false;
					label16.Visible = false;
					comboBox_InC.Visible = false;
					label17.Visible = false;
					comboBox_Res.Visible = false;
					label_HPass.Visible = false;
					label_LPass.Visible = false;
					label25.Visible = false;
					label_GainFreLim.Visible = false;
					this.label_CHFreLim.Visible = false;
				}
				else
				{
					label14.Visible = true;
					comboBox_LPFC.Visible = true;
					this.label15.Visible = true;
					comboBox_CHGain.Visible = true;
					this.label16.Visible = true;
					comboBox_InC.Visible = true;
					this.label17.Visible = true;
					comboBox_Res.Visible = true;
					this.label_HPass.Visible = true;
					this.label_LPass.Visible = true;
					this.label25.Visible = true;
					label_GainFreLim.Visible = true;
					this.label_CHFreLim.Visible = true;
				}
			}
		}
		/// <summary>
		/// Same rule as dataGridView_160B_UserDeletedRow, applied to the other grid.
		/// </summary>
		private void ParameterView_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
		{
			if (Test_OK_Icnt > 0)
			{
				Test_OK_Icnt--;
			}
		}
		private void LDOMode_CheckedChanged(object sender, EventArgs e)
		{
			// BypassMode is always set to the opposite of LDOMode.
			if (this.LDOMode.Checked)
			{
				this.BypassMode.Checked = false;
			}
			else
			{
				this.BypassMode.Checked = true;
			}
		}
		/// <summary> 绘图按钮</summary>
		private void BT_Draw_Click(object sender, EventArgs e)
		{
			// Ref_Data is reset whether drawing starts or stops.
			this.Ref_Data = 0;
			// Stopping: both timers are disabled and both data queues emptied before the
			// parameters are re-enabled.
			if (this.Draw_Flag)
			{
				this.LED_ON = false;
				if (this.LanguageChinese)
				{
					this.LED.Text = "";
				}
				else
				{
					this.LED.Text = "";
				}
				this.Draw_Flag = false;
				this.Timer_Draw.Enabled = false;
				this.Timer_Test.Enabled = false;
				this.Display_Data[0].Clear();
				this.Display_Data[1].Clear();
				this.ParaEnable();
			}
			else
			{
				// Drawing is refused while a test runs; it returns before the button texts are
				// updated.
				if (this.TestFlag)
				{
					MessageBox.Show("Drawing cannot be started during testing!!!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				if (this.DeviceConnected)
				{
					if (this.LanguageChinese)
					{
						this.LED.Text = "绘图中";
					}
					else
					{
						this.LED.Text = "drawing";
					}
					// The waveform label names the selected channel from comboBox_TCH for PMS160B
					// and from CbB_TouchIO for other chips.
					if (this.ChipName.Text != "PMS160B")
					{
						if (this.Lab_Waveform.Text != this.CbB_TouchIO.Text)
						{
							this.Lab_Waveform.Text = this.CbB_TouchIO.Text;
						}
					}
					else if (this.Lab_Waveform.Text != this.comboBox_TCH.Text)
					{
						this.Lab_Waveform.Text = this.comboBox_TCH.Text;
					}

					// Only the first three cells of each row are cleared.
					for (int i = 0; i < this.dataView.Rows.Count; i++)
					{
						this.dataView.Rows[i].Cells[0].Value = null;
						this.dataView.Rows[i].Cells[1].Value = null;
						this.dataView.Rows[i].Cells[2].Value = null;
					}
					this.dataView.FirstDisplayedScrollingRowIndex = 0;
					this.ParaDisable();
					this.Display_Data[0].Clear();
					this.Display_Data[1].Clear();
					this.Test_Icnt = 0;
					this.Draw_Flag = true;
					this.Timer_Draw.Enabled = true;
					// Timer_Test ticks every 50 ms and runs only if the form itself is enabled.
					this.Timer_Test.Interval = 50; // 50毫秒
					this.Timer_Test.Enabled = this.Enabled;
				}
				else
				{
					// Not connected: the connect button is flashed twice and its saved image
					// restored; Refresh forces each repaint because Thread.Sleep blocks the UI
					// thread for about 1.5 s in total.
					Image backgroundimage = this.BT_Connect.BackgroundImage;
					MessageBox.Show("Please connect the device first!!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					this.BT_Connect.BackColor = System.Drawing.Color.DarkOrange;
					this.BT_Connect.BackgroundImageLayout = ImageLayout.Zoom;
					this.BT_Connect.BackgroundImage = this.imageList1.Images[2];
					this.BT_Connect.Refresh();
					Thread.Sleep(500);
					this.BT_Connect.BackColor = Color.FloralWhite;
					this.BT_Connect.BackgroundImage = backgroundimage;
					this.BT_Connect.BackgroundImageLayout = ImageLayout.Center;
					this.BT_Connect.Refresh();
					Thread.Sleep(500);
					this.BT_Connect.BackColor = System.Drawing.Color.DarkOrange;
					this.BT_Connect.BackgroundImage = this.imageList1.Images[2];
					this.BT_Connect.BackgroundImageLayout = ImageLayout.Zoom;
					this.BT_Connect.Refresh();
					Thread.Sleep(500);
					this.BT_Connect.BackColor = Color.FloralWhite;
					this.BT_Connect.BackgroundImage = backgroundimage;
					this.BT_Connect.BackgroundImageLayout = ImageLayout.Center;
					this.BT_Connect.Refresh();
				}
			}
			// Button texts follow Draw_Flag after the toggle, so a failed start leaves them
			// reading Start.
			if (this.LanguageChinese)
			{
				if (!this.Draw_Flag)
				{
					this.BT_Draw.Text = "启动";
					this.BT_Draw2.Text = "启动";
				}
				else
				{
					this.BT_Draw.Text = "停止";
					this.BT_Draw2.Text = "停止";
				}
			}
			else
			{
				if (!this.Draw_Flag)
				{
					this.BT_Draw.Text = "Start";
					this.BT_Draw2.Text = "Start";
				}
				else
				{
					this.BT_Draw.Text = "Stop";
					this.BT_Draw2.Text = "Stop";
				}
			}
		}

		/// <summary>
		/// 读取Head档文件
		/// </summary>
		/// <param name="path"></param>
		private void ReadHeadFile(string path)
		{
			this.HeadFile = new List<string>(256);
			this.HeadFile = Read.ReadFileOutList(path, "GB2312");
			// Lists are cleared first so a new head file replaces the previous one, even if
			// parsing later stops.
			this.CbB_TouchIO.Items.Clear();
			this.CbB_TouchClk.Items.Clear();
			this.CbB_TouchVref.Items.Clear();
			this.CbB_TouchDischarge.Items.Clear();
			this.HeadTouchIO.Clear();
			string _ChipName = null;
			foreach (string item in this.HeadFile)
			{
				// Tabs and spaces are removed, and only the text before the first ':' or ';' is
				// used, e.g. "Const_TCH_Bits => 10 ; x" becomes "Const_TCH_Bits=>10".
				List<string> value = item.Replace("\t", "").Replace(" ", "").Split(new char[] { ':', ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
				// Until a chip is named, lines are only searched for one containing "_set" and a
				// name from ChipNamelist; such lines never reach the parameter parsing below.
				if (_ChipName == null)
				{
					if (value.Count > 0 && value[0].ToLower().Contains("_set"))
					{
						// The list is not left at the first hit, so if several names fit the line,
						// the last one wins and its SET file is read last.
						for (int i = 0; i < this.ChipNamelist.Length; i++)
						{
							if (value[0].ToLower().Contains(this.ChipNamelist[i].ToLower()))
							{
								_ChipName = this.ChipNamelist[i];
								this.Chip_ID.TryGetValue(_ChipName, out this.HeadChipID);

								// A head file for a different chip than the connected one (when
								// GetChipID is nonzero) aborts the whole load and leaves lab_Path
								// as it was.
								if (this.GetChipID != 0 && this.GetChipID != this.HeadChipID)
								{
									if (this.LanguageChinese)
									{
										MessageBox.Show("Head文档信息(" + _ChipName + ")与实际连接的芯片(" + this.ChipName.Text + ")不一致!!!", "err", MessageBoxButtons.OK, MessageBoxIcon.Error);
									}
									else
									{
										MessageBox.Show("The Head document information(" + _ChipName + ") is inconsistent with the actual connected chip(" + this.ChipName.Text + ")!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
									}
									return;
								}
								else
								{
									// The chip's SET file is read from the SmartTouch folder under
									// the program directory.
									ReadSetFile(AppDomain.CurrentDomain.BaseDirectory + "SmartTouch//" + _ChipName + ".SET");
									this.HeadMode.Checked = true;
								}
							}
						}
					}
					continue;
				}
				if (value.Count == 0)
				{
					continue;
				}
				// Used only to skip lines commented out with "//"; spaces were already removed.
				string[] PARAME = value[0].Split(new char[] { '=', '>' }, StringSplitOptions.RemoveEmptyEntries);
				if (PARAME[0].StartsWith("//", StringComparison.Ordinal))
				{
					continue;
				}
				// Splitting on '=', '>' and '/' with empty parts removed gives key, value and
				// comment, e.g. "Const_Touch_VRef=>2//x" becomes ["Const_Touch_VRef", "2", "x"].
				string[] parameter1 = value[0].Split(new char[] { '=', '>', '/' }, StringSplitOptions.RemoveEmptyEntries);
				// Branches are tried in order; Const_Touch_Discharge is tested by exact equality
				// so that a Const_Touch_Discharge2 line, which also contains that text, reaches
				// its own branch. Numbers go through Convert.ToInt16, which throws on non-numeric
				// text. Index fields add their shift: a clock value of 2 with TouchClkShift 1
				// gives index 3.
				if (value[0].ToLower().Contains("Const_EN_CH_T_Key".ToLower()))
				{
					// Only keys whose value is "1" count as enabled.
					if (parameter1.Length >= 2 && parameter1[1] == "1")
					{
						// The first 12 characters, "Const_EN_CH_", are cut off, and the rest, e.g.
						// "T_Key5", is looked up in TKtoIO; the result overwrites parameter1[0]
						// and is null when the key is unknown.
						this.TKtoIO.TryGetValue(parameter1[0].Substring(12, parameter1[0].Length - 12), out parameter1[0]);
						//按序获取当前的值，然后根据值依次获取对应的枚举值，实现The Touch IO排序的修改
						if (parameter1[0] != null)
						{
							this.HeadTouchIO.Add(parameter1[0]);
						}
					}
				}
				else if (value[0].ToLower().Contains("Const_Touch_Source_CLK".ToLower()))
				{
					//  Const_Touch_Source_CLK
					this.HeadTouchClkIndex = Convert.ToInt16(parameter1[1]) + this.TouchClkShift;
				}
				else if (value[0].ToLower().Contains("Const_Touch_VRef".ToLower()))
				{
					//  Const_Touch_VRef
					this.HeadTouchVrefIndex = Convert.ToInt16(parameter1[1]) + this.TouchVrefShift;
				}
				else if (parameter1[0].ToLower() == ("Const_Touch_Discharge".ToLower()))
				{
					//  Const_Touch_Discharge_number
					this.HeadTouchDischargeIndex = Convert.ToInt16(parameter1[1]) + this.TouchDischargetoShift;
				}
				else if (value[0].ToLower().Contains("Const_Touch_Discharge2".ToLower()))
				{
					// Const_Touch_Discharge2
					this.TB_TouchDischarge2.Text = parameter1[1];
				}
				else if (value[0].ToLower().Contains("Const_TK_Mode".ToLower()))
				{
					//  Const_TK_Mode => 0
					if (parameter1[1] == "0")
					{
						// TK mode 0 checks LDOMode and any other value unchecks it;
						// LDOMode_CheckedChanged, when it runs, sets BypassMode to the opposite.
						this.LDOMode.Checked = true;
					}
					else
					{
						this.LDOMode.Checked = false;
					}
				}
				else if (value[0].ToLower().Contains("Const_T_Key_Smooth_Rank".ToLower()))
				{
					//  Const_T_Key_Smooth_Rank
					this.HeadSmoothRank = Convert.ToInt16(parameter1[1]);
					this.CbB_SmoothRank.Text = this.HeadSmoothRank.ToString();
				}
			}
			this.CbB_TouchIO.Items.AddRange(this.HeadTouchIO.ToArray());
			// A file with at least one enabled touch key counts as loaded, and only then is
			// lab_Path set, which the save button reads and overwrites.
			if (this.HeadTouchIO.Count != 0)
			{
				ItemsAdd();
				InvalidItemsClear();
				this.lab_Path.Text = path;
				if (this.LanguageChinese)
				{
					MessageBox.Show("载入文件\"" + path + "\"成功，\n路径：" + this.HeadFilePath, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					MessageBox.Show("Successfully loaded the file \"" + path + "\".\nPath：" + this.HeadFilePath, "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			else
			{
				// With no enabled touch key the load fails: the path is cleared, head mode is
				// turned off and HeadChipID is reset.
				this.lab_Path.Text = null;
				if (this.LanguageChinese)
				{
					MessageBox.Show("载入文件\"" + path + "\"失败，无有效信息。\n路径：" + this.HeadFilePath, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else
				{
					MessageBox.Show("Failed to load the file \"" + path + "\"no valid information.\nPath：" + this.HeadFilePath, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				this.HeadMode.Checked = false;
				HeadChipID = 0;
			}
		}

		/// <summary>
		/// 选择打开的HEAD文件
		/// </summary>
		private void BT_LoadHead_Click(object sender, EventArgs e)
		{
			//  打开Head档
			OpenFileDialog openFileDialog = new OpenFileDialog();
			if (this.LanguageChinese)
			{
				openFileDialog.Title = "请选择Head档案文件";
				openFileDialog.Filter = "Head文件 | *.h";
			}
			else
			{
				openFileDialog.Title = "Please select the Head archive file.";
				openFileDialog.Filter = "Head file | *.h";
			}
			// Cancelling the dialog turns head mode off without touching the current path.
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				// The chosen path is kept in HeadFilePath, which the load messages show.
				this.HeadFilePath = openFileDialog.FileName;
				ReadHeadFile(this.HeadFilePath);
			}
			else
			{
				this.HeadMode.Checked = false;
			}
		}

		/// <summary>
		/// Returns true only when the whole text was written; any exception gives false.
		/// </summary>
		private bool WriteFile(string strPath, string strValue) //写文本入TXT文件
		{
			FileStream Fp = null;
			try
			{
				// FileMode.Create creates the file or truncates an existing one, so the old
				// content is replaced.
				Fp = new FileStream(strPath, FileMode.Create, FileAccess.Write);//创建文件流
				// Encoding.UTF8 writes a byte-order mark first, whatever encoding the file was
				// read with.
				StreamWriter Sw = new StreamWriter(Fp, Encoding.UTF8);//创建写入流
				Sw.Write(strValue);
				Sw.Flush();
				Sw.Close();
				return true;
			}
			catch (Exception)
			{
				return false;
			}
			finally
			{
				// Closing the stream again after the writer has closed it has no further effect;
				// on failure it releases the file handle.
				if (Fp != null)
				{
					Fp.Close();
				}
			}
		}
	}

}
