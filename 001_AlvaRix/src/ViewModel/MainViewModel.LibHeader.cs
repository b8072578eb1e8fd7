/*
 * Builds a configuration header for a touch-key library from the view model's current settings and
 * writes it to a file encoded as GB2312. Create_lib_h_file appends everything to one StringBuilder
 * in a fixed section order: the banner, the chip and package block, channel enables, wake-up
 * settings, sensitivities, the slider, per-key environment fixing, chip-specific touch hardware,
 * noise and anti-jam options, the UART host block, debug switches and a function reference. Input
 * comes from TouchPinItemList, SetChip, SetPack and ArgumentList. Most selections are written as
 * their index in a companion option list, and some chips shift that index. The file is opened
 * before any text is built, and the bytes are written only at the end.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using AlvaRix.Common;
using AlvaRix.Model;

namespace AlvaRix.ViewModel
{
    public partial class MainViewModel : NotifyBase
    {
        /// <summary>
        /// Produces the whole header in one pass. Each section is either appended or skipped
        /// according to a flag, a count or the chip name, and most emitted lines take the form
        /// "name =&gt; value" followed by an inline note. Nothing is returned: the only result is
        /// the file's content. If a lookup or substring throws partway through, the file has
        /// already been created or truncated and stays empty, because the builder is written only
        /// at the very end.
        /// </summary>
        private void Create_lib_h_file(string file)
        {
            // Collects the wake-up lines from touch pins and slider ranks so they can be sorted by
            // channel number before any of them are appended. It is filled only inside the
            // non-GeneralModel branch.
            List<string> TKTemp = new List<string>();

            // The single buffer that receives every section in output order. Its position in the
            // text is decided purely by the order of the Append calls below.
            StringBuilder temp = new StringBuilder();
            // Receives the GB2312 bytes of the finished text just before the write.
            byte[] r_temp;

            // FileMode.Create creates the file or truncates an existing one. The using block
            // disposes the stream, which flushes the final Write when the method leaves the block.
            using (FileStream stream = new FileStream(file, FileMode.Create))
            {
                /****头部说明****/
                temp.Append(@"//-----------------------------------");
                // Every line ends with an explicit "\r\n", so the output uses CRLF line breaks
                // whatever platform runs the tool.
                temp.Append("\r\n");
                temp.Append(@"/*");
                temp.Append("\r\n");
                temp.Append("\t\t" + "*相关更新记录请运行程序后在log窗口查看");
                temp.Append("\r\n");
                temp.Append("\t\t" + "*若有使用此库相关问题，可咨询相关代理商工程人员");
                temp.Append("\r\n");
                temp.Append("\t\t" + "*或加QQ群:123456789询问");
                temp.Append("\r\n");
                temp.Append(@"*/");
                temp.Append("\r\n");

                temp.Append(@"//-----------------------------------");
                temp.Append("\r\n");
                temp.Append(@"//注意:使用此库前请预设以下配置");
                temp.Append("\r\n");
                temp.Append(@"//-----------------------------------");
                temp.Append("\r\n");
                // Lib_H_Top opens the configurable region. Lib_H_Bottom near the end closes it,
                // and only reference comments follow that label.
                temp.Append("Lib_H_Top:");
                temp.Append("\r\n");

				/***芯片型号***/
				temp.Append(SetChip + "_Set:");
                temp.Append("\r\n");

                // The package text is framed by two dashed rulers. No line break is appended after
                // GetPackageView, so the closing ruler follows directly after whatever ending the
                // returned text already has.
                temp.Append(@"//-----------------------------------------------");
                temp.Append("\r\n");
                temp.Append(new PackageView().GetPackageView(SetChip, SetPack));
                temp.Append(@"//-----------------------------------------------");
                temp.Append("\r\n");

				/***触摸通道使能设置***/
				if (TouchPinItemList.Count > 0)
				{
					// This block appears only when at least one touch pin exists. Each pin yields
					// one enable constant, fixed at 1.
					temp.Append("\t" + @"//T_Key通道使能设置");
					temp.Append("\r\n");
                    temp.Append(@"Touch_Channel_Selection:");
					temp.Append("\r\n");

					for (int i = 0; i < TouchPinItemList.Count; i++)
					{
						// The channel number is taken as characters 2 and 3 of PinName, trimmed.
						// For example, if those two characters are "7 ", the constant becomes
						// Const_EN_CH_T_Key7. A PinName shorter than four characters makes
						// Substring throw. The full PinName is repeated after the inline "//".
						temp.Append("\t" + "Const_EN_CH_T_Key" + TouchPinItemList[i].PinName.Substring(2, 2).Trim() + "\t=>\t1\t//" + TouchPinItemList[i].PinName);
						temp.Append("\r\n");
					}
					temp.Append(@"//-----------------------------------");
					temp.Append("\r\n");
				}

                // The entire wake-up section, including the IO wake #define, is emitted only when
                // GeneralModel is false. In GeneralModel, TKTemp stays empty and the section is
                // skipped.
                if (!this.ArgumentList.GeneralModel)
                {
                    /***唤醒设置***/
                    temp.Append(@"//-----------------------------------");
                    temp.Append("\r\n");
                    temp.Append(@"/******当主程序用省电模式时,程序会睡眠,需设置以下唤醒通道******/");
					temp.Append("\r\n");

					// The heading and label are written even when no pin or slider rank ends up as
					// a wake channel, in which case the label is followed directly by a ruler.
					temp.Append("\t" + @"//T_Key唤醒通道使能设置");
					temp.Append("\r\n");
                    temp.Append(@"Touch_Wakeup_Channel_Selection:");
					temp.Append("\r\n");

					if (TouchPinItemList.Count > 0)
					{
						for (int i = 0; i < TouchPinItemList.Count; i++)
						{
							// Only pins with Wake set contribute. Their channel numbers are cut
							// from PinName the same way as in the enable block.
							if (TouchPinItemList[i].Wake)
							{
								TKTemp.Add("\t" + "Const_Wakeup_CH_T_Key" + TouchPinItemList[i].PinName.Substring(2, 2).Trim() + "\t=>\t1");
							}
						}

					}

                    // The twelve slider ranks are checked independently. Each one whose wake flag
                    // is set adds a line using characters 2 and 3 of its rank string. Nothing
                    // removes duplicates, so a channel that is both a waking pin and a waking
                    // slider rank appears twice.
                    if (this.ArgumentList.SetSliderWake1)
                    {
                        TKTemp.Add("\t" + "Const_Wakeup_CH_T_Key" + this.ArgumentList.SetSliderRank1.Substring(2, 2).Trim() + "\t=>\t1");
                    }

                    if (this.ArgumentList.SetSliderWake2)
                    {
                        TKTemp.Add("\t" + "Const_Wakeup_CH_T_Key" + this.ArgumentList.SetSliderRank2.Substring(2, 2).Trim() + "\t=>\t1");
                    }

                    if (this.ArgumentList.SetSliderWake3)
                    {
                        TKTemp.Add("\t" + "Const_Wakeup_CH_T_Key" + this.ArgumentList.SetSliderRank3.Substring(2, 2).Trim() + "\t=>\t1");
                    }

                    if (this.ArgumentList.SetSliderWake4)
                    {
                        TKTemp.Add("\t" + "Const_Wakeup_CH_T_Key" + this.ArgumentList.SetSliderRank4.Substring(2, 2).Trim() + "\t=>\t1");
                    }

                    if (this.ArgumentList.SetSliderWake5)
                    {
                        TKTemp.Add("\t" + "Const_Wakeup_CH_T_Key" + this.ArgumentList.SetSliderRank5.Substring(2, 2).Trim() + "\t=>\t1");
                    }

                    if (this.ArgumentList.SetSliderWake6)
                    {
                        TKTemp.Add("\t" + "Const_Wakeup_CH_T_Key" + this.ArgumentList.SetSliderRank6.Substring(2, 2).Trim() + "\t=>\t1");
                    }

                    if (this.ArgumentList.SetSliderWake7)
                    {
                        TKTemp.Add("\t" + "Const_Wakeup_CH_T_Key" + this.ArgumentList.SetSliderRank7.Substring(2, 2).Trim() + "\t=>\t1");
                    }

                    if (this.ArgumentList.SetSliderWake8)
                    {
                        TKTemp.Add("\t" + "Const_Wakeup_CH_T_Key" + this.ArgumentList.SetSliderRank8.Substring(2, 2).Trim() + "\t=>\t1");
                    }

                    if (this.ArgumentList.SetSliderWake9)
                    {
                        TKTemp.Add("\t" + "Const_Wakeup_CH_T_Key" + this.ArgumentList.SetSliderRank9.Substring(2, 2).Trim() + "\t=>\t1");
                    }

                    if (this.ArgumentList.SetSliderWake10)
                    {
                        TKTemp.Add("\t" + "Const_Wakeup_CH_T_Key" + this.ArgumentList.SetSliderRank10.Substring(2, 2).Trim() + "\t=>\t1");
                    }

                    if (this.ArgumentList.SetSliderWake11)
                    {
                        TKTemp.Add("\t" + "Const_Wakeup_CH_T_Key" + this.ArgumentList.SetSliderRank11.Substring(2, 2).Trim() + "\t=>\t1");
                    }

                    if (this.ArgumentList.SetSliderWake12)
                    {
                        TKTemp.Add("\t" + "Const_Wakeup_CH_T_Key" + this.ArgumentList.SetSliderRank12.Substring(2, 2).Trim() + "\t=>\t1");
                    }

                    // Sorting happens only when something was collected. The lines are then
                    // appended in ascending channel order, whatever order the pins and ranks were
                    // visited in.
                    if (TKTemp.Count > 0)
                    {
                        TKTemp.Sort(delegate (String a, String b)
                        {
                            // Index 22 is the first character after "\t" plus the 21-character
                            // "Const_Wakeup_CH_T_Key". For "\tConst_Wakeup_CH_T_Key5\t=>\t1",
                            // Substring(22, 2) is "5\t", which trims to 5. For key 12 it yields
                            // "12". The comparison is numeric, so 12 sorts after 5 rather than
                            // before it. A non-numeric channel would make Convert.ToInt32 throw.
                            return Convert.ToInt32(a.Substring(22, 2).Trim()).CompareTo(Convert.ToInt32(b.Substring(22, 2).Trim()));
                        });

                        foreach (string item in TKTemp)
                        {
                            temp.Append(item + "\r\n");
                        }
                    }

                    temp.Append(@"//-----------------------------------");
                    temp.Append("\r\n");

                    // SetInterval is written as stored. The 50–500 range and the default of 100
                    // appear only as note lines and are not checked here.
                    temp.Append("\tConst_Wakeup_Timing\t=>\t" + this.ArgumentList.SetInterval + "\t\t\t" + @"//睡眠时T_Key扫描间隔,单位ms(注:此时间用ILRC定时,存在一定温差和压差)");
                    temp.Append("\r\n");
                    temp.Append("\t\t\t\t\t\t\t\t\t\t//取值选项: 50-500");
                    temp.Append("\r\n");
                    temp.Append("\t\t\t\t\t\t\t\t\t\t//默认取值: 100");
                    temp.Append("\r\n");

                    // temp_num counts the checked IO pins, so that the first one is written
                    // without a separator. Reduction accumulates the condition text.
                    int temp_num = 0;

                    string Reduction = "";

                    // Only entries with IsChecked contribute. Entries are visited in the list's
                    // order, which becomes the order of the OR terms.
                    foreach (IoWakePin io in this.ArgumentList.IoWakeLists)
                    {
                        if (io.IsChecked)
                        {
                            if (temp_num == 0)
                            {
                                // WakeType "VIL" produces a test for 0. Any other WakeType value
                                // produces a test for 1.
                                if (io.WakeType == "VIL")
                                {
                                    // Insert(2, ".") places a dot after the first two characters.
                                    // A WakePin of "PA3" becomes "PA.3", giving "PA.3==0" for a
                                    // VIL pin.
                                    Reduction = Reduction + io.WakePin.Insert(2, ".") + "==0";
                                }
                                else
                                {
                                    Reduction = Reduction + io.WakePin.Insert(2, ".") + "==1";
                                }
                            }
                            else
                            {
                                if (io.WakeType == "VIL")
                                {
                                    // Every later term is prefixed with " || ". Two checked pins
                                    // "PA3" (high) and "PA5" (VIL) yield "PA.3==1 || PA.5==0".
                                    Reduction = Reduction + " || " + io.WakePin.Insert(2, ".") + "==0";
                                }
                                else
                                {
                                    Reduction = Reduction + " || " + io.WakePin.Insert(2, ".") + "==1";
                                }
                            }

                            temp_num += 1;
                        }
                    }

                    // The #define is written only when at least one pin was checked. With no
                    // checked pins, no IO wake line appears at all.
                    if (temp_num > 0 && Reduction != "")
                    {
                        // The accumulated condition is wrapped in parentheses so the macro expands
                        // as a single expression.
                        temp.Append("\t#define\tIO_Wakeup_set\t(" + Reduction + ")" + "\t\t//IO唤醒条件设置，如" + "(PA.3==1 || PA.5==0)");
                        temp.Append("\r\n");

                        temp.Append("\t\t\t\t\t\t\t\t\t//PADIER或PBDIER对应位设为1");
                        temp.Append("\r\n");
                    }
                }

				/***触摸灵敏度设置***/
				if (TouchPinItemList.Count > 0)
				{
					// Sensitivity lines are written only when touch pins exist, one per pin in
					// list order, each carrying the pin's Sen value as stored.
					temp.Append("\t" + @"//T_Key灵敏度sensitivity设置");
					temp.Append("\r\n");
                    temp.Append(@"Touch_Sensitivity_Set:");
					temp.Append("\r\n");

					for (int i = 0; i < TouchPinItemList.Count; i++)
					{
						// Only the first pin's line carries the range note. That note is the only
						// place where the chip-dependent default appears.
						if (i == 0)
						{
							string Sen_display = "";

							// The four chip names listed here show a default of 150. Every other
							// chip shows 180. This affects only the note text, never the value
							// written.
							if (SetChip ==  "PGC464" || SetChip ==  "PFC460" || SetChip ==  "MGU100" || SetChip ==  "PMS161")
							{
								Sen_display = "150";
							}
							else
							{
								Sen_display = "180";
							}

							temp.Append("\t" + "Const_SEN_T_Key" + TouchPinItemList[i].PinName.Substring(2, 2).Trim() + "\t\t=>\t" + TouchPinItemList[i].Sen + "\t" + "//触摸灵敏度设定,数值越大,灵敏度越高;取值选项: 0-210 default: " + Sen_display);
						}
						else
						{
							// The lines after the first carry just the value, without the note.
							temp.Append("\t" + "Const_SEN_T_Key" + TouchPinItemList[i].PinName.Substring(2, 2).Trim() + "\t\t=>\t" + TouchPinItemList[i].Sen);
						}
						temp.Append("\r\n");
					}
					temp.Append(@"//-----------------------------------");
					temp.Append("\r\n");
				}

				/***滑条相关设置***/
				if (this.ArgumentList.SetSlider)
				{
					// The slider block is driven by SetSlider. Const_En_Slider_A is always 1
					// whenever the block is present.
					temp.Append(@"//------------------------------------");
					temp.Append("\r\n");
					temp.Append("\t" + @"//滑条设置部分");
					temp.Append("\r\n");
                    temp.Append(@"Touch_Slider_Set:");
                    temp.Append("\r\n");

					temp.Append("\tConst_En_Slider_A\t=>\t1" + "\t//6Key方块滑条使能");
					temp.Append("\r\n");

					// Direction_switch is written only when SetSliderType is false. When
					// SetSliderType is true, the line is absent rather than set to 0.
					if (!this.ArgumentList.SetSliderType)
					{
						temp.Append("\tDirection_switch\t=>\t1" + "\t//滑条方向判断开关,可用作方向滑条");
						temp.Append("\r\n");
					}

					if (this.ArgumentList.EnableSliderRank1)
					{
						{
							// Remove(Length - 6, 6) drops the last six characters of the rank
							// string, and the rest is quoted. A 10-character rank string keeps its
							// first 4 characters. A string shorter than six characters makes
							// Remove throw. The wake block reads characters 2 and 3 of the same
							// string, so both parts of its layout are relied on.
							temp.Append("\tSlider_T_Key1\t=>\t'" + this.ArgumentList.SetSliderRank1.Remove(this.ArgumentList.SetSliderRank1.Length - 6, 6) + "'" + ";");
							temp.Append("\r\n");
						}
					}

					if (this.ArgumentList.EnableSliderRank2)
					{
						{
							// Each rank has its own enable flag. Disabled ranks leave gaps, so
							// Slider_T_Key numbering can skip, for example from 1 to 3.
							temp.Append("\tSlider_T_Key2\t=>\t'" + this.ArgumentList.SetSliderRank2.Remove(this.ArgumentList.SetSliderRank2.Length - 6, 6) + "'" + ";");
							temp.Append("\r\n");
						}
					}

					if (this.ArgumentList.EnableSliderRank3)
					{
						{
							temp.Append("\tSlider_T_Key3\t=>\t'" + this.ArgumentList.SetSliderRank3.Remove(this.ArgumentList.SetSliderRank3.Length - 6, 6) + "'" + ";");
							temp.Append("\r\n");
						}
					}

					if (this.ArgumentList.EnableSliderRank4)
					{
						{
							temp.Append("\tSlider_T_Key4\t=>\t'" + this.ArgumentList.SetSliderRank4.Remove(this.ArgumentList.SetSliderRank4.Length - 6, 6) + "'" + ";");
							temp.Append("\r\n");
						}
					}

					if (this.ArgumentList.EnableSliderRank5)
					{
						{
							temp.Append("\tSlider_T_Key5\t=>\t'" + this.ArgumentList.SetSliderRank5.Remove(this.ArgumentList.SetSliderRank5.Length - 6, 6) + "'" + ";");
							temp.Append("\r\n");
						}
					}

					if (this.ArgumentList.EnableSliderRank6)
					{
						{
							temp.Append("\tSlider_T_Key6\t=>\t'" + this.ArgumentList.SetSliderRank6.Remove(this.ArgumentList.SetSliderRank6.Length - 6, 6) + "'" + ";");
							temp.Append("\r\n");
						}
					}

					if (this.ArgumentList.EnableSliderRank7)
					{
						{
							temp.Append("\tSlider_T_Key7\t=>\t'" + this.ArgumentList.SetSliderRank7.Remove(this.ArgumentList.SetSliderRank7.Length - 6, 6) + "'" + ";");
							temp.Append("\r\n");
						}
					}

					if (this.ArgumentList.EnableSliderRank8)
					{
						{
							temp.Append("\tSlider_T_Key8\t=>\t'" + this.ArgumentList.SetSliderRank8.Remove(this.ArgumentList.SetSliderRank8.Length - 6, 6) + "'" + ";");
							temp.Append("\r\n");
						}
					}

					if (this.ArgumentList.EnableSliderRank9)
					{
						{
							temp.Append("\tSlider_T_Key9\t=>\t'" + this.ArgumentList.SetSliderRank9.Remove(this.ArgumentList.SetSliderRank9.Length - 6, 6) + "'" + ";");
							temp.Append("\r\n");
						}
					}

					if (this.ArgumentList.EnableSliderRank10)
					{
						{
							temp.Append("\tSlider_T_Key10\t=>\t'" + this.ArgumentList.SetSliderRank10.Remove(this.ArgumentList.SetSliderRank10.Length - 6, 6) + "'" + ";");
							temp.Append("\r\n");
						}
					}

					if (this.ArgumentList.EnableSliderRank11)
					{
						{
							temp.Append("\tSlider_T_Key11\t=>\t'" + this.ArgumentList.SetSliderRank11.Remove(this.ArgumentList.SetSliderRank11.Length - 6, 6) + "'" + ";");
							temp.Append("\r\n");
						}
					}

					if (this.ArgumentList.EnableSliderRank12)
					{
						{
							temp.Append("\tSlider_T_Key12\t=>\t'" + this.ArgumentList.SetSliderRank12.Remove(this.ArgumentList.SetSliderRank12.Length - 6, 6) + "'"  + ";");
							temp.Append("\r\n");
						}
					}

					// SetSliderSen is written as stored. The 0–210 range in the note is not
					// enforced.
					temp.Append("\tConst_SEN_Slider_A" + @"=>" + "\t" + this.ArgumentList.SetSliderSen + "    " + @"//滑条灵敏度设置，Max=210,Min=0,该应灵敏度设定,数值越大,灵敏度越高");
					temp.Append("\r\n");
					temp.Append("\t\t\t\t\t\t\t\t////0:最不灵敏 210:最灵敏 default:180");
					temp.Append("\r\n");
					temp.Append(@"//------------------------------------");
					temp.Append("\r\n");
				}

				// Per-key environment fixing is skipped for one chip name when its trigger model
				// is at index 1 in TriggerModelList. The same condition at the Const_Env_Fix
				// branch below switches that combination to a different fix-count setting.
				if (!(this.SetChip == "PMS161" && this.ArgumentList.TriggerModelList.IndexOf(this.ArgumentList.SetTriggerModel) == 1))
				{
					/***环境修正开关***/
					if (TouchPinItemList.Count > 0)
					{
						temp.Append("\t" + "//触摸按键触发后，是否继续修正环境值//0: 继续修正;\t1: 关闭");
						temp.Append("\r\n");

						for (int i = 0; i < TouchPinItemList.Count; i++)
						{
							// Modify set to true writes 0, meaning correction continues after a
							// press. Modify set to false writes 1. The value is inverted relative
							// to the flag.
							if (TouchPinItemList[i].Modify)
							{
								temp.Append("\t" + "Const_Press_Fix_T_Key" + TouchPinItemList[i].PinName.Substring(2, 2).Trim() + "\t=>\t0");
								temp.Append("\r\n");
							}
							else
							{
								temp.Append("\t" + "Const_Press_Fix_T_Key" + TouchPinItemList[i].PinName.Substring(2, 2).Trim() + "\t=>\t1");
								temp.Append("\r\n");
							}
						}
						temp.Append(@"//-------------------------------------");
						temp.Append("\r\n");
					}
				}

				// The hardware block has four chip branches. A chip name that matches none of them
				// gets only this heading line, with no clock, reference or discharge values.
				temp.Append("\t" + @"//实际触摸按键设置");
                temp.Append("\r\n");
                if (this.SetChip == "PMS164" || this.SetChip == "PFC161" || this.SetChip == "YFC1614")
                {
                    // In this branch the clock value is the option index plus 2, so the first
                    // option maps to 2 and skips the two reserved values. For example, index 1
                    // writes 3. If SetSourceClk is not in the list, IndexOf returns -1 and 1 is
                    // written.
                    temp.Append("\tConst_Touch_Source_CLK\t=>\t" + (this.ArgumentList.SourceClkList.IndexOf(this.ArgumentList.SetSourceClk) + 2).ToString() + ";\t" + @"//触摸时钟选择");

                    temp.Append("\r\n");
                    temp.Append("\t\t\t\t\t\t\t\t\t" + @"//0:reserved, 1:reserved, 2:IHRC/4, 3:IHRC/8,");
                    temp.Append("\r\n");
                    temp.Append("\t\t\t\t\t\t\t\t\t" + @"//4:IHRC/16, 5:IHRC/32, 6:IHRC/64, 7:IHRC/128, 8:ILRC");
                    temp.Append("\r\n");
                    temp.Append("\t\t\t\t\t\t\t\t\t" + @"//推荐选值：3");

                    temp.Append("\r\n");

                    // The reference-voltage index is reversed here: 0 writes 3, 1 writes 2, 2
                    // writes 1, and anything else, including -1 for a value not in the list,
                    // writes 0.
                    if (this.ArgumentList.VRefList.IndexOf(this.ArgumentList.SetVRef) == 0)
                    {
                        temp.Append("\tConst_Touch_VRef\t\t=>\t3;\t//0:0.5*VCC, 1:0.4*VCC, 2:0.3*VCC, 3:0.2*VCC");
                    }
                    else if (this.ArgumentList.VRefList.IndexOf(this.ArgumentList.SetVRef) == 1)
                    {
                        temp.Append("\tConst_Touch_VRef\t\t=>\t2;\t//0:0.5*VCC, 1:0.4*VCC, 2:0.3*VCC, 3:0.2*VCC");
                    }
                    else if (this.ArgumentList.VRefList.IndexOf(this.ArgumentList.SetVRef) == 2)
                    {
                        temp.Append("\tConst_Touch_VRef\t\t=>\t1;\t//0:0.5*VCC, 1:0.4*VCC, 2:0.3*VCC, 3:0.2*VCC");
                    }
                    else
                    {
                        temp.Append("\tConst_Touch_VRef\t\t=>\t0;\t//0:0.5*VCC, 1:0.4*VCC, 2:0.3*VCC, 3:0.2*VCC");
                    }

                    // The line break for the VRef line is added once here after the if/else chain,
                    // because none of the four branches appends one.
                    temp.Append("\r\n");
                    temp.Append("\t\t\t\t\t\t\t\t\t" + @"//CS电容参考电压设定 0.2VCC-0.5VCC");
                    temp.Append("\r\n");
                    temp.Append("\t\t\t\t\t\t\t\t\t" + @"//对CS电容大小和触摸灵敏度有影响");
                    temp.Append("\r\n");
                    temp.Append("\t\t\t\t\t\t\t\t\t" + @"//此处提高可降低外部基准电容");
                    temp.Append("\r\n");
                    temp.Append("\t\t\t\t\t\t\t\t\t" + @"//推荐选值:0");
                    temp.Append("\r\n");
                    // The discharge value is the index plus 1, so the first option maps to 1 and
                    // reserved 0 is skipped. A value missing from DisChargeList writes 0.
                    temp.Append("\tConst_Touch_Discharge\t=>\t" + (this.ArgumentList.DisChargeList.IndexOf(this.ArgumentList.SetDisCharge) + 1).ToString() + ";\t" + @"//触摸前CS放电时间选择，时间越长，放电越干净");
                    temp.Append("\r\n");
                    temp.Append("\t\t\t\t\t\t\t\t\t" + @"//0:reserved, 1:CLK_32, 2:CLK_64, 3:CLK_128");
                    temp.Append("\r\n");
                    temp.Append("\t\t\t\t\t\t\t\t\t" + @"//默认选项: 1");
                    temp.Append("\r\n");

                    // SetDisCharge2 is copied verbatim. The 0–1000 us range in the next note is
                    // not validated.
                    temp.Append("\tConst_Touch_Discharge2\t=>\t" + this.ArgumentList.SetDisCharge2 + ";\t" + @"//触摸前CS放电时间扩展选择，当CS过大，放电CLK_128任然不能完全放电/充电时，可以打开此选项，进行CS强制放电/充电");

                    temp.Append("\r\n");
                    temp.Append("\t\t\t\t\t\t\t\t\t" + @"//放电/充电效率高于Const_Touch_Discharge，单位 US , 取值范围 0 - 1000 us");

                    temp.Append("\r\n");

                    temp.Append("\t\t\t\t\t\t\t\t\t" + "//默认选项:\t50");
                    temp.Append("\r\n");
                }
                else if (this.SetChip == "PMS161")
                {
                    // For this single chip, index 0 stays 0 and any index of 1 or more is shifted
                    // by 1. Index 1 writes 2 and index 2 writes 3, so the value 1 is never
                    // produced. A missing value gives -1, which passes the "< 1" test and is
                    // written as -1.
                    if (this.ArgumentList.SourceClkList.IndexOf(this.ArgumentList.SetSourceClk) < 1)
                    {
                        temp.Append("\tConst_Touch_Source_CLK\t=>\t" + this.ArgumentList.SourceClkList.IndexOf(this.ArgumentList.SetSourceClk) + "\t" + @"//Touch计数器的时钟选择,取值0-3");
                    }
                    else
                    {
                        temp.Append("\tConst_Touch_Source_CLK\t=>\t" + (this.ArgumentList.SourceClkList.IndexOf(this.ArgumentList.SetSourceClk) + 1).ToString() + "\t" + @"//Touch计数器的时钟选择,取值0-3");
                    }
                    temp.Append("\r\n");
                    temp.Append("\t\t\t\t\t\t\t\t\t" + @"//取值选项：0:IHRC/16, 1:IHRC/2, 2:IHRC/4, 3:IHRC/8");

                    temp.Append("\r\n");
                    temp.Append("\t\t\t\t\t\t\t\t\t" + @"//推荐选值：3");

                    temp.Append("\r\n");

                    // In this branch and the two that follow, the VRef index is written directly,
                    // unlike the reversed mapping in the first branch.
                    temp.Append("\tConst_Touch_VRef\t\t=>\t" + this.ArgumentList.VRefList.IndexOf(this.ArgumentList.SetVRef) + ";\t" + @"//CS电容参考电压选择，对触摸灵敏度的表现和CS电容大小的选择有影响，理论电压越高越灵敏");
                    temp.Append("\r\n");
                    temp.Append("\t\t\t\t\t\t\t\t\t" + @"//取值选项：0:0.8*Touch Power(简称TP), 1:0.7*TP, 2:0.6*TP, 3:0.5*TP, 4:0.4*TP, 5:0.3*TP, 6:0.2*TP");

                    temp.Append("\r\n");
                    temp.Append("\t\t\t\t\t\t\t\t\t" + @"//推荐选值：0");

                    temp.Append("\r\n");

                    temp.Append("\tConst_Touch_Discharge\t=>\t" + (this.ArgumentList.DisChargeList.IndexOf(this.ArgumentList.SetDisCharge) + 1).ToString() + ";\t" + @"//触摸前CS放电时间选择，时间越长，放电越干净");
                    temp.Append("\r\n");
                    temp.Append("\t\t\t\t\t\t\t\t\t" + @"//0:reserved, 1:CLK_32, 2:CLK_64, 3:CLK_128");
                    temp.Append("\r\n");
                    temp.Append("\t\t\t\t\t\t\t\t\t" + @"//默认选项: 1");
                    temp.Append("\r\n");

                    temp.Append("\tConst_Touch_Discharge2\t=>\t" + this.ArgumentList.SetDisCharge2 + ";\t" + @"//触摸前CS放电时间扩展选择，当CS过大，放电CLK_128任然不能完全放电/充电时，可以打开此选项，进行CS强制放电/充电");

                    temp.Append("\r\n");
                    temp.Append("\t\t\t\t\t\t\t\t\t" + @"//放电/充电效率高于Const_Touch_Discharge，单位 US , 取值范围 0 - 1000 us");

                    temp.Append("\r\n");

                    temp.Append("\t\t\t\t\t\t\t\t\t" + "//默认选项:\t50");
                    temp.Append("\r\n");

                    // Const_TK_Mode is the CsModeList index. The first branch has no such line, so
                    // it appears only for the other three branches.
                    temp.Append("\tConst_TK_Mode  \t\t\t=>  " + this.ArgumentList.CsModeList.IndexOf(this.ArgumentList.SetCsMode) + "\t// 0:LDO 1:VDD    0:CS脚接GND，1： CS脚接VDD");
                    temp.Append("\r\n");
                }
                else if (this.SetChip == "PMS163")
                {
                    // Index 0 writes 0 and any other index writes index + 1, which keeps the
                    // reserved value 1 unused. A missing value gives -1, which fails the "== 0"
                    // test and writes -1 + 1 = 0.
                    if (this.ArgumentList.SourceClkList.IndexOf(this.ArgumentList.SetSourceClk) == 0)
                    {
                        temp.Append("\tConst_Touch_Source_CLK\t=>\t" + this.ArgumentList.SourceClkList.IndexOf(this.ArgumentList.SetSourceClk) + ";\t" + @"//触摸时钟选择");
                    }
                    else
                    {
                        temp.Append("\tConst_Touch_Source_CLK\t=>\t" + (this.ArgumentList.SourceClkList.IndexOf(this.ArgumentList.SetSourceClk) + 1).ToString() + ";\t" + @"//触摸时钟选择");
                    }

                    temp.Append("\r\n");
                    temp.Append("\t\t\t\t\t\t\t\t\t" + @"//取值选项: 0:ILRC, 1:IHRC/2, 2:IHRC/4, 3:IHRC/8, 4:IHRC/16, 5:IHRC/32, 6:IHRC/64, 7:IHRC/128 (1:reserved)");

                    temp.Append("\r\n");
                    temp.Append("\t\t\t\t\t\t\t\t\t" + @"//推荐选值：3");

                    temp.Append("\r\n");

                    temp.Append("\tConst_Touch_VRef\t\t=>\t" + this.ArgumentList.VRefList.IndexOf(this.ArgumentList.SetVRef) + ";\t" + @"//触摸参考电压选择 ， 对触摸灵敏度的表现和CS电容大小的选择有影响，理论参考电压越大，灵敏度越高");
                    temp.Append("\r\n");
                    temp.Append("\t\t\t\t\t\t\t\t\t" + @"//取值选项：0:0.8*Touch Power(简称TP), 1:0.7*TP, 2:0.6*TP, 3:0.5*TP, 4:0.4*TP, 5:0.3*TP, 6:0.2*TP");

                    temp.Append("\r\n");
                    temp.Append("\t\t\t\t\t\t\t\t\t" + @"//默认选项: 0");

                    temp.Append("\r\n");

                    temp.Append("\tConst_Touch_Discharge\t=>\t" + (this.ArgumentList.DisChargeList.IndexOf(this.ArgumentList.SetDisCharge) + 1).ToString() + ";\t" + @"//触摸前CS放电时间选择，时间越长，放电越干净");
                    temp.Append("\r\n");
                    temp.Append("\t\t\t\t\t\t\t\t\t" + @"//0:reserved, 1:CLK_32, 2:CLK_64, 3:CLK_128");
                    temp.Append("\r\n");
                    temp.Append("\t\t\t\t\t\t\t\t\t" + @"//默认选项: 1");
                    temp.Append("\r\n");

                    temp.Append("\tConst_Touch_Discharge2\t=>\t" + this.ArgumentList.SetDisCharge2 + ";\t" + @"//触摸前CS放电时间扩展选择，当CS过大，放电CLK_128任然不能完全放电/充电时，可以打开此选项，进行CS强制放电/充电");

                    temp.Append("\r\n");
                    temp.Append("\t\t\t\t\t\t\t\t\t" + @"//放电/充电效率高于Const_Touch_Discharge，单位 US , 取值范围 0 - 1000 us");

                    temp.Append("\r\n");

                    temp.Append("\t\t\t\t\t\t\t\t\t" + "//默认选项:\t50");
                    temp.Append("\r\n");

                    temp.Append("\tConst_TK_Mode  \t\t\t=>  " + this.ArgumentList.CsModeList.IndexOf(this.ArgumentList.SetCsMode) + "\t" + @"// 0:LDO 1:VDD    0:CS脚接GND，1： CS脚接VDD");
                    temp.Append("\r\n");
                }
                else if (this.SetChip == "PGC464" || this.SetChip == "PFC460" || this.SetChip == "MGU100")
                {
                    // This branch uses the same clock mapping as the previous one. Only the option
                    // notes and the VRef default note differ.
                    if (this.ArgumentList.SourceClkList.IndexOf(this.ArgumentList.SetSourceClk) == 0)
                    {
                        temp.Append("\tConst_Touch_Source_CLK\t=>\t" + this.ArgumentList.SourceClkList.IndexOf(this.ArgumentList.SetSourceClk) + ";\t" + @"//触摸时钟选择");
                    }
                    else
                    {
                        temp.Append("\tConst_Touch_Source_CLK\t=>\t" + (this.ArgumentList.SourceClkList.IndexOf(this.ArgumentList.SetSourceClk) + 1).ToString() + ";\t" + @"//触摸时钟选择");
                    }

                    temp.Append("\r\n");
                    temp.Append("\t\t\t\t\t\t\t\t\t" + @"//取值选项: 0:ILRC, 1:IHRC/2, 2:IHRC/4, 3:IHRC/8, 4:IHRC/16, 5:IHRC/32, 6:IHRC/64, 7:IHRC/128 (1:reserved)");

                    temp.Append("\r\n");
                    temp.Append("\t\t\t\t\t\t\t\t\t" + @"//推荐选值: 3");

                    temp.Append("\r\n");

                    temp.Append("\tConst_Touch_VRef\t\t=>\t" + this.ArgumentList.VRefList.IndexOf(this.ArgumentList.SetVRef) + ";\t" + @"//触摸参考电压选择 ， 对触摸灵敏度的表现和CS电容大小的选择有影响，理论参考电压越大，灵敏度越高");
                    temp.Append("\r\n");
                    temp.Append("\t\t\t\t\t\t\t\t\t" + @"//取值选项: 0:0.8*Touch Power(简称TP), 1:0.7*TP, 2:0.6*TP, 3:0.5*TP, 4:0.4*TP, 5:0.3*TP, 6:0.2*TP");

                    temp.Append("\r\n");
                    temp.Append("\t\t\t\t\t\t\t\t\t" + @"//默认选项: 1");

                    temp.Append("\r\n");

                    temp.Append("\tConst_Touch_Discharge\t=>\t" + (this.ArgumentList.DisChargeList.IndexOf(this.ArgumentList.SetDisCharge) + 1).ToString() + ";\t" + @"//触摸前CS放电时间选择，时间越长，放电越干净");
                    temp.Append("\r\n");
                    temp.Append("\t\t\t\t\t\t\t\t\t" + @"//0:reserved, 1:CLK_32, 2:CLK_64, 3:CLK_128");
                    temp.Append("\r\n");
                    temp.Append("\t\t\t\t\t\t\t\t\t" + @"//默认选项: 1");
                    temp.Append("\r\n");

                    temp.Append("\tConst_Touch_Discharge2\t=>\t" + this.ArgumentList.SetDisCharge2 + ";\t" + @"//触摸前CS放电时间扩展选择，当CS过大，放电CLK_128任然不能完全放电/充电时，可以打开此选项，进行CS强制放电/充电");

                    temp.Append("\r\n");
                    temp.Append("\t\t\t\t\t\t\t\t\t" + @"//放电/充电效率高于Const_Touch_Discharge，单位 US , 取值范围 0 - 1000 us");

                    temp.Append("\r\n");

                    temp.Append("\t\t\t\t\t\t\t\t\t" + "//默认选项:\t50");
                    temp.Append("\r\n");

                    temp.Append("\tConst_TK_Mode  \t\t\t=>  " + this.ArgumentList.CsModeList.IndexOf(this.ArgumentList.SetCsMode) + "\t" + @"//0:LDO 1:VDD    0:CS脚接GND，1： CS脚接VDD");
                    temp.Append("\r\n");
                }

                // Everything from here to the noise section is written for every chip. Option
                // indices come from TriggerModelList, SleepEnvFixList and ScanModeList.
                temp.Append(@"//------Touch环境修正及抗干扰设置-----");
                temp.Append("\r\n");
                temp.Append(@"Touch_Ref_and_Noise_Set:");
                temp.Append("\r\n");

                //触发模式设置
                temp.Append("\tConst_Touch_Trigger_Logic_Selection\t" + @"=>" + "\t" + this.ArgumentList.TriggerModelList.IndexOf(this.ArgumentList.SetTriggerModel) + "\t" + @"//0:正常触摸释放模式，1:边沿触摸释放模式");
                temp.Append("\r\n");

                // This Append embeds its own "\r\n" at the end, so the option notes below start on
                // fresh lines without a separate break call.
                temp.Append("\tSleeping_EnvFix_Mode " + "\t=>  " + this.ArgumentList.SleepEnvFixList.IndexOf(this.ArgumentList.SetSleepEnvFix) + "\t" + @"//休眠状态下对环境值的修正模式 " + "\r\n");
                temp.Append("\t\t\t\t\t\t\t\t\t" + @"//0:只修正开唤醒通道的触摸通道");
                temp.Append("\r\n");
                temp.Append("\t\t\t\t\t\t\t\t\t" + @"//1:唤醒后将未设置唤醒的通道统一强行修正环境值");
                temp.Append("\r\n");
                temp.Append("\t\t\t\t\t\t\t\t\t" + @"//2:休眠时进行环境值的修正,但不具有唤醒的功能");
                temp.Append("\r\n");
                temp.Append("\t\t\t\t\t\t\t\t\t" + @"//默认选项: 1");
                temp.Append("\r\n");

                // Is_TkScan_EarlyEnd is the ScanModeList index. A value that is not in the list
                // writes -1.
                temp.Append("\tIs_TkScan_EarlyEnd" + "      =>  " + this.ArgumentList.ScanModeList.IndexOf(this.ArgumentList.SetScanMode) + "\t" + @"//0:触摸需要所有的通道扫描完才能响应");
                temp.Append("\r\n");
                temp.Append("\t\t\t\t\t\t\t\t\t" + @"//1:单键触摸通道有触摸时会立即响应");
                temp.Append("\r\n");
                temp.Append("\t\t\t\t\t\t\t\t\t" + @"//默认选项: 0");
                temp.Append("\r\n");

                // SetSmoothRank is written as stored. The note maps levels 1–6 to sample counts,
                // but nothing here limits the value.
                temp.Append("\tConst_T_Key_Smooth_Rank" + "\t=>\t" + this.ArgumentList.SetSmoothRank + "\t" + @"//TK采样滤波等级,数值越大滤波越平滑,采样耗时越长");
                temp.Append("\r\n");
                temp.Append("\t\t\t\t\t\t\t\t\t" + @"//取值选项: 1:4次, 2:6次, 3:10次, 4:18次, 5:34次, 6:66次,");
                temp.Append("\r\n");
                temp.Append("\t\t\t\t\t\t\t\t\t" + @"//推荐选值: 3");
                temp.Append("\r\n");

                // SetReleaseMargin is copied as stored. The 0–20 range is documentation only.
                temp.Append("\tT_Key_Release_Margin " + "\t=> \t" + this.ArgumentList.SetReleaseMargin + "\t" + @"//TK释放裕量，当TK触发时，触摸值回调至低于触发阈值一定值(TK释放裕量)才认为是触摸释放");
                temp.Append("\r\n");
                temp.Append("\t\t\t\t\t\t\t\t\t" + @"//专业参数，谨慎调整，若裕量设置过大，可能会导致TK被触发后，无法释放");
                temp.Append("\r\n");
                temp.Append("\t\t\t\t\t\t\t\t\t" + @"//取值范围: 0-20");
                temp.Append("\r\n");
                temp.Append("\t\t\t\t\t\t\t\t\t" + @"//推荐选值: 10");
                temp.Append("\r\n");

                //环境修正选项
                if (this.ArgumentList.SetEnvFix)
                {
                    // With the master switch on, the following lines depend on the same chip and
                    // trigger-model combination tested before the per-key fix block.
                    temp.Append("\tConst_Env_Fix" + "\t\t\t=>\t1" + "\t" + @"//环境值修正总开关");
                    temp.Append("\r\n");
                    temp.Append("\t\t\t\t\t\t\t\t\t" + @"//取值选项: 0:关闭，1:打开");
                    temp.Append("\r\n");
                    temp.Append("\t\t\t\t\t\t\t\t\t" + @"//推荐选值: 1");
                    temp.Append("\r\n");

                    if (this.SetChip == "PMS161" && this.ArgumentList.TriggerModelList.IndexOf(this.ArgumentList.SetTriggerModel) == 1)
                    {
                        // For that combination, the count comes from SetEnvFixCnt, with a 1–255
                        // note, and no Const_Fast_Recover line is written.
                        temp.Append("\tConst_Env_Dw_Fix_Cnt" + "\t=>\t" + this.ArgumentList.SetEnvFixCnt + "\t" + @"//环境值修正难度,值越大修正越慢,值为100代表至少采样100笔才会调整环境值");
                        temp.Append("\r\n");
                        temp.Append("\t\t\t\t\t\t\t\t\t" + @"//取值范围: 1 - 255");
                        temp.Append("\r\n");
                        temp.Append("\t\t\t\t\t\t\t\t\t" + @"//推荐选值: 10");
                        temp.Append("\r\n");
                    }
                    else
                    {
                        // For every other case, Const_Fast_Recover is always written, as 1 or 0,
                        // followed by a down-fix count taken from SetEnvDwFixCnt, which is a
                        // different property from SetEnvFixCnt.
                        if (this.ArgumentList.SetFastRecover)
                        {
                            temp.Append("\tConst_Fast_Recover" + "\t\t=>\t1" + "\t" + @"//触摸按键快速恢复开关(按键释放后快速恢复环境值)");
                        }
                        else
                        {
                            temp.Append("\tConst_Fast_Recover" + "\t\t=>\t0" + "\t" + @"//触摸按键快速恢复开关(按键释放后快速恢复环境值)");
                        }

                        temp.Append("\r\n");
                        temp.Append("\t\t\t\t\t\t\t\t\t" + @"//取值选项: 1:开启 0:关闭");
                        temp.Append("\r\n");
                        temp.Append("\t\t\t\t\t\t\t\t\t" + @"//推荐选值: 1");
                        temp.Append("\r\n");

                        temp.Append("\tConst_Env_Dw_Fix_Cnt" + "\t=>\t" + this.ArgumentList.SetEnvDwFixCnt + "\t" + @"//环境值下调修正难度,值越大修正越慢,值为100代表至少采样100笔偏小资料才开始下调1");
                        temp.Append("\r\n");
                        temp.Append("\t\t\t\t\t\t\t\t\t" + @"//取值范围: 1 - 10000");
                        temp.Append("\r\n");
                        temp.Append("\t\t\t\t\t\t\t\t\t" + @"//推荐选值: 10");
                        temp.Append("\r\n");
                    }
                }
                else
                {
                    // With the master switch off, only Const_Env_Fix => 0 and its notes are
                    // written. No fix count or fast-recover line appears.
                    temp.Append("\tConst_Env_Fix" + "\t\t\t=>\t0" + "\t" + @"//环境值修正总开关");
                    temp.Append("\r\n");
                    temp.Append("\t\t\t\t\t\t\t\t\t" + @"//取值选项: 0:关闭，1:打开");
                    temp.Append("\r\n");
                    temp.Append("\t\t\t\t\t\t\t\t\t" + @"//推荐选值: 1");
                    temp.Append("\r\n");
                }

                // Double_SEN appears only when SetHighSen is true. When it is false, the line is
                // omitted rather than written as 0.
                if (this.ArgumentList.SetHighSen)
                {
                    temp.Append("\tDouble_SEN\t\t\t\t=>\t1" + ";\t" + @"//高灵敏度使能");
                    temp.Append("\r\n");
                }

                // Const_TriggerAgain_Env_Fix, by contrast, is always emitted, as either 1 or 0.
                if (this.ArgumentList.SetTriggerAgain)
                {
                    temp.Append("\tConst_TriggerAgain_Env_Fix =>1" + "\t" + @"//当触摸有效时,再此基础上又有一个有效触摸时,环境值修复使能");
					temp.Append("\r\n");
				}
				else
                {
                    temp.Append("\tConst_TriggerAgain_Env_Fix =>0" + "\t" + @"//当触摸有效时,再此基础上又有一个有效触摸时,环境值修复使能");
					temp.Append("\r\n");
				}
                temp.Append("\t\t\t\t\t\t\t\t\t" + @"//取值选项: 0:关闭，1:打开");
                temp.Append("\r\n");
                temp.Append("\t\t\t\t\t\t\t\t\t" + @"//默认选项: 0");
                temp.Append("\r\n");

                temp.Append(@"//-------------------------------------");
                temp.Append("\r\n");

                /***防噪参考键相关设置***/
                if (this.ArgumentList.SetNoiseStrategy)
                {
                    // When the noise strategy is on, the strategy value written is always 2,
                    // whatever other options are chosen.
                    temp.Append("\t" + @"//防噪声参考按键设置");
                    temp.Append("\r\n");
                    temp.Append("\tConst_Touch_Noise_Strategy" + "\t=>\t2" + "\t" + @"//主要应对电源干扰");
                    temp.Append("\r\n");
                    temp.Append("\t\t\t\t\t\t\t\t\t\t" + "//取值范围: 0-3\t分别对应关闭防噪声策略和开启防噪声策略1-开启防噪声策略3");
                    temp.Append("\r\n");

                    temp.Append("\t\t\t\t\t\t\t\t\t\t" + "//防噪声策略1\t保留");
                    temp.Append("\r\n");
                    temp.Append("\t\t\t\t\t\t\t\t\t\t" + "//防噪声策略2\t针对CS测试的应对策略，需要1至2个参考通道");
                    temp.Append("\r\n");
                    temp.Append("\t\t\t\t\t\t\t\t\t\t" + "//防噪声策略3\t保留");
                    temp.Append("\r\n");

                    // A reference channel is written only if its flag is set and its string is
                    // non-empty. The first four characters are trimmed and quoted, so the string
                    // must have at least four characters or Substring throws.
                    if (this.ArgumentList.NoiseRef1 && !string.IsNullOrEmpty(this.ArgumentList.SetNoiseRef1))
                    {
                        {
                            temp.Append("\tConst_T_Key_Noise_Ref_1" + "\t=>\t'" + this.ArgumentList.SetNoiseRef1.Substring(0, 4).Trim() + "'");
                            temp.Append("\r\n");
                        }
                    }

                    if (this.ArgumentList.NoiseRef2 && !string.IsNullOrEmpty(this.ArgumentList.SetNoiseRef2))
                    {
                        {
                            temp.Append("\tConst_T_Key_Noise_Ref_2" + "\t=>\t'" + this.ArgumentList.SetNoiseRef2.Substring(0, 4).Trim() + "'");
                            temp.Append("\r\n");
                        }
                    }

                    // These notes appear whenever either reference flag is set, even if both
                    // reference strings were empty and no reference line was written.
                    if (this.ArgumentList.NoiseRef1 || this.ArgumentList.NoiseRef2)
                    {
                        temp.Append("\t\t\t\t\t\t\t\t\t    " + @"//干扰较大时，请至少打开1个参考通道,且按顺序开启，开启顺序Const_T_Key_Noise_Ref_1>Const_T_Key_Noise_Ref_2");
                        temp.Append("\r\n");
                        temp.Append("\t\t\t\t\t\t\t\t\t    " + @"//注意:此处设置的参考通道不产生触摸信号，请勿和使用的触摸通道混用");
                        temp.Append("\r\n");
                    }

                    // For the first chip group, the noise reference is written only when
                    // SetNoiseVRef is not empty. It uses the same reversed mapping as
                    // Const_Touch_VRef: index 0 writes 3, and anything other than 0–2 writes 0.
                    if (this.SetChip == "PMS164" || this.SetChip == "PFC161" || this.SetChip == "YFC1614")
                    {
                        if (this.ArgumentList.SetNoiseVRef != "")
                        {
                            if (this.ArgumentList.NoiseVRefList.IndexOf(this.ArgumentList.SetNoiseVRef) == 0)
                            {
                                temp.Append("\tConst_Touch_Noise_VRef" + "\t\t=>\t" + 3 + ";\t" + @"//参考按键准位");
                            }
                            else if (this.ArgumentList.NoiseVRefList.IndexOf(this.ArgumentList.SetNoiseVRef) == 1)
                            {
                                temp.Append("\tConst_Touch_Noise_VRef" + "\t\t=>\t" + 2 + ";\t" + @"//参考按键准位");
                            }
                            else if (this.ArgumentList.NoiseVRefList.IndexOf(this.ArgumentList.SetNoiseVRef) == 2)
                            {
                                temp.Append("\tConst_Touch_Noise_VRef" + "\t\t=>\t" + 1 + ";\t" + @"//参考按键准位");
                            }
                            else
                            {
                                temp.Append("\tConst_Touch_Noise_VRef" + "\t\t=>\t" + 0 + ";\t" + @"//参考按键准位");
                            }
                            // The single line break for the chosen Noise_VRef line is added here,
                            // after the branch chain.
                            temp.Append("\r\n");
                            temp.Append("\t\t\t\t\t\t\t\t\t    " + @"//因参考按键通常为隐藏于IC内部或未使用的TK脚，从而计数值都相对较高，为了防止溢出，所以要降低位准，防止溢出");
                            temp.Append("\r\n");
                            temp.Append("\t\t\t\t\t\t\t\t\t    " + @"//一般比Const_Touch_VRef设置的电压低");
                            temp.Append("\r\n");
                            temp.Append("\t\t\t\t\t\t\t\t\t    " + @"//取值范围: 0:0.5*VCC, 1:0.4*VCC, 2:0.3*VCC, 3:0.2*VCC");
                            temp.Append("\r\n");
                            temp.Append("\t\t\t\t\t\t\t\t\t    " + @"//推荐选值: 1");
                            temp.Append("\r\n");
                        }
                    }
                    else if (this.SetChip == "PMS161")
                    {
                        // For this single chip, the NoiseVRefList index is written directly, with
                        // no empty check. A value not in the list writes -1.
                        temp.Append("\tConst_Touch_Noise_VRef" + "\t\t=>\t" + this.ArgumentList.NoiseVRefList.IndexOf(this.ArgumentList.SetNoiseVRef) + ";\t" + @"//参考按键准位");
                        temp.Append("\r\n");
                        temp.Append("\t\t\t\t\t\t\t\t\t    " + @"//因参考按键通常为隐藏于IC内部或未使用的TK脚，从而计数值都相对较高，为了防止溢出，所以要降低位准，防止溢出");
                        temp.Append("\r\n");
                        temp.Append("\t\t\t\t\t\t\t\t\t    " + @"//一般比Const_Touch_VRef设置的电压低");
                        temp.Append("\r\n");
                        temp.Append("\t\t\t\t\t\t\t\t\t    " + @"//取值选项: 0:1.6V, 1:1.4V, 2:1.2V, 3:1.0V, 4:0.8V, 5:0.6V, 6:0.4V");

                        temp.Append("\r\n");
                        temp.Append("\t\t\t\t\t\t\t\t\t    " + @"//推荐选值: 1");
                        temp.Append("\r\n");
                    }
                    else if (this.SetChip == "PMS163" || this.SetChip == "PGC464" || this.SetChip == "PFC460" || this.SetChip == "MGU100")
                    {
                        // For this group of four chip names, the index is also written directly.
                        // Only the default in the note differs from the previous branch.
                        temp.Append("\tConst_Touch_Noise_VRef" + "\t\t=>\t" + this.ArgumentList.NoiseVRefList.IndexOf(this.ArgumentList.SetNoiseVRef) + ";\t" + @"//触摸参考电压选择 ， 对触摸灵敏度的表现和CS电容大小的选择有影响，理论参考电压越大，灵敏度越高");
                        temp.Append("\r\n");
                        temp.Append("\t\t\t\t\t\t\t\t\t    " + @"//因参考按键通常为隐藏于IC内部或未使用的TK脚，从而计数值都相对较高，为了防止溢出，所以要降低位准，防止溢出");
                        temp.Append("\r\n");
                        temp.Append("\t\t\t\t\t\t\t\t\t    " + @"//一般比Const_Touch_VRef设置的电压低");
                        temp.Append("\r\n");
                        temp.Append("\t\t\t\t\t\t\t\t\t    " + @"//取值选项: 0:1.6V, 1:1.4V, 2:1.2V, 3:1.0V, 4:0.8V, 5:0.6V, 6:0.4V");

                        temp.Append("\r\n");
                        temp.Append("\t\t\t\t\t\t\t\t\t    " + @"//默认选项: 2");
                        temp.Append("\r\n");
                    }

                    // The fix count appears only when SetNoiseFixCn is not the empty string. The
                    // 1–6 range in the note is not checked.
                    if (this.ArgumentList.SetNoiseFixCn != "")
                    {
                        temp.Append("\tConst_T_Key_Noise_Fix_Cn" + "=>\t" + this.ArgumentList.SetNoiseFixCn + "\t    " + @"//通过防噪声按键修正环境值的基数");
                        temp.Append("\r\n");
                        temp.Append("\t\t\t\t\t\t\t\t\t    " + @"//取值范围: 1-6");
                        temp.Append("\r\n");
                        temp.Append("\t\t\t\t\t\t\t\t\t    " + @"//推荐选值: 1");
                        temp.Append("\r\n");
                    }
                }

                // Anti-jam and long-touch options are limited to these four chip names. That set
                // differs from the groups used in the hardware branch, as it leaves out one name
                // from the first group and adds two others.
                if (this.SetChip == "PMS164" || this.SetChip == "PMS161" || this.SetChip == "PFC161" || this.SetChip == "PMS163")
                {
                    if (this.ArgumentList.SetAntiJamEnable)
                    {
                        temp.Append(@"//-------------------------------------");
                        temp.Append("\r\n");
                        temp.Append(@"//抗干扰参数设置");
                        temp.Append("\r\n");
                        // These lines are written without a leading tab, unlike most other value
                        // lines.
                        temp.Append("ANTIJAM_Enable\t\t\t\t=> 1\t\t//抗干扰对策开关  1:使能  0:除能");
                        temp.Append("\r\n");

                        // Anti-jam references follow the same rule as the noise references: the
                        // flag must be set, the string must be non-empty, and the first four
                        // characters are trimmed and quoted.
                        if (this.ArgumentList.AntiJamRef1 && !string.IsNullOrEmpty(this.ArgumentList.SetAntiJamRef1))
                        {
                            {
                                temp.Append("Const_T_Key_Antijam_Ref_1  \t=> '" + this.ArgumentList.SetAntiJamRef1.Substring(0, 4).Trim() + "'");
                                temp.Append("\r\n");
                            }
                        }

                        if (this.ArgumentList.AntiJamRef2 && !string.IsNullOrEmpty(this.ArgumentList.SetAntiJamRef2))
                        {
                            {
                                temp.Append("Const_T_Key_Antijam_Ref_2  \t=> '" + this.ArgumentList.SetAntiJamRef2.Substring(0, 4).Trim() + "'");
                                temp.Append("\r\n");
                            }
                        }

                        // The three anti-jam numbers are copied verbatim. The 0–255 range and the
                        // 1/(2^n) behaviour appear only in the inline notes.
                        temp.Append("CK_Fix_Count     \t\t\t=> " + this.ArgumentList.SetCkFixSpeed + "\t\t//环境修复速度，范围0-255");
                        temp.Append("\r\n");

                        temp.Append("Antijam_Fix_Speed\t\t\t=> " + this.ArgumentList.SetAntiJamFixRatio + "\t\t//环境值修复比例，环境值向实际值以 1/(2^n) 的差值速度接近");
                        temp.Append("\r\n");

                        temp.Append("ANTIJAM_REFERENCE_VALUE \t=> " + this.ArgumentList.SetAntiJamReferenceValue + "\t\t//参考通道的抖动的阈值设定");
                        temp.Append("\r\n");
                        temp.Append("\r\n");

                        // Only pins with AntiJamSence set get a per-channel line. The key suffix
                        // is again characters 2 and 3 of PinName.
                        for (int i = 0; i < TouchPinItemList.Count; i++)
                        {
                            if (TouchPinItemList[i].AntiJamSence)
                            {
                                temp.Append("ANTIJAM_REFERENCE_SNECE" + TouchPinItemList[i].PinName.Substring(2, 2).Trim() + " \t=> " + TouchPinItemList[i].SetAntiJamSence + @"");
                                temp.Append("\r\n");
                            }
                        }
                        temp.Append("\r\n");
                    }

                    // The long-touch release block is independent of anti-jam and is controlled
                    // only by SetExtenLongTouchReleaseEnable.
                    if (this.ArgumentList.SetExtenLongTouchReleaseEnable)
                    {

                        temp.Append(@"//-------------------------------------");
                        temp.Append("\r\n");
                        temp.Append(@"//超长触摸释放对策");
                        temp.Append("\r\n");
                        temp.Append("LongLong_Touch_Release_Enable   => 1\t\t//超长触摸释放使能");
                        temp.Append("\r\n");
                        temp.Append("LongLong_Touch_Fix_Count\t\t=> " + this.ArgumentList.SetExtenLongTouchFixSpeed + "\t\t//异常按键释放检测速率");
                        temp.Append("\r\n");
                        temp.Append("LongLong_Touch_Fix_Sensi\t\t=> " + this.ArgumentList.SetExtenLongTouchFixSensi + "\t\t//异常按键释放检测灵敏度 数值越大越灵敏，过大容易误释放，请斟酌调整，建议[1-4]");
                        temp.Append("\r\n");
                        temp.Append("\r\n");
                    }
                    // The closing ruler is written for these four chips even when both blocks
                    // above are off.
                    temp.Append(@"//-------------------------------------");
                    temp.Append("\r\n");
                }


				// The whole UART host section depends on SetTWatch. When it is present,
				// Const_EN_Uart is always 1.
				if (this.ArgumentList.SetTWatch)
				{
					/******上位机设置部分******/
					temp.Append(@"//-------上位机参数设定---------------");
					temp.Append("\r\n");
                    temp.Append(@"T_Watch_Set:");
                    temp.Append("\r\n");
					temp.Append("\t" + "Const_EN_Uart\t\t=>\t1" + "\t\t" + "//Uart使能, 0:Uart除能\t1:Uart置能");
					temp.Append("\r\n");
					temp.Append("\t\t\t\t\t\t\t\t\t" + @"//需要接上位机时请将Const_EN_Uart置能,不用上位机请除能");
					temp.Append("\r\n");

					temp.Append("\t\t\t\t\t\t\t\t\t" + @"//此处除能后其他上位机参数无效");
					temp.Append("\r\n");

					temp.Append("\t\t\t\t\t\t\t\t\t" + @"//default:0");
					temp.Append("\r\n");

					// Wake-model index 0 or 1 writes Const_Uart_Wakeup_Mode with that index. Index
					// 2 writes the direct-send switch and a GPIO_UART_TX #define instead. Any
					// other index writes neither.
					if (this.ArgumentList.WakeTWatchModelList.IndexOf(this.ArgumentList.SetTWatchWakeModel) == 0)
					{
						temp.Append("\t" + @"Const_Uart_Wakeup_Mode=>0" + "\t\t" + @"//上位机唤醒方式，0:低电平唤醒(>0.5s) 1:上位机T-Watch唤醒");
						temp.Append("\r\n");

						temp.Append("\t\t\t\t\t\t\t\t\t" + @"//default:1");
						temp.Append("\r\n");
					}
					else if (this.ArgumentList.WakeTWatchModelList.IndexOf(this.ArgumentList.SetTWatchWakeModel) == 1)
					{
						temp.Append("\t" + @"Const_Uart_Wakeup_Mode=>1" + "\t\t" + @"//上位机唤醒方式，0:低电平唤醒(>0.5s) 1:上位机T-Watch唤醒");
						temp.Append("\r\n");

						temp.Append("\t\t\t\t\t\t\t\t\t" + @"//default:1");
						temp.Append("\r\n");
					}
					else if (this.ArgumentList.WakeTWatchModelList.IndexOf(this.ArgumentList.SetTWatchWakeModel) == 2)
					{
						temp.Append("\t" + @"Const_Uart_Send_Directly => 1" + "\t" + @"//1:Uart上电直接发送数据");
						temp.Append("\r\n");

						// The pin name gets a dot after its first two characters, so "PA5" becomes
						// "PA.5". This line is the only place in the section where
						// SetWakeTWatchPin is used for a value outside the Interrupt_Uart lookup.
						temp.Append("\t" + @"#define" + "\t" + "GPIO_UART_TX  " + @"" + this.ArgumentList.SetWakeTWatchPin.Insert(2, ".") + "\t\t" + @"//Uart直接发送数据时的IO,注意：需要IO未使用,否则会导致时序错乱");
						temp.Append("\r\n");
					}

					/******上位机波特率******/
					if (!this.ArgumentList.SetMultiPro)
					{
						// Without SetMultiPro the baud rate is fixed at 38400. With it, the
						// PModeList index chooses the rate: 0, 1 and 3 give 38400, 2 and 4 give
						// 19200, 5 gives 9600, and any other index, including -1, gives 19200.
						temp.Append("\t" + "UART_BaudRate\t\t=>\t38400" + "\t" + @"//UART波特率:9600-56000");
						temp.Append("\r\n");
					}
					else
					{
						if (this.ArgumentList.PModeList.IndexOf(this.ArgumentList.SetPMode) == 0)
						{
							temp.Append("\t" + "UART_BaudRate\t\t=>\t38400" + "\t" + @"//UART波特率:9600-56000");
							temp.Append("\r\n");
						}
						else if (this.ArgumentList.PModeList.IndexOf(this.ArgumentList.SetPMode) == 1)
						{
							temp.Append("\t" + "UART_BaudRate\t\t=>\t38400" + "\t" + @"//UART波特率:9600-56000");
							temp.Append("\r\n");
						}
						else if (this.ArgumentList.PModeList.IndexOf(this.ArgumentList.SetPMode) == 2)
						{
							temp.Append("\t" + "UART_BaudRate\t\t=>\t19200" + "\t" + @"//UART波特率:9600-56000");
							temp.Append("\r\n");
						}
						else if (this.ArgumentList.PModeList.IndexOf(this.ArgumentList.SetPMode) == 3)
						{
							temp.Append("\t" + "UART_BaudRate\t\t=>\t38400" + "\t" + @"//UART波特率:9600-56000");
							temp.Append("\r\n");
						}
						else if (this.ArgumentList.PModeList.IndexOf(this.ArgumentList.SetPMode) == 4)
						{
							temp.Append("\t" + "UART_BaudRate\t\t=>\t19200" + "\t" + @"//UART波特率:9600-56000");
							temp.Append("\r\n");
						}
						else if (this.ArgumentList.PModeList.IndexOf(this.ArgumentList.SetPMode) == 5)
						{
							temp.Append("\t" + "UART_BaudRate\t\t=>\t9600" + "\t" + @"//UART波特率:9600-56000");
							temp.Append("\r\n");
						}
        				else
						{
							temp.Append("\t" + "UART_BaudRate\t\t=>\t19200" + "\t" + @"//UART波特率:9600-56000");
							temp.Append("\r\n");
						}
					}

					// The default note is written after every baud-rate choice, including the ones
					// that chose 19200 or 9600.
					temp.Append("\t\t\t\t\t\t\t\t\t" + @"//default:38400");
					temp.Append("\r\n");

					// Interrupt_Uart is looked up from the pin name per chip group. A pin not
					// listed in the matching switch writes no value line, but the option notes for
					// that group are still appended.
					if (this.ArgumentList.SetWakeTWatchPin != "")
					{
						if (this.SetChip == "PMS164" || this.SetChip == "PMS161" || this.SetChip == "PFC161" || this.SetChip == "YFC1614")
						{
							switch (this.ArgumentList.SetWakeTWatchPin)
							{
								// For this group of four chip names, PA0 maps to 0, PA5 to 1 and
								// PB0 to 2.
								case "PA0":
									temp.Append("\t" + "Interrupt_Uart\t\t=>\t0" + "\t\t" + @"//UART中断及传输端口选择");
									temp.Append("\r\n");
									break;
								case "PA5":
									temp.Append("\t" + "Interrupt_Uart\t\t=>\t1" + "\t\t" + @"//UART中断及传输端口选择");
									temp.Append("\r\n");
									break;
								case "PB0":
									temp.Append("\t" + "Interrupt_Uart\t\t=>\t2" + "\t\t" + @"//UART中断及传输端口选择");
									temp.Append("\r\n");
									break;
							}

							temp.Append("\t\t\t\t\t\t\t\t\t" + "//0:PA0中断  1:PA5中断\t2:PB0中断\tdefault:0");
							temp.Append("\r\n");

							temp.Append("\t\t\t\t\t\t\t\t\t" + @"//注意:仿真时不支持PA5和PB0中断");
							temp.Append("\r\n");

							temp.Append("\t\t\t\t\t\t\t\t\t" + @"//实际IC烧录建议使用PA5");
							temp.Append("\r\n");
						}
						else if (this.SetChip == "PGC464" || this.SetChip == "PFC460" || this.SetChip == "MGU100")
						{
							// This group has eight pin choices, numbered 0–7 in the order listed
							// in the two note lines after the switch.
							switch (this.ArgumentList.SetWakeTWatchPin)
							{
								case "PA0":
									temp.Append("\t" + "Interrupt_Uart\t\t=>\t0" + "\t\t" + @"//UART中断及传输端口选择");
									temp.Append("\r\n");
									break;
								case "PB5":
									temp.Append("\t" + "Interrupt_Uart\t\t=>\t1" + "\t\t" + @"//UART中断及传输端口选择");
									temp.Append("\r\n");
									break;
								case "PA2":
									temp.Append("\t" + "Interrupt_Uart\t\t=>\t2" + "\t\t" + @"//UART中断及传输端口选择");
									temp.Append("\r\n");
									break;
								case "PA7":
									temp.Append("\t" + "Interrupt_Uart\t\t=>\t3" + "\t\t" + @"//UART中断及传输端口选择");
									temp.Append("\r\n");
									break;
								case "PB0":
									temp.Append("\t" + "Interrupt_Uart\t\t=>\t4" + "\t\t" + @"//UART中断及传输端口选择");
									temp.Append("\r\n");
									break;
								case "PA4":
									temp.Append("\t" + "Interrupt_Uart\t\t=>\t5" + "\t\t" + @"//UART中断及传输端口选择");
									temp.Append("\r\n");
									break;
								case "PA3":
									temp.Append("\t" + "Interrupt_Uart\t\t=>\t6" + "\t\t" + @"//UART中断及传输端口选择");
									temp.Append("\r\n");
									break;
								case "PB6":
									temp.Append("\t" + "Interrupt_Uart\t\t=>\t7" + "\t\t" + @"//UART中断及传输端口选择");
									temp.Append("\r\n");
									break;
							}

							temp.Append("\t\t\t\t\t\t\t\t\t" + @"//0:PA0  1:PB5  2:PA2  3:PA7");
							temp.Append("\r\n");
							temp.Append("\t\t\t\t\t\t\t\t\t" + @"//4:PB0  5:PA4  6:PA3  7:PB6");
							temp.Append("\r\n");
						}
						else if (this.SetChip == "PMS163")
						{
							// This single chip accepts four pins: PA0, PB5, PB0 and PA4, mapped to
							// 0–3.
							switch (this.ArgumentList.SetWakeTWatchPin)
							{
								case "PA0":
									temp.Append("\t" + "Interrupt_Uart\t\t=>\t0" + "\t\t" + @"//UART中断及传输端口选择");
									temp.Append("\r\n");
									break;
								case "PB5":
									temp.Append("\t" + "Interrupt_Uart\t\t=>\t1" + "\t\t" + @"//UART中断及传输端口选择");
									temp.Append("\r\n");
									break;
								case "PB0":
									temp.Append("\t" + "Interrupt_Uart\t\t=>\t2" + "\t\t" + @"//UART中断及传输端口选择");
									temp.Append("\r\n");
									break;
								case "PA4":
									temp.Append("\t" + "Interrupt_Uart\t\t=>\t3" + "\t\t" + @"//UART中断及传输端口选择");
									temp.Append("\r\n");
									break;
							}
							temp.Append("\t\t\t\t\t\t\t\t\t" + @"//0:PA0  1:PB5");
							temp.Append("\r\n");
							temp.Append("\t\t\t\t\t\t\t\t\t" + @"//2:PB0  3:PA4");
							temp.Append("\r\n");
						}
					}
				}

				/******测量数据输出开关标记******/
				temp.Append(@"//--------触摸测试开关--------------");
				temp.Append("\r\n");

				// The debug switches are emitted with a leading "//", so they remain inactive in
				// the generated file until they are uncommented.
				temp.Append("//" + "\tT_Key_Debug\t\t\t=>\t1" + "\t\t" + @"//打开可在Log中看到已打开通道的触摸信号");
				temp.Append("\r\n");

				temp.Append("//" + "\tContinuous_Debugging=>\t1" + "\t\t" + @"//打开可连续输出测量讯号，关闭时仅仅讯号跳变会输出测量讯号到LOG窗口(如触摸)");
				temp.Append("\r\n");

				temp.Append("//" + "\tDisable_Debug_Var\t=>\t1" + "\t\t" + @"//当T_Key_Debug为1时，若提示变量内存分配失败(即RAM不足)可打开Disable_Debug_Var 来释放部分RAM解决该问题 default:0");
				temp.Append("\r\n");

                // Free_ROM is offered, also commented out, only for this one chip name.
                if (this.SetChip == "PMS161")
                {
                    temp.Append("//" + "\tFree_ROM\t=>\t1;" + "\t\t\t\t" + @"//释放触摸库使用的部分ROM");
                    temp.Append("\r\n");
                }

                temp.Append(@"//-------------------------------------------------");
                temp.Append("\r\n");

                // Everything after Lib_H_Bottom is comment text only, describing the library's
                // functions and registers. It carries no settings.
                temp.Append(@"Lib_H_Bottom:");
                temp.Append("\r\n");
                temp.Append(@"//***********************************///");
                temp.Append("\r\n");
                temp.Append("//\t" + @"库内主要函数说明");
                temp.Append("\r\n");
                temp.Append(@"//***********************************//");
                temp.Append("\r\n");
                // The EOSCR usage note is added only for this one chip name.
                if (this.SetChip == "PFC460")
                {
                    temp.Append(@"// __EOSCR Enable,1MHZ;" + "\t\t" + @"//若用户操作EOSCR寄存器");
                    temp.Append("\r\n");
                    temp.Append("\t\t\t\t\t\t\t\t" + @"//请使用该语法, 具体参数参考INC档EOSCR寄存器BIT[7:0] 和位0; ");
                    temp.Append("\r\n");
                    temp.Append("\t\t\t\t\t\t\t\t" + @"//但参数之间的逗号不能省略");
                    temp.Append("\r\n");
                }

                // These reference lines are fixed text. They are the same for every configuration
                // apart from the chip-specific EOSCR note above.
                temp.Append("//T_Key_Channel_Setting\tT_Keyx");
                temp.Append("\t" + @"//手动T_Key端口设定，x表示常数");
                temp.Append("\r\n");
                temp.Append("//Env_Fix\tT_Keyx");
                temp.Append("\t\t\t\t" + @"//强制修复环境值到当前实际值，x表示常数");
                temp.Append("\r\n");

                temp.Append("//void\tTK_Init_Auto(void);");
                temp.Append("\t\t" + @"//根据Const_T_Key_VRef和Const_EN_CH_T_Keyx自动初始化T_Key相关寄存器");
                temp.Append("\r\n");
                temp.Append("\t\t\t\t\t\t\t\t" + @"//如若中途改变通道请使用T_Key_Scan_Reg寄存器,对应Const_EN_CH_T_Keyx应置1");
                temp.Append("\r\n");

                temp.Append("//void\tT_Key_Scan(void);");
                temp.Append("\t\t" + @"//T_Key扫描函数(非阻塞式分步骤轮询)");
                temp.Append("\r\n");

                temp.Append("//void\tT_Key_Data_Ref_Initial(void);");
                temp.Append("\t" + @"//初始化第一笔触摸环境修正值");
                temp.Append("\r\n");

                temp.Append("//void\tGet_T_Key_Signal(void);");
                temp.Append("\t" + @"//根据TK扫描结果判断按键是否成立并给出按键信号 T_Key1_Signal - T_Key12_Signal");
                temp.Append("\r\n");

                temp.Append("//void\tUart_Auto(void);");
                temp.Append("\t\t" + @"//Uart自动初始化");
                temp.Append("\r\n");

                temp.Append("//void\tSleep_Mode(void);");
                temp.Append("\t\t" + @"//睡眠模式,根据Const_Wakeup_CH_T_Keyx和Const_EN_CH_T_Keyx的设定唤醒");
                temp.Append("\r\n");

                temp.Append(@"//T_Key_Scan_Reg");
                temp.Append("\t\t\t\t" + @"//TK扫描寄存器(16位) ");
                temp.Append("\r\n");

                temp.Append(@"//T_Key_Signal");
                temp.Append("\t\t\t\t\t" + @"//按键标志寄存器(16位) ");
                temp.Append("\r\n");
                temp.Append(@"//----------------------------------*/");
                temp.Append("\r\n");

                // The whole text is converted to GB2312 in one call so that the Chinese notes keep
                // their byte form. On .NET Core and later, this encoding is available only after a
                // code-pages encoding provider has been registered. Characters with no GB2312
                // mapping are replaced by the encoder's fallback.
                r_temp = Encoding.GetEncoding("GB2312").GetBytes(temp.ToString());

                // The complete buffer is written in a single call. Disposal at the end of the
                // using block then flushes the bytes and closes the file.
                stream.Write(r_temp, 0, r_temp.Length);
            }
        }
    }
}
