/*
 * Loads a touch-key configuration header (.h) into the form and writes tested settings back into
 * it. BT_LoadHead_Click picks the file, and ReadHeadFile scans its lines once a chip tag matching
 * the connected chip is found, collecting enabled keys into HeadTouchIO and the clock, reference,
 * discharge, mode and smoothing settings into Head* fields and controls. BT_SaveHead_Click needs a
 * header loaded by ReadHeadFile (HeadChipID nonzero) and a passing test. It re-reads the file at
 * lab_Path.Text, writes a timestamped backup through WriteFile, then rewrites or appends one line
 * per setting from the last eight OK_Parameter entries. ContainsName keeps a key such as T_Key1
 * from matching T_Key12.
 */
using ClosedXML.Excel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Smart_Touch_2023_H1
{
    public partial class MainForm : Form
    {
        // Genaral Funcitons--2023/9/22----------------------------------------------------------------------------------------------------------
        private void ReadHeadFile(string path)
        {
            HeadFile = new List<string>(256);
            // The header is read as lines using the GB2312 encoding name; each entry of HeadFile
            // is one source line.
            HeadFile = Read.ReadFileOutList(path, "GB2312");
            // Clearing the combo boxes and HeadTouchIO first means an early return on a chip
            // mismatch leaves them empty rather than holding the previous file's keys.
            CbB_TouchIO.Items.Clear();
            CbB_TouchClk.Items.Clear();
            CbB_TouchVref.Items.Clear();
            CbB_TouchDischarge.Items.Clear();
            HeadTouchIO.Clear();
            // chipname stays null until a tag line naming a known chip is seen; lines before it
            // are ignored, and only later lines are parsed as settings.
            string chipname = null;
            for (int i = 0; i < HeadFile.Count; i++)
            {
                // Tabs and spaces are removed and the line is cut at ':' and ';', so
                // "Const_Touch_VRef\t=>\t2; //note" becomes ["Const_Touch_VRef=>2", "//note"], and
                // only list[0] is examined below.
                List<string> list = HeadFile[i].Replace("\t", "").Replace(" ", "").Split(new char[] { ':', ';' }, StringSplitOptions.RemoveEmptyEntries).ToList<string>();
                if (chipname == null)
                {
                    // A chip tag is recognised by "_set" anywhere in its first token, compared
                    // case-insensitively.
                    if (list.Count > 0 && list[0].ToLower().Contains("_set"))
                    {
                        // Each ChipNamelist entry is tested as a case-insensitive substring; the
                        // continue inside this loop advances only this inner loop, so a later
                        // entry that also occurs in the token replaces chipname.
                        for (int j = 0; j < ChipNamelist.Length; j++)
                        {
                            if (list[0].ToLower().Contains(ChipNamelist[j].ToLower()))
                            {
                                chipname = ChipNamelist[j];
                                // TryGetValue leaves HeadChipID at 0 when the name is not a key of
                                // Chip_ID.
                                Chip_ID.TryGetValue(chipname, out HeadChipID);
                                // A GetChipID of 0 accepts any header; otherwise the header's chip
                                // ID must equal it. On a match the chip's .SET file in the
                                // SmartTouch folder under the application directory is loaded and
                                // HeadMode is checked.
                                if (GetChipID == 0 || GetChipID == HeadChipID)
                                {
                                    ReadSetFile(AppDomain.CurrentDomain.BaseDirectory + "SmartTouch//" + chipname + ".SET");
                                    HeadMode.Checked = true;
                                    continue;
                                }
                                // On a mismatch the method returns at once: no settings are read,
                                // lab_Path keeps its previous text and HeadChipID keeps the value
                                // looked up above.
                                if (LanguageChinese)
                                {
                                    MessageBox.Show("Head文档信息(" + chipname + ")与实际连接的芯片(" + ChipName.Text + ")不一致!!!", "err", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }
                                MessageBox.Show("The Head document information(" + chipname + ") is inconsistent with the actual connected chip(" + ChipName.Text + ")!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                        }
                        continue;
                    }
                    continue;
                }
                // Blank lines split into no tokens and are skipped.
                if (list.Count == 0)
                {
                    continue;
                }
                // Splitting the first token at '=' and '>' exposes the key; a token starting with
                // // is a commented-out setting and is skipped.
                string[] strArray = list[0].Split(new char[] { '=', '>' }, StringSplitOptions.RemoveEmptyEntries);
                if (strArray[0].StartsWith("//", StringComparison.Ordinal))
                {
                    continue;
                }
                // strArray2 also splits at '/', so "Const_EN_CH_T_Key3=>1" gives
                // ["Const_EN_CH_T_Key3", "1"]; the branches below read the value from its second
                // element.
                string[] strArray2 = list[0].Split(new char[] { '=', '>', '/' }, StringSplitOptions.RemoveEmptyEntries);
                if (list[0].ToLower().Contains("Const_EN_CH_T_Key".ToLower()))
                {
                    if ((strArray2.Length >= 2) && (strArray2[1] == "1"))
                    {
                        // Substring(12) drops the 12-character "Const_EN_CH_" prefix, leaving e.g.
                        // "T_Key3", which TKtoIO maps to an IO name; TryGetValue writes null into
                        // strArray2[0] for an unknown key, so that key is not added.
                        this.TKtoIO.TryGetValue(strArray2[0].Substring(12, strArray2[0].Length - 12), out strArray2[0]);
                        if (strArray2[0] != null)
                        {
                            HeadTouchIO.Add(strArray2[0]);
                        }
                    }
                    continue;
                }
                if (list[0].ToLower().Contains("Const_Touch_Source_CLK".ToLower()))
                {
                    // The stored index is the header value plus TouchClkShift; the value must be a
                    // decimal integer for Convert.ToInt16, which throws otherwise.
                    HeadTouchClkIndex = Convert.ToInt16(strArray2[1]) + TouchClkShift;
                    continue;
                }

                if (list[0].ToLower().Contains("Const_Touch_VRef".ToLower()))
                {
                    HeadTouchVrefIndex = Convert.ToInt16(strArray2[1]) + TouchVrefShift;
                    continue;
                }
                // Exact comparison is used here because a Contains test would also catch
                // Const_Touch_Discharge2, which the next branch routes to TB_TouchDischarge2 as
                // raw text.
                if (strArray2[0].ToLower() == "Const_Touch_Discharge".ToLower())
                {
                    HeadTouchDischargeIndex = Convert.ToInt16(strArray2[1]) + TouchDischargetoShift;
                    continue;
                }
                if (list[0].ToLower().Contains("Const_Touch_Discharge2".ToLower()))
                {
                    TB_TouchDischarge2.Text = strArray2[1];
                    continue;
                }
                if (list[0].ToLower().Contains("Const_TK_Mode".ToLower()))
                {
                    // A value of "0" checks LDOMode; any other value unchecks it.
                    if (strArray2[1] == "0")
                    {
                        this.LDOMode.Checked = true;
                        continue;
                    }
                    this.LDOMode.Checked = false;
                    continue;
                }
                if (list[0].ToLower().Contains("Const_T_Key_Smooth_Rank".ToLower()))
                {
                    HeadSmoothRank = Convert.ToInt16(strArray2[1]);
                    CbB_SmoothRank.Text = HeadSmoothRank.ToString();
                    continue;
                }
            }
            // The header's enabled keys become the TouchIO choices; the clock, reference and
            // discharge lists remain cleared at this point.
            this.CbB_TouchIO.Items.AddRange(HeadTouchIO.ToArray());
            // At least one enabled key is needed for the load to count as successful.
            if (HeadTouchIO.Count != 0)
            {
                ItemsAdd();
                InvalidItemsClear();
                lab_Path.Text = path;
                if (LanguageChinese)
                {
                    MessageBox.Show("载入文件\"" + path + "\"成功，\n路径：" + HeadFilePath, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                }
                else
                {
                    MessageBox.Show("Successfully loaded the file \"" + path + "\".\nPath：" + HeadFilePath, "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                }
            }
            else
            {
                // With no enabled key, the path label is cleared, HeadMode is unchecked and
                // HeadChipID is reset to 0, so BT_SaveHead_Click refuses to save.
                lab_Path.Text = null;
                if (LanguageChinese)
                {
                    MessageBox.Show("载入文件\"" + path + "\"失败，无有效信息。\n路径：" + HeadFilePath, "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    MessageBox.Show("Failed to load the file \"" + path + "\"no valid information.\nPath：" + HeadFilePath, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                HeadMode.Checked = false;
                HeadChipID = 0;
            }
        }
        //初始化Head文件--2023/9/14----------------------------------------------------------------------------------------------------------
        //载入Head文档--2023/9/14
        private void BT_LoadHead_Click(object sender, EventArgs e)
        {
            // The dialog offers only *.h files, with the title and filter text in the selected
            // language.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            if (LanguageChinese)
            {
                openFileDialog.Title = "请选择Head档案文件";
                openFileDialog.Filter = "Head文件 | *.h";
            }
            else
            {
                openFileDialog.Title = "Please select the Head archive file.";
                openFileDialog.Filter = "Head file | *.h";
            }
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // HeadFilePath is stored before parsing because ReadHeadFile's messages show it.
                HeadFilePath = openFileDialog.FileName;
                ReadHeadFile(HeadFilePath);
            }
            else
            {
                // Cancelling unchecks HeadMode but leaves any earlier loaded settings and
                // HeadChipID as they were.
                HeadMode.Checked = false;
            }
        }
        //写入Head文件（备份档案使用）--2023/9/22
        private bool WriteFile(string strPath, string strValue)
        {
            FileStream fstream = null;
            try
            {
                // FileMode.Create truncates an existing file; the text is written as UTF-8 even
                // though headers are read as GB2312.
                fstream = new FileStream(strPath, FileMode.Create, FileAccess.Write);
                StreamWriter sw = new StreamWriter(fstream, System.Text.Encoding.UTF8);
                sw.Write(strValue);
                sw.Flush();
                sw.Close();
                return true;
            }
            catch (Exception)
            {
                // Any exception becomes a false result, and the caller chooses whether to report
                // it.
                return false;
            }
            finally
            {
                // Closing the StreamWriter already closes the stream; this Close covers the case
                // where the writer was never created or an exception came before sw.Close.
                if (fstream != null)
                {
                    fstream.Close();
                }
            }
        }
        // True when name occurs in line and is not directly followed by a digit.
        private static bool ContainsName(string line, string name)
        {
            // Matching is case-insensitive. For name "Const_SEN_T_Key1" in "Const_SEN_T_Key12 =>
            // 5;" the hit is followed by '2' and rejected, the search resumes at idx + 1 and finds
            // nothing, so the result is false; "Const_SEN_T_Key1\t=> 5;" gives true.
            string lower = line.ToLower();
            string key = name.ToLower();
            int idx = lower.IndexOf(key);
            while (idx >= 0)
            {
                int end = idx + key.Length;
                // A hit at the very end of the line also counts as a match.
                if (end >= lower.Length || !char.IsDigit(lower[end]))
                {
                    return true;
                }
                idx = lower.IndexOf(key, idx + 1);
            }
            return false;
        }
        //保存head档案--2023/9/14
        private void BT_SaveHead_Click(object sender, EventArgs e)
        {
            // HeadChipID is nonzero only after ReadHeadFile matched a chip tag and found enabled
            // keys.
            if (HeadChipID == 0)
            {
                if (LanguageChinese)
                {
                    MessageBox.Show("请载入Head档测试后再进行保存", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("Please load the Head file for test before saving", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                return;
            }
            // Test_OK_Icnt must be nonzero, showing a passing test, before any settings are
            // written.
            if (Test_OK_Icnt == 0)
            {
                if (LanguageChinese)
                {
                    MessageBox.Show("请测试成功后再进行保存", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    MessageBox.Show("Please save after the test is successful", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                return;
            }
            // The file is re-read from lab_Path.Text, so the backup and the rewrite both start
            // from its current contents on disk.
            HeadFile = Read.ReadFileOutList(lab_Path.Text, "GB2312");
            //备份档案，档名加入时间
            string strRead = null;
            foreach (string item in HeadFile)
            {
                strRead += item;
                strRead += Environment.NewLine;
            }
            // Cutting the last two characters removes ".h"; on day 5 at 14:07, "touch.h" becomes
            // "touch(5_147).h", since hour and minute are joined without padding, and a second
            // save in the same minute overwrites that backup. The WriteFile result is ignored, so
            // the overwrite below goes ahead either way.
            string path = lab_Path.Text.Substring(0, lab_Path.Text.Length - 2) + "(" + DateTime.Now.Day + "_" + DateTime.Now.Hour + DateTime.Now.Minute + ").h";
            WriteFile(path, strRead);

            //覆盖Head文档
            byte flag = 0;
            // The last eight OK_Parameter entries are read by offset from Count - 8: +0 the key's
            // IO name, +1 mode, +2 clock, +3 reference, +4 discharge, +5 discharge 2, +6 smoothing
            // rank, +7 sensitivity. Each bit of flag marks one setting line found and rewritten,
            // in the same order from bit 1 (enable) to bit 128 (smoothing rank), with sensitivity
            // as bit 2.
            for (int i = 0; i < HeadFile.Count; i++)
            {
                // The IO name is turned back into its T_Key name by searching TKtoIO for that
                // value; the "=>" check skips lines without an assignment.
                if (ContainsName(HeadFile[i], "Const_EN_CH_" + TKtoIO.FirstOrDefault(q => q.Value == OK_Parameter[OK_Parameter.Count - 8]).Key) && HeadFile[i].ToLower().Contains("=>".ToLower()))
                {
                    // Splitting at '>' and ';' cuts "Const_EN_CH_T_Key1\t=>\t0;" into
                    // ["Const_EN_CH_T_Key1\t=", "\t0"]; replacing the second part with ">\t1;" and
                    // rejoining gives "Const_EN_CH_T_Key1\t=>\t1;", so the tested key is enabled.
                    string[] strTemp = HeadFile[i].Split(new char[] { '>', ';' }, StringSplitOptions.RemoveEmptyEntries);
                    strTemp[1] = ">\t1;";
                    HeadFile[i] = "";
                    foreach (string item in strTemp) { HeadFile[i] += item; }
                    flag |= 1;
                }
                if (ContainsName(HeadFile[i], "Const_SEN_" + TKtoIO.FirstOrDefault(q => q.Value == OK_Parameter[OK_Parameter.Count - 8]).Key) && HeadFile[i].ToLower().Contains("=>".ToLower()))
                {
                    string[] strTemp = HeadFile[i].Split(new char[] { '>', ';' }, StringSplitOptions.RemoveEmptyEntries);
                    // The sensitivity entry is cut at its first parenthesis, so "30(x)" gives
                    // "30"; the old value is kept after // in the rewritten line.
                    string[] strTemp1 = OK_Parameter[OK_Parameter.Count - 8 + 7].Split(new char[] { '(', ')' }, StringSplitOptions.RemoveEmptyEntries);
                    strTemp[1] = ">\t" + strTemp1[0] + ";//" + strTemp[1];
                    HeadFile[i] = "";
                    foreach (string item in strTemp) { HeadFile[i] += item; }
                    flag |= 2;
                }
                if (HeadFile[i].ToLower().Contains("Const_Touch_Source_CLK".ToLower()) && HeadFile[i].ToLower().Contains("=>".ToLower()))
                {
                    string[] strTemp = HeadFile[i].Split(new char[] { '>', ';' }, StringSplitOptions.RemoveEmptyEntries);
                    // The header stores the clock as an index: j is the position, in
                    // TouchClktoValue enumeration order, of the key equal to the tested clock
                    // text. With a match at position 3, "Const_Touch_Source_CLK\t=>\t1;" becomes
                    // "Const_Touch_Source_CLK\t=>\t3;//\t1".
                    for (int j = 0; j < TouchClktoValue.Count; j++)
                    {
                        if (TouchClktoValue.ElementAt(j).Key == OK_Parameter[OK_Parameter.Count - 8 + 2])
                        {
                            strTemp[1] = ">\t" + j.ToString() + ";//" + strTemp[1];
                            break;
                        }
                    }
                    HeadFile[i] = "";
                    foreach (string item in strTemp) { HeadFile[i] += item; }
                    flag |= 4;
                }
                if (HeadFile[i].ToLower().Contains("Const_Touch_VRef".ToLower()) && HeadFile[i].ToLower().Contains("=>".ToLower()))
                {
                    string[] strTemp = HeadFile[i].Split(new char[] { '>', ';' }, StringSplitOptions.RemoveEmptyEntries);
                    // The reference is stored the same way, as the position of the tested value
                    // among the TouchVreftoValue keys.
                    for (int j = 0; j < TouchVreftoValue.Count; j++)
                    {
                        if (TouchVreftoValue.ElementAt(j).Key == OK_Parameter[OK_Parameter.Count - 8 + 3])
                        {
                            strTemp[1] = ">\t" + j.ToString() + ";//" + strTemp[1];
                            break;
                        }
                    }
                    HeadFile[i] = "";
                    foreach (string item in strTemp) { HeadFile[i] += item; }
                    flag |= 8;
                }
                // A Discharge2 line also contains Const_Touch_Discharge, so both are caught here
                // and told apart inside: Discharge2 gets the raw tested value (bit 32), the other
                // a TouchDischargetoValue index (bit 16).
                if (HeadFile[i].ToLower().Contains("Const_Touch_Discharge".ToLower()) && HeadFile[i].ToLower().Contains("=>".ToLower()))
                {
                    string[] strTemp = HeadFile[i].Split(new char[] { '>', ';' }, StringSplitOptions.RemoveEmptyEntries);
                    if (HeadFile[i].ToLower().Contains("Const_Touch_Discharge2".ToLower()))
                    {
                        strTemp[1] = ">\t" + OK_Parameter[OK_Parameter.Count - 8 + 5] + ";//" + strTemp[1];
                        flag |= 32;
                    }
                    else
                    {
                        for (int j = 0; j < TouchDischargetoValue.Count; j++)
                        {
                            if (TouchDischargetoValue.ElementAt(j).Key == OK_Parameter[OK_Parameter.Count - 8 + 4])
                            {
                                strTemp[1] = ">\t" + j.ToString() + ";//" + strTemp[1];
                                break;
                            }
                        }
                        flag |= 16;
                    }
                    HeadFile[i] = "";
                    foreach (string item in strTemp) { HeadFile[i] += item; }
                }
                if (HeadFile[i].ToLower().Contains("Const_TK_Mode".ToLower()) && HeadFile[i].ToLower().Contains("=>".ToLower()))
                {
                    string[] strTemp = HeadFile[i].Split(new char[] { '>', ';' }, StringSplitOptions.RemoveEmptyEntries);
                    // The mode is written as the raw tested value, with the previous value kept as
                    // a comment.
                    strTemp[1] = ">\t" + OK_Parameter[OK_Parameter.Count - 8 + 1] + ";//" + strTemp[1];
                    flag |= 64;
                    HeadFile[i] = "";
                    foreach (string item in strTemp) { HeadFile[i] += item; }
                }
                if (HeadFile[i].ToLower().Contains("Const_T_Key_Smooth_Rank".ToLower()) && HeadFile[i].ToLower().Contains("=>".ToLower()))
                {
                    string[] strTemp = HeadFile[i].Split(new char[] { '>', ';' }, StringSplitOptions.RemoveEmptyEntries);
                    // The smoothing rank is likewise written raw, with the previous value after
                    // //.
                    strTemp[1] = ">\t" + OK_Parameter[OK_Parameter.Count - 8 + 6] + ";//" + strTemp[1];
                    flag |= 128;
                    HeadFile[i] = "";
                    foreach (string item in strTemp) { HeadFile[i] += item; }
                }
            }
            // Settings whose lines were not found are appended at the end of the file in the same
            // "key\t=>\tvalue;" layout.
            if (flag != 0xFF)
            {
                if ((flag & 0x01) == 0)
                {
                    // The enable line is appended with value 1 for the tested key.
                    HeadFile.Add("Const_EN_CH_" + TKtoIO.FirstOrDefault(q => q.Value == OK_Parameter[OK_Parameter.Count - 8]).Key + "\t=>\t1;");
                }
                if ((flag & 0x02) == 0)
                {
                    string[] strTemp = OK_Parameter[OK_Parameter.Count - 8 + 7].Split(new char[] { '(', ')' }, StringSplitOptions.RemoveEmptyEntries);
                    HeadFile.Add("Const_SEN_" + TKtoIO.FirstOrDefault(q => q.Value == OK_Parameter[OK_Parameter.Count - 8]).Key + "\t=>\t" + strTemp[0] + ";");
                }
                if ((flag & 0x04) == 0)
                {
                    string strTemp = "Const_Touch_Source_CLK\t=>\t";
                    // If no dictionary key matches the tested value, the appended line ends after
                    // "=>\t" with no value.
                    for (int j = 0; j < TouchClktoValue.Count; j++)
                    {
                        if (TouchClktoValue.ElementAt(j).Key == OK_Parameter[OK_Parameter.Count - 8 + 2])
                        {
                            strTemp += j.ToString() + ";//" + OK_Parameter[OK_Parameter.Count - 8 + 2];
                            break;
                        }
                    }
                    HeadFile.Add(strTemp);
                }
                if ((flag & 0x08) == 0)
                {
                    string strTemp = "Const_Touch_VRef\t=>\t";
                    for (int j = 0; j < TouchVreftoValue.Count; j++)
                    {
                        if (TouchVreftoValue.ElementAt(j).Key == OK_Parameter[OK_Parameter.Count - 8 + 3])
                        {
                            strTemp += j.ToString() + ";//" + OK_Parameter[OK_Parameter.Count - 8 + 3];
                            break;
                        }
                    }
                    HeadFile.Add(strTemp);
                }
                if ((flag & 0x10) == 0)
                {
                    string strTemp = "Const_Touch_Discharge\t=>\t";
                    for (int j = 0; j < TouchDischargetoValue.Count; j++)
                    {
                        if (TouchDischargetoValue.ElementAt(j).Key == OK_Parameter[OK_Parameter.Count - 8 + 4])
                        {
                            strTemp += j.ToString() + ";//" + OK_Parameter[OK_Parameter.Count - 8 + 4];
                            break;
                        }
                    }
                    HeadFile.Add(strTemp);
                }
                if ((flag & 0x20) == 0)
                {
                    string strTemp = "Const_Touch_Discharge2\t=>\t";
                    strTemp += OK_Parameter[OK_Parameter.Count - 8 + 5] + ";";
                    HeadFile.Add(strTemp);
                }
                if ((flag & 0x40) == 0)
                {
                    // A mode value of "X" adds no line.
                    if (OK_Parameter[OK_Parameter.Count - 8 + 1] != "X")
                    {
                        string strTemp1 = "Const_TK_Mode\t=>\t";
                        strTemp1 += OK_Parameter[OK_Parameter.Count - 8 + 1] + ";";
                        HeadFile.Add(strTemp1);
                    }
                }
                if ((flag & 0x80) == 0)
                {
                    string strTemp = "Const_T_Key_Smooth_Rank\t=>\t";
                    strTemp += OK_Parameter[OK_Parameter.Count - 8 + 6] + ";";
                    HeadFile.Add(strTemp);
                }
            }
            //保存处理完的
            strRead = null;
            // The lines are joined with Environment.NewLine and written over the original path;
            // the result of that write decides which message is shown.
            foreach (string item in HeadFile)
            {
                strRead += item;
                strRead += Environment.NewLine;
            }
            if (WriteFile(lab_Path.Text, strRead))
            {
                if (LanguageChinese)
                {
                    MessageBox.Show("Head档案保存成功.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("The Head file is saved successfully.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                if (LanguageChinese)
                {
                    MessageBox.Show("Head档案保存失败！！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    MessageBox.Show("Head file saving failed!!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's components container is released only on an explicit Dispose, while
            // the base call runs in both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
