/*
 * Writes the parameters of a passed touch-key test back into the .h file named by lab_Path.Text.
 * The save button handler checks that a head file is loaded (HeadChipID) and that a test has
 * passed (Test_OK_Icnt). It then rereads the file, writes a timestamped copy beside it, and
 * rewrites each "name => value;" line it recognises from the last eight entries of OK_Parameter.
 * Any of the eight settings not found are appended, and the list is written back over the
 * original. Messages come in Chinese or English by LanguageChinese. Dispose releases the form's
 * component container.
 */
namespace Smart_Touch_2023_H1
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;

    public partial class MainForm : Form
    {
        /// <summary>
        /// Turns the last eight OK_Parameter entries into header constants. Offset 0 is an IO value
        /// mapped back to a channel key through TKtoIO. Offsets 2, 3 and 4 are keys looked up in
        /// TouchClktoValue, TouchVreftoValue and TouchDischargetoValue. Offsets 1, 5 and 6 are
        /// written as they stand. Offset 7 is trimmed at its first parenthesis. OK_Parameter must
        /// hold at least eight entries, or the indexing throws.
        /// </summary>
        private void BT_SaveHead_Click(object sender, EventArgs e)
        {
            // A zero HeadChipID means no head file has been loaded, so nothing is read or written.
            if (this.HeadChipID == 0)
            {
                // Each message in this handler has a Chinese and an English form, chosen by
                // LanguageChinese.
                if (this.LanguageChinese == true)
                {
                    MessageBox.Show("请载入Head档测试后再进行保存", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("Please load the Head file for test before saving", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                // Saving also needs at least one passed test, since the values written come from
                // OK_Parameter.
                if (this.Test_OK_Icnt == 0)
                {
                    if (this.LanguageChinese == true)
                    {
                        MessageBox.Show("请测试成功后再进行保存", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        MessageBox.Show("Please save after the test is successful", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    // The list is reread from disk in GB2312, so edits apply to the file's current
                    // content and not to an earlier in-memory copy.
                    this.HeadFile = Read.ReadFileOutList(this.lab_Path.Text, "GB2312");
                    // Str starts as null. Appending a string to null yields that string, so the
                    // loop builds the text without a special first case. If the list is empty, Str
                    // stays null.
                    string Str = null;
                    // Dropping the last two characters assumes the path ends in ".h", which is
                    // added back after the timestamp.
                    string PathTemp = this.lab_Path.Text.Substring(0, this.lab_Path.Text.Length - 2);
                    // Hour and minute are joined without padding. At 9:05 on the 14th, "a.h"
                    // becomes "a(14_95).h". Saves in the same minute reuse the same copy name.
                    PathTemp = PathTemp + "(" + DateTime.Now.Day.ToString() + "_" + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + ").h";
                    foreach (string line in this.HeadFile)
                    {
                        Str += line;
                        Str += Environment.NewLine;
                    }
                    // The unchanged text goes to the copy before any line is edited. The result of
                    // this write is not checked, so a failed copy does not stop the save.
                    this.WriteFile(PathTemp, Str);
                    // Each bit records that one setting was found and rewritten. 0x01 is EN_CH,
                    // 0x02 SEN, 0x04 Source_CLK, 0x08 VRef, 0x10 Discharge, 0x20 Discharge2, 0x40
                    // TK_Mode and 0x80 Smooth_Rank. Unset bits are appended after the loop.
                    byte BtFlag = 0;
                    for (int index = 0; index < this.HeadFile.Count; index++)
                    {
                        // The channel name is the TKtoIO key whose value equals the entry at
                        // offset 0. The trimmed text before "=>" must end with the full name,
                        // ignoring case, and "=>" must be on the line. If no key matches, Key is
                        // null and the pattern shrinks to "const_en_ch_". The loop does not stop
                        // at the first hit, so every matching line is rewritten.
                        if (this.HeadFile[index].Split(new string[] { "=>" }, StringSplitOptions.None)[0].Trim().ToLower().EndsWith(("Const_EN_CH_" + this.TKtoIO.FirstOrDefault((KeyValuePair<string, string> q) => q.Value == OK_Parameter[OK_Parameter.Count - 8]).Key).ToLower()) && this.HeadFile[index].ToLower().Contains("=>".ToLower()))
                        {
                            // Splitting on '>' and ';' with empty pieces dropped turns
                            // "Const_EN_CH_TK3\t=>\t0;//x" into "Const_EN_CH_TK3\t=", "\t0" and
                            // "//x". Index 1 is the old value. Any later pieces are appended as
                            // they are, without the '>' or ';' that split them.
                            string[] temp = this.HeadFile[index].Split(new char[] { '>', ';' }, StringSplitOptions.RemoveEmptyEntries);
                            // The enable flag is set to 1 outright, and the old value is not kept
                            // as a comment.
                            temp[1] = ">\t1;";
                            this.HeadFile[index] = "";
                            foreach (string item in temp)
                            {
                                this.HeadFile[index] += item;
                            }
                            BtFlag |= 0x01;
                        }
                        // The sensitivity line uses the same channel match as the enable line,
                        // with a "Const_SEN_" prefix.
                        if (this.HeadFile[index].Split(new string[] { "=>" }, StringSplitOptions.None)[0].Trim().ToLower().EndsWith(("Const_SEN_" + this.TKtoIO.FirstOrDefault((KeyValuePair<string, string> q) => q.Value == OK_Parameter[OK_Parameter.Count - 8]).Key).ToLower()) && this.HeadFile[index].ToLower().Contains("=>".ToLower()))
                        {
                            string[] temp = this.HeadFile[index].Split(new char[] { '>', ';' }, StringSplitOptions.RemoveEmptyEntries);
                            // Only the text before the first parenthesis of offset 7 is written,
                            // so a value such as "20(x)" gives "20".
                            string[] OT_Para = OK_Parameter[OK_Parameter.Count - 8 + 7].Split(new char[] { '(', ')' }, StringSplitOptions.RemoveEmptyEntries);
                            // The new value goes before the old one, which stays behind "//". With
                            // an old value of "\t15", the line ends "=>\t20;//\t15".
                            temp[1] = ">\t" + OT_Para[0] + ";//" + temp[1];
                            this.HeadFile[index] = "";
                            foreach (string item in temp)
                            {
                                this.HeadFile[index] += item;
                            }
                            BtFlag |= 0x02;
                        }
                        // From here on, the name may appear anywhere on the line rather than only
                        // at the end of the part before "=>".
                        if (this.HeadFile[index].ToLower().Contains("Const_Touch_Source_CLK".ToLower()) && this.HeadFile[index].ToLower().Contains("=>".ToLower()))
                        {
                            string[] temp = this.HeadFile[index].Split(new char[] { '>', ';' }, StringSplitOptions.RemoveEmptyEntries);
                            // The header gets the tested clock key's code, its value in
                            // TouchClktoValue. If no key matches, the old value stays but bit 0x04
                            // is still set.
                            for (int m = 0; m < this.TouchClktoValue.Count; m++)
                            {
                                // Offset 2 is a clock key, compared exactly, and its mapped value
                                // is what goes into the header. ElementAt walks the dictionary's
                                // enumeration order on each step.
                                if (this.TouchClktoValue.ElementAt(m).Key == OK_Parameter[OK_Parameter.Count - 8 + 2])
                                {
                                    temp[1] = ">\t" + this.TouchClktoValue.ElementAt(m).Value + ";//" + temp[1];
                                    break;
                                }
                            }
                            this.HeadFile[index] = "";
                            foreach (string item in temp)
                            {
                                this.HeadFile[index] += item;
                            }
                            BtFlag |= 0x04;
                        }
                        if (this.HeadFile[index].ToLower().Contains("Const_Touch_VRef".ToLower()) && this.HeadFile[index].ToLower().Contains("=>".ToLower()))
                        {
                            string[] temp = this.HeadFile[index].Split(new char[] { '>', ';' }, StringSplitOptions.RemoveEmptyEntries);
                            // VRef works like the clock lookup, using offset 3 and
                            // TouchVreftoValue. If no key matches, the old value stays.
                            for (int m = 0; m < this.TouchVreftoValue.Count; m++)
                            {
                                if (this.TouchVreftoValue.ElementAt(m).Key == OK_Parameter[OK_Parameter.Count - 8 + 3])
                                {
                                    temp[1] = ">\t" + this.TouchVreftoValue.ElementAt(m).Value + ";//" + temp[1];
                                    break;
                                }
                            }
                            this.HeadFile[index] = "";
                            foreach (string item in temp)
                            {
                                this.HeadFile[index] += item;
                            }
                            BtFlag |= 0x08;
                        }
                        // This test also matches "Const_Touch_Discharge2" lines, so the inner
                        // check sends those to their own bit.
                        if (this.HeadFile[index].ToLower().Contains("Const_Touch_Discharge".ToLower()) && this.HeadFile[index].ToLower().Contains("=>".ToLower()))
                        {
                            string[] temp = this.HeadFile[index].Split(new char[] { '>', ';' }, StringSplitOptions.RemoveEmptyEntries);
                            if (this.HeadFile[index].ToLower().Contains("Const_Touch_Discharge2".ToLower()))
                            {
                                // Discharge2 takes offset 5 as it stands, with no table lookup.
                                temp[1] = ">\t" + OK_Parameter[OK_Parameter.Count - 8 + 5] + ";//" + temp[1];
                                BtFlag |= 0x20;
                            }
                            else
                            {
                                // Plain Discharge maps offset 4 through TouchDischargetoValue. Bit
                                // 0x10 is set even when no key matches.
                                for (int m = 0; m < this.TouchDischargetoValue.Count; m++)
                                {
                                    if (this.TouchDischargetoValue.ElementAt(m).Key == OK_Parameter[OK_Parameter.Count - 8 + 4])
                                    {
                                        temp[1] = ">\t" + this.TouchDischargetoValue.ElementAt(m).Value + ";//" + temp[1];
                                        break;
                                    }
                                }
                                BtFlag |= 0x10;
                            }
                            this.HeadFile[index] = "";
                            foreach (string item in temp)
                            {
                                this.HeadFile[index] += item;
                            }
                        }
                        if (this.HeadFile[index].ToLower().Contains("Const_TK_Mode".ToLower()) && this.HeadFile[index].ToLower().Contains("=>".ToLower()))
                        {
                            string[] temp = this.HeadFile[index].Split(new char[] { '>', ';' }, StringSplitOptions.RemoveEmptyEntries);
                            // The mode at offset 1 is written as it stands. No "X" check is made
                            // here, unlike the append below.
                            temp[1] = ">\t" + OK_Parameter[OK_Parameter.Count - 8 + 1] + ";//" + temp[1];
                            BtFlag |= 0x40;
                            this.HeadFile[index] = "";
                            foreach (string item in temp)
                            {
                                this.HeadFile[index] += item;
                            }
                        }
                        if (this.HeadFile[index].ToLower().Contains("Const_T_Key_Smooth_Rank".ToLower()) && this.HeadFile[index].ToLower().Contains("=>".ToLower()))
                        {
                            string[] temp = this.HeadFile[index].Split(new char[] { '>', ';' }, StringSplitOptions.RemoveEmptyEntries);
                            // The smoothing rank at offset 6 is written as it stands, with the old
                            // value kept as a comment.
                            temp[1] = ">\t" + OK_Parameter[OK_Parameter.Count - 8 + 6] + ";//" + temp[1];
                            BtFlag |= 0x80;
                            this.HeadFile[index] = "";
                            foreach (string item in temp)
                            {
                                this.HeadFile[index] += item;
                            }
                        }
                    }
                    // 0xFF means all eight settings were found, so nothing is appended.
                    if (BtFlag != 0xFF)
                    {
                        if ((BtFlag & 0x01) == 0)
                        {
                            // Appended lines use the "name\t=>\tvalue;" form that the matching
                            // above recognises on a later save.
                            this.HeadFile.Add("Const_EN_CH_" + this.TKtoIO.FirstOrDefault((KeyValuePair<string, string> q) => q.Value == OK_Parameter[OK_Parameter.Count - 8]).Key + "\t=>\t1;");
                        }
                        if ((BtFlag & 0x02) == 0)
                        {
                            // Offset 7 is trimmed at its first parenthesis, the same way as in the
                            // rewrite branch.
                            string[] OT_Para = OK_Parameter[OK_Parameter.Count - 8 + 7].Split(new char[] { '(', ')' }, StringSplitOptions.RemoveEmptyEntries);
                            this.HeadFile.Add("Const_SEN_" + this.TKtoIO.FirstOrDefault((KeyValuePair<string, string> q) => q.Value == OK_Parameter[OK_Parameter.Count - 8]).Key + "\t=>\t" + OT_Para[0] + ";");
                        }
                        if ((BtFlag & 0x04) == 0)
                        {
                            string Clk_Str = "Const_Touch_Source_CLK\t=>\t";
                            // An appended clock line carries the key name as its comment, where a
                            // rewritten line keeps the old value instead.
                            for (int m = 0; m < this.TouchClktoValue.Count; m++)
                            {
                                if (this.TouchClktoValue.ElementAt(m).Key == OK_Parameter[OK_Parameter.Count - 8 + 2])
                                {
                                    Clk_Str += (this.TouchClktoValue.ElementAt(m).Value + ";//" + OK_Parameter[OK_Parameter.Count - 8 + 2]);
                                    break;
                                }
                            }
                            this.HeadFile.Add(Clk_Str);
                        }
                        if ((BtFlag & 0x08) == 0)
                        {
                            string Clk_Str = "Const_Touch_VRef\t=>\t";
                            for (int m = 0; m < this.TouchVreftoValue.Count; m++)
                            {
                                if (this.TouchVreftoValue.ElementAt(m).Key == OK_Parameter[OK_Parameter.Count - 8 + 3])
                                {
                                    Clk_Str += (this.TouchVreftoValue.ElementAt(m).Value + ";//" + OK_Parameter[OK_Parameter.Count - 8 + 3]);
                                    break;
                                }
                            }
                            this.HeadFile.Add(Clk_Str);
                        }
                        if ((BtFlag & 0x10) == 0)
                        {
                            string Clk_Str = "Const_Touch_Discharge\t=>\t";
                            for (int m = 0; m < this.TouchDischargetoValue.Count; m++)
                            {
                                if (this.TouchDischargetoValue.ElementAt(m).Key == OK_Parameter[OK_Parameter.Count - 8 + 4])
                                {
                                    Clk_Str += (this.TouchDischargetoValue.ElementAt(m).Value + ";//" + OK_Parameter[OK_Parameter.Count - 8 + 4]);
                                    break;
                                }
                            }
                            this.HeadFile.Add(Clk_Str);
                        }
                        if ((BtFlag & 0x20) == 0)
                        {
                            string Clk_Str = "Const_Touch_Discharge2\t=>\t";
                            Clk_Str += (OK_Parameter[OK_Parameter.Count - 8 + 5] + ";");
                            this.HeadFile.Add(Clk_Str);
                        }
                        if ((BtFlag & 0x40) == 0)
                        {
                            // A mode of "X" adds no Const_TK_Mode line at all.
                            if (OK_Parameter[OK_Parameter.Count - 8 + 1] != "X")
                            {
                                string Clk_Str = "Const_TK_Mode\t=>\t";
                                Clk_Str += (OK_Parameter[OK_Parameter.Count - 8 + 1] + ";");
                                this.HeadFile.Add(Clk_Str);
                            }
                        }
                        if ((BtFlag & 0x80) == 0)
                        {
                            string Clk_Str = "Const_T_Key_Smooth_Rank\t=>\t";
                            Clk_Str += (OK_Parameter[OK_Parameter.Count - 8 + 6] + ";");
                            this.HeadFile.Add(Clk_Str);
                        }
                    }
                    // The edited and extended list is joined again, one line each with a newline,
                    // the same way as for the copy.
                    Str = null;
                    foreach (string line in this.HeadFile)
                    {
                        Str += line;
                        Str += Environment.NewLine;
                    }
                    // The original path is overwritten. Only this write's result decides which
                    // message is shown.
                    if (this.WriteFile(this.lab_Path.Text, Str))
                    {
                        if (this.LanguageChinese == true)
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
                        if (this.LanguageChinese == true)
                        {
                            MessageBox.Show("Head档案保存失败！！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        else
                        {
                            MessageBox.Show("Head file saving failed!!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When disposing is true, the designer's component container is disposed if it exists. The
        /// base Form.Dispose runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
