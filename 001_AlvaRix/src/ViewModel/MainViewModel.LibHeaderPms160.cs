/*
 * Builds a configuration header text for a touch-key library from the view model's current
 * settings and writes it to the given path. Create_lib_h_file_pms160 reads TouchPinItemList,
 * SetChip, SetPack and many ArgumentList options. It appends sections in a fixed order to one
 * StringBuilder between Lib_H_Top and Lib_H_Bottom labels: channel enables, sleep wake-up channels
 * and IO wake condition, sensitivity, slider, press fix, IFC clock and environment correction,
 * re-programming, host UART and debug switches. Most values are either copied from settings or
 * taken from a selection's position in its option list via IndexOf. Flags decide which sections
 * appear, and several appear only when the chip name is PMS160.
 */
using Newtonsoft.Json;
using AlvaRix.Common;
using AlvaRix.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;

namespace AlvaRix.ViewModel
{
    public partial class MainViewModel:NotifyBase
    {
        #region LibrayWork
        /// <summary>
        /// 创建lib.h文件
        /// </summary>
        /// <param name="file"></param>
        private void Create_lib_h_file_pms160(string file)
        {
            // Collects wake-up lines from touch keys and slider ranks so they can be sorted
            // together by key number before being written; it is only filled and used when the
            // wake section is generated.
            List<string> wakeKeyIndex = new List<string>();
            StringBuilder sw = new StringBuilder();
            // FileMode.Create creates the file, or empties an existing one, as soon as it is
            // opened and before any text is built. An exception while building, such as Substring
            // on a short pin name, therefore leaves an empty file behind. Nothing is written until
            // the final encoded block.
            using (FileStream fs = new FileStream(file, FileMode.Create))
            {
                sw.Append("//-----------------------------------\r\n");
                sw.Append("/*\r\n");
                sw.Append("\t\t*相关更新记录请运行程序后在log窗口查看\r\n");
                sw.Append("\t\t*若有使用此库相关问题，可咨询相关代理商工程人员\r\n");
                sw.Append("\t\t*或加QQ群:123456789询问\r\n");
                sw.Append("*/\r\n");
                sw.Append("//-----------------------------------\r\n");
                sw.Append("//注意:使用此库前请预设以下配置\r\n");
                sw.Append("//-----------------------------------\r\n");
                // Lib_H_Top and Lib_H_Bottom bracket all generated settings, and everything
                // appended between them forms the header body.
                sw.Append("Lib_H_Top:\r\n");
                // The chip name is written verbatim as a label, so a SetChip of PMS160 gives
                // PMS160_Set:. The same string later gates the PMS160-only lines by exact,
                // case-sensitive comparison.
                sw.Append(SetChip + "_Set:\r\n");
                sw.Append("//-----------------------------------------------\r\n");
                // Inserts whatever text PackageView returns for the selected chip and package
                // between two separators. No line ending is added here, so that text must end with
                // its own.
                sw.Append((new PackageView()).GetPackageView(SetChip,SetPack));
                sw.Append("//-----------------------------------------------\r\n");

                // Each touch pin gets one enable line. With no touch pins, the whole section is
                // omitted, label included.
                if (TouchPinItemList.Count > 0)
                {
                    sw.Append("\t//T_Key通道使能设置\r\n");
                    sw.Append("Touch_Channel_Selection:\r\n");
                    for (int i = 0; i < TouchPinItemList.Count; i++)
                    {
                        // The key number is the two characters at positions 2 and 3 of PinName,
                        // trimmed, so a name whose third and fourth characters are "7 " yields
                        // Const_EN_CH_T_Key7. Names shorter than four characters make Substring
                        // throw. Every per-key section below repeats this extraction, so all
                        // sections refer to a key by the same number.
                        sw.Append("\t" + "Const_EN_CH_T_Key" + TouchPinItemList[i].PinName.Substring(2, 2).Trim() + "\t=>\t1" + "\r\n");
                    }
                    sw.Append("//-----------------------------------\r\n");
                }

               
                // The wake-up section is written only when GeneralModel is false. In general mode
                // the sleep channels, wake timing, timer and IO wake condition are all left out.
                if (!ArgumentList.GeneralModel)
                {
                    sw.Append("//-----------------------------------\r\n");
                    sw.Append("/******当主程序用省电模式时,程序会睡眠,需设置以下唤醒通道******/\r\n");
                    sw.Append("\t//T_Key唤醒通道使能设置\r\n");
                    sw.Append("Touch_Wakeup_Channel_Selection:\r\n");

                    if (TouchPinItemList.Count > 0)
                    {
                        for (int i = 0; i < TouchPinItemList.Count; i++)
                        {
                            // Only pins flagged Wake contribute a wake line. The lines are
                            // collected rather than appended so they can be merged with slider
                            // wake lines and sorted.
                            if (TouchPinItemList[i].Wake)
                            {
                                wakeKeyIndex.Add("\t" + "Const_Wakeup_CH_T_Key" + TouchPinItemList[i].PinName.Substring(2, 2).Trim() + "\t=>\t1");
                            }
                        }
                    }
                    // Each of the six slider ranks adds a wake line when its wake flag is set,
                    // using the same two-character extraction on the rank string. There is no
                    // duplicate check, so a key that is both a wake touch pin and a wake slider
                    // rank appears twice.
                    if (ArgumentList.SetSliderWake1)
                    {
                        wakeKeyIndex.Add("\t"+"Const_Wakeup_CH_T_Key"+ ArgumentList.SetSliderRank1.Substring(2,2).Trim()+"\t=>\t1");
                    }
                    if (ArgumentList.SetSliderWake2)
                    {
                        wakeKeyIndex.Add("\t" + "Const_Wakeup_CH_T_Key" + ArgumentList.SetSliderRank2.Substring(2, 2).Trim() + "\t=>\t1");
                    }
                    if (ArgumentList.SetSliderWake3)
                    {
                        wakeKeyIndex.Add("\t" + "Const_Wakeup_CH_T_Key" + ArgumentList.SetSliderRank3.Substring(2, 2).Trim() + "\t=>\t1");
                    }
                    if (ArgumentList.SetSliderWake4)
                    {
                        wakeKeyIndex.Add("\t" + "Const_Wakeup_CH_T_Key" + ArgumentList.SetSliderRank4.Substring(2, 2).Trim() + "\t=>\t1");
                    }
                    if (ArgumentList.SetSliderWake5)
                    {
                        wakeKeyIndex.Add("\t" + "Const_Wakeup_CH_T_Key" + ArgumentList.SetSliderRank5.Substring(2, 2).Trim() + "\t=>\t1");
                    }
                    if (ArgumentList.SetSliderWake6)
                    {
                        wakeKeyIndex.Add("\t" + "Const_Wakeup_CH_T_Key" + ArgumentList.SetSliderRank6.Substring(2, 2).Trim() + "\t=>\t1");
                    }
                    if (wakeKeyIndex.Count > 0)
                    {
                        // Sorts numerically by key number. Every collected line starts with a tab
                        // plus the 21-character Const_Wakeup_CH_T_Key, so characters 22 and 23
                        // hold the number, possibly followed by a tab that Trim removes. For
                        // example "\tConst_Wakeup_CH_T_Key5\t=>\t1" yields "5\t", trimmed to 5, so
                        // key 5 sorts before key 12 where a string sort would not. A non-numeric
                        // key makes Convert.ToInt32 throw.
                        wakeKeyIndex.Sort(new Comparison<string>((a, b) => Convert.ToInt32(a.Substring(22,2).Trim()).CompareTo(Convert.ToInt32(b.Substring(22,2).Trim()))));
                        foreach (var item in wakeKeyIndex)
                        {
                            sw.Append(item + "\r\n");
                        }
                    }
                    

                    sw.Append("//-----------------------------------\r\n");

                    // The interval is written as stored, with no check against the 50-500 range
                    // stated in the generated comment.
                    sw.Append("\t" + "Const_Wakeup_Timing" + "\t=>\t" + ArgumentList.SetInterval + "\t\t\t//睡眠时T_Key扫描间隔,单位ms(注:此时间用ILRC定时,存在一定温差和压差)\r\n");
                    sw.Append("\t\t\t\t\t\t\t\t\t\t//取值选项: 50-500\r\n");
                    sw.Append("\t\t\t\t\t\t\t\t\t\t//默认取值: 100\r\n");
                    if (SetChip == "PMS160")
                    {
                        // The timer option is the selection's position in WakeUpTimerList, which
                        // the emitted comment lists as 0, 1 or 2. A selection not found in the
                        // list gives -1. This line is written only for PMS160.
                        sw.Append("\tConst_Wakeup_Timer\t=>\t" + ArgumentList.WakeUpTimerList.IndexOf(ArgumentList.WakeUpTimer).ToString() + "\t\t\t//睡眠时，扫描定时器选择 0:TM2 1:TM3 2:T16\r\n");
                    }
                    // WakeIoIndex counts checked IO pins, so the first term is written without a
                    // leading " || " and every later term with it.
                    int WakeIoIndex = 0;
                    string IoSaveString = "";
                    foreach (IoWakePin item in ArgumentList.IoWakeLists)
                    {
                        if (item.IsChecked)
                        {
                            if (WakeIoIndex == 0)
                            {
                                if (item.WakeType == "VIL")
                                {
                                    // Insert(2, ".") places a dot after the first two characters,
                                    // turning PA3 into PA.3. VIL pins test for 0 and any other
                                    // wake type tests for 1. With PA3 (VIH) and PA5 (VIL) checked,
                                    // the result is PA.3==1 || PA.5==0.
                                    IoSaveString += item.WakePin.Insert(2, ".") + "==0";
                                }
                                else
                                {
                                    IoSaveString += item.WakePin.Insert(2, ".") + "==1";
                                }
                            }
                            else
                            {
                                if (item.WakeType == "VIL")
                                {
                                    IoSaveString += " || " + item.WakePin.Insert(2, ".") + "==0";
                                }
                                else
                                {
                                    IoSaveString += " || " + item.WakePin.Insert(2, ".") + "==1";
                                }
                            }
                            WakeIoIndex++;
                        }
                    }

                    // The IO_Wakeup_set macro is emitted only when at least one IO pin is checked;
                    // otherwise no IO wake condition appears at all.
                    if (WakeIoIndex > 0 && IoSaveString != "")
                    {
                        sw.Append("\t" + "#define" + "\tIO_Wakeup_set\t(" + IoSaveString + ")" + "\t\t//IO唤醒条件设置，如(PA.3==1 || PA.5==0)\r\n");
                        sw.Append("\t\t\t\t\t\t\t\t\t//PADIER或PBDIER对应位设为1\r\n");
                    }
                }

                // Per-key sensitivity lines are written only when touch pins exist. Slider
                // sensitivity is handled separately further down.
                if (TouchPinItemList.Count > 0)
                {
                    sw.Append("\t//T_Key灵敏度sensitivity设置\r\n");
                    sw.Append("Touch_Sensitivity_Set:\r\n");
                    // SetPercentageTrigger chooses ratio sensitivity (Const_SEN_Type 1, label
                    // C_SEN_Type1) or difference sensitivity (Const_SEN_Type 0, label
                    // C_SEN_Type0). Each key's Sen value is written unchanged in either mode.
                    if (ArgumentList.SetPercentageTrigger)
                    {
                        sw.Append("\tConst_SEN_Type\t\t=>\t1" + ";" + "\t//0:差值触发 ， 1:比例触发\r\n");
                        sw.Append("\t\t\t\t\t\t\t\t//default: 1\r\n");
                        sw.Append("C_SEN_Type1:\r\n");
                        for (int i = 0; i < TouchPinItemList.Count; i++)
                        {
                            // Only the first key line carries the explanatory range comment, so
                            // the block reads as one annotated list.
                            if (i == 0)
                            {
                                sw.Append("\t" + "Const_SEN_T_Key" + TouchPinItemList[i].PinName.Substring(2, 2).Trim() + "\t\t=>\t" + TouchPinItemList[i].Sen + "\t// 1~15 1:1/256, 2:2/256, 3:3/256, …… , 15:15/256\t, default : 7" + "\r\n");
                            }
                            else
                            {
                                sw.Append("\t" + "Const_SEN_T_Key" + TouchPinItemList[i].PinName.Substring(2, 2).Trim() + "\t\t=>\t" + TouchPinItemList[i].Sen + "\r\n");
                            }
                        }
                    }
                    else
                    {
                        sw.Append("\tConst_SEN_Type\t\t=>\t0" + ";" + "\t//0:差值触发 ， 1:比例触发\r\n");
                        sw.Append("\t\t\t\t\t\t\t\t//default: 1\r\n");
                        sw.Append("C_SEN_Type0:\r\n");
                        for (int i = 0; i < TouchPinItemList.Count; i++)
                        {
                            if (i == 0)
                            {
                                string TemString;
                                // The chip only changes the default quoted in the first key's
                                // comment: 150 for PMS160 and 180 otherwise. The written Sen
                                // values are not affected.
                                if (SetChip == "PMS160")
                                {
                                    TemString = 150.ToString();
                                }
                                else
                                {
                                    TemString = 180.ToString();
                                }
                                sw.Append("\t" + "Const_SEN_T_Key" + TouchPinItemList[i].PinName.Substring(2, 2).Trim() + "\t\t=>\t" + TouchPinItemList[i].Sen + "\t//触摸灵敏度设定,数值越大,灵敏度越高;取值选项: 0-210 default: " + TemString + ""+"\r\n");
                            }
                            else
                            {
                                sw.Append("\t" + "Const_SEN_T_Key" + TouchPinItemList[i].PinName.Substring(2, 2).Trim() + "\t\t=>\t" + TouchPinItemList[i].Sen + "" + "\r\n");
                            }
                        }
                        sw.Append("//-----------------------------------\r\n");
                    }
                }

                // The slider section depends only on SetSlider. Each of the six rank positions is
                // written only when its Enable flag is set, so gaps are possible, such as ranks 1,
                // 2 and 4 without 3.
                if (ArgumentList.SetSlider)
                {
                    sw.Append("//------------------------------------\r\n");
                    sw.Append("\t//滑条设置部分\r\n");
                    sw.Append("Touch_Slider_Set:\r\n");
                    sw.Append("\t" + "Const_En_Slider_A\t=>\t1" + "\t//6Key方块滑条使能\r\n");
                    // Direction_switch is emitted only when SetSliderType is false. When it is
                    // true, the line is absent rather than written as 0.
                    if (!ArgumentList.SetSliderType)
                    {
                        sw.Append("\t" + "Direction_switch\t=>\t1" + "\t//滑条方向判断开关,可用作方向滑条" + "\r\n");
                    }
                    if (ArgumentList.EnableSliderRank1)
                    {
                        // Remove(Length - 6, 6) drops the last six characters of the rank string
                        // and writes the rest quoted, so a 10-character value keeps its first 4.
                        // Values shorter than six characters make Remove throw. The wake lines
                        // above use characters 2-3 of the same strings instead.
                        sw.Append("\tSlider_T_Key1\t=>\t'" + ArgumentList.SetSliderRank1.Remove(ArgumentList.SetSliderRank1.Length - 6, 6) +"';\r\n");
                    }
                    if (ArgumentList.EnableSliderRank2)
                    {
                        sw.Append("\tSlider_T_Key2\t=>\t'" + ArgumentList.SetSliderRank2.Remove(ArgumentList.SetSliderRank2.Length - 6, 6) + "';\r\n");
                    }
                    if (ArgumentList.EnableSliderRank3)
                    {
                        sw.Append("\tSlider_T_Key3\t=>\t'" + ArgumentList.SetSliderRank3.Remove(ArgumentList.SetSliderRank3.Length - 6, 6) + "';\r\n");
                    }
                    if (ArgumentList.EnableSliderRank4)
                    {
                        sw.Append("\tSlider_T_Key4\t=>\t'" + ArgumentList.SetSliderRank4.Remove(ArgumentList.SetSliderRank4.Length - 6, 6) + "';\r\n");
                    }
                    if (ArgumentList.EnableSliderRank5)
                    {
                        sw.Append("\tSlider_T_Key5\t=>\t'" + ArgumentList.SetSliderRank5.Remove(ArgumentList.SetSliderRank5.Length - 6, 6) + "';\r\n");
                    }
                    if (ArgumentList.EnableSliderRank6)
                    {
                        sw.Append("\tSlider_T_Key6\t=>\t'" + ArgumentList.SetSliderRank6.Remove(ArgumentList.SetSliderRank6.Length - 6, 6) + "';\r\n");
                    }
                    // Slider sensitivity is written as stored, with no clamping to the 0-210 range
                    // quoted beside it.
                    sw.Append("\t" + "Const_SEN_Slider_A" + "=>\t" + ArgumentList.SetSliderSen + "    //滑条灵敏度设置，Max=210,Min=0,该应灵敏度设定,数值越大,灵敏度越高" + "\r\n");
                    sw.Append("\t\t\t\t\t\t\t\t////0:最不灵敏 210:最灵敏 default:150\r\n");
                    sw.Append("//------------------------------------\r\n");
                }

                // Press-fix lines, like the other per-key sections, appear only when touch pins
                // exist.
                if (TouchPinItemList.Count > 0)
                {
                    sw.Append("\t//触摸按键触发后，是否继续修正环境值//0: 继续修正;\t1: 关闭\r\n");
                    for (int i = 0; i < TouchPinItemList.Count; i++)
                    {
                        // Modify true writes 0 and false writes 1. This matches the header's
                        // convention that 0 keeps correcting the environment value after a press
                        // and 1 turns that off.
                        if (TouchPinItemList[i].Modify)
                        {
                            sw.Append("\t" + "Const_Press_Fix_T_Key" + TouchPinItemList[i].PinName.Substring(2, 2).Trim() + "\t=>\t0" + "\r\n");
                        }
                        else
                        {
                            sw.Append("\t" + "Const_Press_Fix_T_Key" + TouchPinItemList[i].PinName.Substring(2, 2).Trim() + "\t=>\t1" + "\r\n");
                        }
                    }

                    sw.Append("//-------------------------------------\r\n");
                }

                sw.Append("\t//实际触摸按键设置" + "\r\n");
                // All IFC and environment-correction settings are generated only for an exact
                // PMS160 chip name. For any other chip, only the heading line above is written.
                if (SetChip == "PMS160")
                {
                    // Like most selections below, the clock code is the chosen item's index in its
                    // option list. The list order must therefore match the codes in the generated
                    // comment (0 for 32MHz, 1 for 16MHz). An unmatched selection writes -1.
                    sw.Append("\t" + "Const_IFC_CLK" + "\t=>\t" + ArgumentList.IfcClockList.IndexOf(ArgumentList.SetIfcClock) + ";\t//IFC触摸时钟选择" + "\r\n");
                    sw.Append("\t\t\t\t\t\t\t//取值选项:\t0:32MHz, 1:16MHz" + "\r\n");
                    sw.Append("\t\t\t\t\t\t\t//默认选项: 1" + "\r\n");
                    // LDO code 1 is reserved, so list positions from 1 upward are shifted by one:
                    // index 0 writes 0, index 1 writes 2 and index 2 writes 3. A -1 for an
                    // unmatched selection falls into the first branch and is written as -1.
                    if (ArgumentList.IfcLdoList.IndexOf(ArgumentList.SetIfcLdo) <= 0)
                    {
                        sw.Append("\t" + "Const_IFC_LDO" + "\t=>\t" + ArgumentList.IfcLdoList.IndexOf(ArgumentList.SetIfcLdo) + ";\t//IFC触摸LDO电压选择" + "\r\n");
                    }
                    else
                    {
                        sw.Append("\t" + "Const_IFC_LDO" + "\t=>\t" + (ArgumentList.IfcLdoList.IndexOf(ArgumentList.SetIfcLdo) + 1).ToString() + ";\t//IFC触摸LDO电压选择" + "\r\n");
                    }
                    sw.Append("\t\t\t\t\t\t\t//取值选项:\t0:1.8V, 1:reserved, 2:1.7V, 3:1.6V" + "\r\n");
                    sw.Append("\t\t\t\t\t\t\t//默认选项: 0" + "\r\n");
                    sw.Append("\t" + "Const_IFC_CAP" + "\t=>\t" + ArgumentList.SetIfcCap + ";\t//IFC触摸参考电容系数选择,此处选择影响IFC读数" + "\r\n");
                    sw.Append("\t\t\t\t\t\t\t//取值选项: 0:*1, 1:*2, 2:*3, 3:*4, …… ,N:*(N+1) N<=15" + "\r\n");
                    sw.Append("\t\t\t\t\t\t\t//默认选项: 8" + "\r\n");
                    // Strips "bit" from the resolution text, so 13bit becomes 13. The replace is
                    // case-sensitive, so other casings pass through unchanged.
                    sw.Append("\t" + "Const_IFC_Bits" + "\t=>\t" + ArgumentList.SetIfcResolution.Replace("bit", "") + ";\t//IFC位数或分辨率选择,位数越高越灵敏,位数越低越稳定,建议Mode0:13BIT.Mode1:16BIT" + "\r\n");
                    sw.Append("\t\t\t\t\t\t\t//取值范围: 15:15-bit, 14:14-bit, 13:13-bit, 12:12-bit, 11:11-bit, 10:10-bit" + "\r\n");
                    sw.Append("\t\t\t\t\t\t\t//默认选项: 13(Mode0) / 15(Mode1)" + "\r\n");
                    sw.Append("\t" + "Const_Ajust_IFC" + "\t=>\t" + ArgumentList.IfcAjustList.IndexOf(ArgumentList.SetIfcAjust) + ";\t//IFC频率校准到1M以内 \t(注意:不校准会影响触摸一致性)" + "\r\n");
                    sw.Append("\t\t\t\t\t\t\t//取值选项: 0:不校准，1:校准" + "\r\n");
                    sw.Append("\t\t\t\t\t\t\t//默认选项: 1" + "\r\n");
                    sw.Append("\t" + "Const_IFC_Mode" + "\t=>\t" + ArgumentList.IfcModeList.IndexOf(ArgumentList.SetIfcMode) + ";\t//IFC Mode 选择" + "\r\n");
                    sw.Append("\t\t\t\t\t\t\t//取值选项: 0: Mode0, 1: Mode1" + "\r\n");
                    sw.Append("\t\t\t\t\t\t\t//默认选项: 1" + "\r\n");

                    // Mode index 0 writes the Mode0 scalar and pulse-count settings. Any other
                    // index, including -1 for an unmatched selection, writes the Mode1 timing
                    // setting instead.
                    if (ArgumentList.IfcModeList.IndexOf(ArgumentList.SetIfcMode) == 0)
                    {
                        sw.Append("C_IFC_Mode0:\r\n");
                        sw.Append("\t" + "Const_IFC_Scalar" + "=>\t" + ArgumentList.IfcScalarList.IndexOf(ArgumentList.SetIfcScalar) + ";\t//IFC脉冲计数分频" + "\r\n");
                        sw.Append("\t\t\t\t\t\t\t//取值范围: 0:/1, 1:/2, 2:/4, 3:/8, 4:/16, 5:/32, 6:/64, 7:/128, 8:/256" + "\r\n");
                        sw.Append("\t\t\t\t\t\t\t//默认选项: 2" + "\r\n");

                        sw.Append("\t" + "Const_IFC_Count" + "\t=>\t" + ArgumentList.SetIfcCount + ";" + "//IFC脉冲计数上限选择,此处选择影响IFC读数" + "\r\n");
                        sw.Append("\t\t\t\t\t\t\t//取值范围: 1~127" + "\r\n");
                        sw.Append("\t\t\t\t\t\t\t//默认选值: 127" + "\r\n");
                    }
                    else
                    {
                        sw.Append("C_IFC_Mode1:\r\n");
                        sw.Append("\t" + "Const_IFC_Timing" + "=>\t" + ArgumentList.SetIfcTiming + ";" + "//IFC读数时间选择，单位us , 精准度 10us (启动IFC多久读取IFC值,等待时间越长，IFC值越大，影响灵敏度)" + "\r\n");
                        sw.Append("\t\t\t\t\t\t\t//取值范围: 100 ~ 3000" + "\r\n");
                        sw.Append("\t\t\t\t\t\t\t//默认选值: 1000" + "\r\n");

                    }
                    sw.Append("\r\n");

                    sw.Append("//------Touch环境修正及抗干扰设置-----" + "\r\n");
                    sw.Append("Touch_Ref_and_Noise_Set:" + "\r\n");
                    // Smooth rank and release margin are copied as stored; the ranges shown are
                    // only documentation in the output.
                    sw.Append("\t" + "Const_T_Key_Smooth_Rank" + "\t=>\t" + (ArgumentList.SetIfcSmoothRank) + "\t//TK采样滤波等级,数值越大滤波越平滑,采样耗时越长,按键触发越慢" + "\r\n");
                    sw.Append("\t\t\t\t\t\t\t\t\t//取值选项: 1:4次, 2:6次, 3:10次, 4:18次" + "\r\n");
                    sw.Append("\t\t\t\t\t\t\t\t\t//默认选值: 2" + "\r\n");
                    sw.Append("\tT_Key_Release_Margin \t=> \t" + ArgumentList.SetIfcReleaseMargin + "\t//TK释放裕量，当TK触发时，触摸值回调至低于触发阈值一定值(TK释放裕量)才认为是触摸释放" + "\r\n");
                    sw.Append("\t\t\t\t\t\t\t\t\t//专业参数，谨慎调整，若裕量设置过大，可能会导致TK被触发后，无法释放" + "\r\n");
                    sw.Append("\t\t\t\t\t\t\t\t\t//取值范围: 0-20" + "\r\n");
                    sw.Append("\t\t\t\t\t\t\t\t\t//默认选值: 5" + "\r\n");


                    // With environment correction on, the fast-recover switch and the counts and
                    // speeds come from settings. With it off, every one of these lines is still
                    // written, but with the fixed values 0, 3, 5, 10, 6 and 6. Either way, the
                    // header always defines the same names.
                    if (ArgumentList.SetIfcEnvFix)
                    {
                        sw.Append("\t" + "Const_Env_Fix" + "\t\t\t=>\t1" + "\t//环境值修正总开关" + "\r\n");
                        sw.Append("\t\t\t\t\t\t\t\t\t//取值选项: 0:关闭，1:打开" + "\r\n");
                        sw.Append("\t\t\t\t\t\t\t\t\t//默认选值: 1" + "\r\n");

                        if (ArgumentList.SetIfcFastRecover)
                        {
                            sw.Append("\t" + "Const_Fast_Recover" + "\t\t=>\t1\t//触摸按键快速恢复开关(按键释放后快速恢复环境值)" + "\r\n");
                            sw.Append("\t\t\t\t\t\t\t\t\t//取值选项：1:开启 0:关闭\t//优先级高于以下修复参数" + "\r\n");
                            sw.Append("\t\t\t\t\t\t\t\t\t//推荐选值：1" + "\r\n");
                        }
                        else
                        {
                            sw.Append("\t" + "Const_Fast_Recover" + "\t\t=>\t0\t//触摸按键快速恢复开关(按键释放后快速恢复环境值)" + "\r\n");
                            sw.Append("\t\t\t\t\t\t\t\t\t//取值选项：1:开启 0:关闭\t//优先级高于以下修复参数" + "\r\n");
                            sw.Append("\t\t\t\t\t\t\t\t\t//推荐选值：1" + "\r\n");
                        }

                        // The fast-recover count and the free and busy fix counts are copied as
                        // stored, with no check against the ranges printed beneath them.
                        sw.Append("\t" + "Const_Fast_Recover_Count" + "=>\t" + ArgumentList.SetIfcFastRecoverCount + "\t//快速恢复延后计数，即按键释放后延后采样多少次，开始快速恢复" + "\r\n");
                        sw.Append("\t\t\t\t\t\t\t\t\t//取值范围: 1 ~ 10" + "\r\n");
                        sw.Append("\t\t\t\t\t\t\t\t\t//默认取值: 3" + "\r\n");

                        sw.Append("\t" + "Const_Env_Fix_Count_Free" + "=>\t" + ArgumentList.SetIfcEnvFixCountFree + "\t//空闲时，环境值修复延后计数，即相对与采样多少次修复一次环境值" + "\r\n");
                        sw.Append("\t\t\t\t\t\t\t\t\t//取值范围: 1 ~ 100" + "\r\n");
                        sw.Append("\t\t\t\t\t\t\t\t\t//默认选值: 5" + "\r\n");

                        sw.Append("\t" + "Const_Env_Fix_Count_Busy" + "=>\t" + ArgumentList.SetIfcEnvFixCountBusy + "\t//繁忙(按下)时，环境值修复延后计数，即相对与采样多少次修复一次环境值" + "\r\n");
                        sw.Append("\t\t\t\t\t\t\t\t\t//取值范围: 1 ~ 100" + "\r\n");
                        sw.Append("\t\t\t\t\t\t\t\t\t//默认选值: 10" + "\r\n");

                        // Speeds are written as list index plus one, so the first option maps to 1
                        // and the sixth to 6. An unmatched selection writes 0.
                        sw.Append("\t" + "Const_Env_Fix_Speed_Free" + "=>\t" + (ArgumentList.IfcEnvFixSpeedFreeList.IndexOf(ArgumentList.SetIfcEnvFixSpeedFree) + 1) + "\t//空闲时，环境值修复速度，值越小修复速度越快" + "\r\n");
                        sw.Append("\t\t\t\t\t\t\t\t\t//取值选项: 1~6" + "\r\n");
                        sw.Append("\t\t\t\t\t\t\t\t\t//默认选项: 6" + "\r\n");

                        sw.Append("\t" + "Const_Env_Fix_Speed_Busy" + "=>\t" + (ArgumentList.IfcEnvFixSpeedBusyList.IndexOf(ArgumentList.SetIfcEnvFixSpeedBusy) + 1) + "\t//繁忙(按下)时，环境值修复速度，值越小修复速度越快" + "\r\n");
                        sw.Append("\t\t\t\t\t\t\t\t\t//取值选项: 1~6" + "\r\n");
                        sw.Append("\t\t\t\t\t\t\t\t\t//默认选项: 6" + "\r\n");
                    }
                    else
                    {
                        sw.Append("\t" + "Const_Env_Fix" + "\t\t\t=>\t0\t//环境值修正总开关" + "\r\n");
                        sw.Append("\t\t\t\t\t\t\t\t\t//取值选项: 0:关闭，1:打开" + "\r\n");
                        sw.Append("\t\t\t\t\t\t\t\t\t//默认选值: 1" + "\r\n");

                        sw.Append("\t" + "Const_Fast_Recover" + "\t\t=>\t0\t//触摸按键快速恢复开关(按键释放后快速恢复环境值)" + "\r\n");
                        sw.Append("\t\t\t\t\t\t\t\t\t//取值选项：1:开启 0:关闭\t//优先级高于以下修复参数" + "\r\n");
                        sw.Append("\t\t\t\t\t\t\t\t\t//推荐选值：1" + "\r\n");

                        sw.Append("\t" + "Const_Fast_Recover_Count" + "=>\t" + 3 + "\t//快速恢复延后计数，即按键释放后延后采样多少次，开始快速恢复" + "\r\n");
                        sw.Append("\t\t\t\t\t\t\t\t\t//取值范围: 1 ~ 10" + "\r\n");
                        sw.Append("\t\t\t\t\t\t\t\t\t//默认取值: 3" + "\r\n");

                        sw.Append("\t" + "Const_Env_Fix_Count_Free" + "=>\t" + 5 + "\t//空闲时，环境值修复延后计数，即相对与采样多少次修复一次环境值" + "\r\n");
                        sw.Append("\t\t\t\t\t\t\t\t\t//取值范围: 1 ~ 100" + "\r\n");
                        sw.Append("\t\t\t\t\t\t\t\t\t//默认选值: 5" + "\r\n");

                        sw.Append("\t" + "Const_Env_Fix_Count_Busy" + "=>\t" + 10 + "\t//繁忙(按下)时，环境值修复延后计数，即相对与采样多少次修复一次环境值" + "\r\n");
                        sw.Append("\t\t\t\t\t\t\t\t\t//取值范围: 1 ~ 100" + "\r\n");
                        sw.Append("\t\t\t\t\t\t\t\t\t//默认选值: 10" + "\r\n");

                        sw.Append("\t" + "Const_Env_Fix_Speed_Free" + "=>\t" + 6 + "\t//空闲时，环境值修复速度，值越小修复速度越快" + "\r\n");
                        sw.Append("\t\t\t\t\t\t\t\t\t//取值选项: 1:1/2 2:1/4 3:1/8 4:1/16 5:1/32 6:1/64\t//12禁用" + "\r\n");
                        sw.Append("\t\t\t\t\t\t\t\t\t//默认选项: 6" + "\r\n");

                        sw.Append("\t" + "Const_Env_Fix_Speed_Busy" + "=>\t" + 6 + "\t//繁忙(按下)时，环境值修复速度，值越小修复速度越快" + "\r\n");
                        sw.Append("\t\t\t\t\t\t\t\t\t//取值选项: 1:1/2 2:1/4 3:1/8 4:1/16 5:1/32 6:1/64\t//12禁用" + "\r\n");
                        sw.Append("\t\t\t\t\t\t\t\t\t//默认选项: 6" + "\r\n");
                    }
                }
                sw.Append("//-------------------------------------\r\n");
                // The noise reference key section is always only a heading between separators; no
                // settings are generated for it.
                sw.Append("\t//防噪声参考按键设置(部分功能不兼容，暂未准备)\r\n");


                sw.Append("//-------------------------------------\r\n");

                // The re-programming block appears only when MultiWriteEnable is set.
                // Mult_Write_Para_Cnt is always written as 0 here, whatever MultiWriteMaxCnt
                // holds.
                if (ArgumentList.MultiWriteEnable)
                {
                    sw.Append("\t//参数复烧设置\r\n");
                    sw.Append("\t" + "En_Mult_Write_Para" + "\t\t=>\t1\t\t//多次复烧参数使能设置，可复烧参数Const_SEN_T_KeyX(灵敏度)、Const_IFC_Count(Mode0 IFC计数上限)、Const_IFC_Timing(Mode1 IFC读数时间)" + "\r\n");
                    sw.Append("\t\t\t\t\t\t\t\t\t\t//默认选项: 0\t\t\t注：其他参数不可修改，否则可能会导致复烧失败" + "\r\n");
                    sw.Append("\t" + "Mult_Write_Para_MaxCnt" + "\t=>\t" + ArgumentList.MultiWriteMaxCnt + "\t\t//最大允许复烧次数设置" + "\r\n");
                    sw.Append("\t\t\t\t\t\t\t\t\t\t//取值范围1-8" + "\r\n");
                    sw.Append("\t\t\t\t\t\t\t\t\t\t//默认选值: 3" + "\r\n");
                    sw.Append("\t" + "Mult_Write_Para_Cnt" + "\t\t=>\t0\t\t//当前复烧次数，0代表没有进行复烧，1代表第一次进行复烧" + "\r\n");
                    sw.Append("\t\t\t\t\t\t\t\t\t\t//取值范围0-Mult_Write_Para_MaxCnt" + "\r\n");
                    sw.Append("\t\t\t\t\t\t\t\t\t\t//默认选值: 0" + "\r\n");

                    // The custom checksum lines require both MultiWriteEnable and
                    // CheckSumModifyEnable. UserDefineCheckSum is written verbatim, with no check
                    // against the range quoted in the output.
                    if (ArgumentList.CheckSumModifyEnable)
                    {
                        sw.Append("\t" + "User_Define_Check_Sum" + "\t=>\t1\t\t//是否允许客户自定义Check Sum;如果不定义，CheckSum会自动选用Mult_Write_Para_Cnt=>0时产生的CheckSum" + "\r\n");
                        sw.Append("\t\t\t\t\t\t\t\t\t\t//取值选项: 0:不允许, 1:允许" + "\r\n");
                        sw.Append("\t\t\t\t\t\t\t\t\t\t//默认选项: 0" + "\r\n");
                        sw.Append("\t" + "Check_Sum_Set" + "\t\t\t=>\t" + ArgumentList.UserDefineCheckSum + "//User_Define_Check_Sum=>1时，必须指定Check_Sum,指定后，所有复烧PDK均使用此Check_Sum; User_Define_Check_Sum=>0时，此设置无效" + "\r\n");
                        sw.Append("\t\t\t\t\t\t\t\t\t\t//取值选项: 0x0000001-0xFF3FFF,且无论何值第二Byte不能大于0x3F" + "\r\n");
                        sw.Append("\t\t\t\t\t\t\t\t\t\t//默认选值: 0xFF3FFF" + "\r\n");
                    }
                }
                // The host tool block is written only when SetTWatch is set, and it always enables
                // the UART with Const_EN_Uart 1.
                if (ArgumentList.SetTWatch)
                {
                    sw.Append("//-------上位机参数设定---------------\r\n");
                    sw.Append("T_Watch_Set:\r\n");
                    sw.Append("\tConst_EN_Uart\t\t=>\t1\t\t//Uart使能, 0:Uart除能\t1:Uart置能" + "\r\n");
                    sw.Append("\t\t\t\t\t\t\t\t\t//需要接上位机时请将Const_EN_Uart置能,不用上位机请除能" + "\r\n");
                    sw.Append("\t\t\t\t\t\t\t\t\t//此处除能后其他上位机参数无效" + "\r\n");
                    sw.Append("\t\t\t\t\t\t\t\t\t//default:0" + "\r\n");
                    // The wake mode line is written only for list index 0 or 1. Any other result,
                    // including -1 for an unmatched selection, leaves Const_Uart_Wakeup_Mode out.
                    if (ArgumentList.WakeTWatchModelList.IndexOf(ArgumentList.SetTWatchWakeModel) == 0)
                    {
                        sw.Append("\tConst_Uart_Wakeup_Mode=>0\t\t//上位机唤醒方式，0:低电平唤醒(>0.5s) 1:上位机T-Watch唤醒" + "\r\n");
                        sw.Append("\t\t\t\t\t\t\t\t\t//default:1" + "\r\n");
                    }
                    else if (ArgumentList.WakeTWatchModelList.IndexOf(ArgumentList.SetTWatchWakeModel) == 1)
                    {
                        sw.Append("\tConst_Uart_Wakeup_Mode=>1\t\t//上位机唤醒方式，0:低电平唤醒(>0.5s) 1:上位机T-Watch唤醒" + "\r\n");
                        sw.Append("\t\t\t\t\t\t\t\t\t//default:1" + "\r\n");
                    }
                    // Without SetMultiPro, the baud rate is always 19200. Otherwise the PMode
                    // index picks it: 0, 1 and 3 give 38400, 2 and 4 give 19200, and 5 gives 9600.
                    // Any other index, including -1, falls back to 19200.
                    if (!ArgumentList.SetMultiPro)
                    {
                        sw.Append("\tUART_BaudRate\t\t=>\t19200\t//UART波特率:9600-56000"+"\r\n");
                    }
                    else
                    {
                        if (ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 0)
                        {
                            sw.Append("\tUART_BaudRate\t\t=>\t38400\t//UART波特率:9600-56000"+"\r\n");
                        }
                        else if (ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 1)
                        {
                            sw.Append("\tUART_BaudRate\t\t=>\t38400\t//UART波特率:9600-56000" + "\r\n");
                        }
                        else if (ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 2)
                        {
                            sw.Append("\tUART_BaudRate\t\t=>\t19200\t//UART波特率:9600-56000" + "\r\n");
                        }
                        else if (ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 3)
                        {
                            sw.Append("\tUART_BaudRate\t\t=>\t38400\t//UART波特率:9600-56000" + "\r\n");
                        }
                        else if (ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 4)
                        {
                            sw.Append("\tUART_BaudRate\t\t=>\t19200\t//UART波特率:9600-56000" + "\r\n");
                        }
                        else if (ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 5)
                        {
                            sw.Append("\tUART_BaudRate\t\t=>\t9600\t//UART波特率:9600-56000" + "\r\n");
                        }
                        else
                        {
                            sw.Append("\tUART_BaudRate\t\t=>\t19200\t//UART波特率:9600-56000" + "\r\n");
                        }
                    }
                    sw.Append("\t\t\t\t\t\t\t\t\t//default:19200"+"\r\n");


                    // Only PA0 (0) and PA5 (1) produce an Interrupt_Uart line. Any other non-empty
                    // pin name writes the follow-up comment lines with no setting above them, and
                    // an empty name skips the whole group.
                    if (ArgumentList.SetWakeTWatchPin != "")
                    {
                        switch (ArgumentList.SetWakeTWatchPin)
                        {
                            case "PA0":
                                sw.Append("\tInterrupt_Uart\t\t=>\t0\t\t//UART中断及传输端口选择"+"\r\n");
                                break;
                            case "PA5":
                                sw.Append("\tInterrupt_Uart\t\t=>\t1\t\t//UART中断及传输端口选择" + "\r\n");
                                break;
                        }
                        sw.Append("\t\t\t\t\t\t\t\t\t//0:PA0中断  1:PA5中断\tdefault:0" + "\r\n");
                        sw.Append("\t\t\t\t\t\t\t\t\t//注意:仿真时不支持PA5中断" + "\r\n");
                        sw.Append("\t\t\t\t\t\t\t\t\t//实际IC烧录建议使用PA5" + "\r\n");
                    }

                    // When OnBoardDebug is off, the line is still written but commented out, so it
                    // can be enabled by hand in the generated file.
                    if (ArgumentList.OnBoardDebug)
                    {
                        sw.Append("\tAjust_Mode_On_Board\t=>\t1\t\t//在板调整模式，开启后Uart使能后可选择开启动，用于在板调整灵敏度等参数" + "\r\n");
                        sw.Append("\t\t\t\t\t\t\t\t\t//通信脚同 Interrupt_Uart" + "\r\n");
                    }
                    else
                    {
                        sw.Append("//\tAjust_Mode_On_Board\t=>\t0\t\t//在板调整模式，开启后Uart使能后可选择开启动，用于在板调整灵敏度等参数" + "\r\n");
                        sw.Append("\t\t\t\t\t\t\t\t\t//通信脚同 Interrupt_Uart" + "\r\n");
                    }
                }


                sw.Append("//--------触摸测试开关--------------\r\n");
                // The debug switches are always written commented out and are never enabled from
                // settings.
                sw.Append("//\tT_Key_Debug\t\t=>\t1\t\t//打开可在Log中看到已打开通道的触摸信号\t1:打开\t0:关闭\tdefault:0" + "\r\n");
                sw.Append("//\tT_Key_Debug_Data=>\t1\t\t//显示实际值和环境值" + "\r\n");
                sw.Append("//\tDis_Chk_Rank\t=>\t1;\t\t//不检查滤波配置"+"\r\n");
                sw.Append("//-------------------------------------------------\r\n");
                sw.Append("Lib_H_Bottom:\r\n");

                // The whole text is encoded as GB2312 in one step and written in a single call, so
                // the header's Chinese comments use that code page. The using block closes the
                // stream afterwards.
                byte[] info = Encoding.GetEncoding("GB2312").GetBytes(sw.ToString());
                fs.Write(info, 0, info.Length);
            }
        }
        #endregion
    }   

}
