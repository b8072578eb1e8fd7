/*
 * Builds a touch-library configuration header for the selected chip and package and writes it to
 * the given path. All of the text is built in one StringBuilder from TouchPinItemList and
 * ArgumentList, then written once as GB2312 bytes. Sections come in a fixed order: package
 * options, channel enables, wake-up settings (skipped in general mode), sensitivities, slider,
 * per-key environment fixing, touch hardware parameters, environment and noise settings, optional
 * re-burn and T_Watch UART settings, and fixed debug and reference text. Every section takes a
 * pin's channel number from characters 2–3 of its name, so each pin gets the same number
 * everywhere.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using AlvaRix.Common;
using AlvaRix.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Timers;
using System.Windows;

namespace AlvaRix.ViewModel
{
    public partial class MainViewModel : NotifyBase
    {
        /// <summary>
        /// 生成触摸库头文件
        /// </summary>
        private void Create_lib_h_file_pms160B(string file)
        {
            // Wake-up lines from touch pins and slider keys are gathered here instead of being
            // appended directly, so they can be sorted by channel number before they are written.
            List<string> TwakeupTemp = new List<string>();
            StringBuilder stringbuilder = new StringBuilder();
            // FileMode.Create creates the file or empties an existing one as soon as the stream
            // opens. If building the text throws, the file is left empty, because nothing is
            // written until the final Write.
            using (FileStream fs = new FileStream(file, FileMode.Create))
            {
                stringbuilder.Append("//-----------------------------------\r\n");
                stringbuilder.Append("/*\r\n");
                stringbuilder.Append("\t\t*相关更新记录请运行程序后在log窗口查看\r\n");
                stringbuilder.Append("\t\t*若有使用此库相关问题，可咨询相关代理商工程人员\r\n");
                stringbuilder.Append("\t\t*或加QQ群:123456789询问\r\n");
                stringbuilder.Append("*/\r\n");
                stringbuilder.Append("//-----------------------------------\r\n");
                stringbuilder.Append("//注意:使用此库前请预设以下配置\r\n");
                stringbuilder.Append("//-----------------------------------\r\n");

                //Lib库头文件
                stringbuilder.Append("Lib_H_Top:\r\n");
                // The section label is built from the selected chip name, so each chip gets its
                // own "<chip>_Set:" block ahead of the package options.
                stringbuilder.Append(SetChip + "_Set:\r\n");
                stringbuilder.Append("//-----------------------------------------------\r\n");
                //package选项添加
                stringbuilder.Append(new PackageView().GetPackageView(SetChip, SetPack));

                stringbuilder.Append("//-----------------------------------------------\r\n");
                // With no touch pins, the whole channel-enable block and its label are left out
                // rather than written empty.
                if (TouchPinItemList.Count > 0)
                {
                    stringbuilder.Append("\t//T_Key通道使能设置\r\n");
                    stringbuilder.Append("Touch_Channel_Selection:\r\n");
                    for (int j = 0; j < TouchPinItemList.Count; j++)
                    {
                        // Characters 2–3 of the pin name, trimmed, become the channel suffix. A
                        // name whose fourth character is blank, such as "TK5 …", yields "5", while
                        // "TK12…" yields "12". The name must be at least four characters long, or
                        // Substring throws. Every listed pin is enabled with 1.
                        stringbuilder.Append("\tConst_EN_CH_T_Key" + TouchPinItemList[j].PinName.Substring(2, 2).Trim() + "\t=>\t" + "1" + "\r\n");
                    }
                    stringbuilder.Append("//-----------------------------------\r\n");
                }

                // General mode leaves out the whole sleep and wake block: T_Key wake channels,
                // Const_Wakeup_Timing and the IO wake condition.
                if (!ArgumentList.GeneralModel) //非通用模式
                {
                    stringbuilder.Append("//-----------------------------------\r\n");
                    stringbuilder.Append("/******当主程序用省电模式时,程序会睡眠,需设置以下唤醒通道******/\r\n");
                    stringbuilder.Append("\t//T_Key唤醒通道使能设置\r\n");
                    stringbuilder.Append("Touch_Wakeup_Channel_Selection:\r\n");
                    //T通道唤醒设置
                    if (TouchPinItemList.Count > 0)
                    {
                        for (int j = 0; j < TouchPinItemList.Count; j++)
                        {
                            if (TouchPinItemList[j].Wake)
                            {
                                // Only pins with Wake set become wake-up channels. The line format
                                // must keep the prefix length the sort below relies on.
                                TwakeupTemp.Add("\tConst_Wakeup_CH_T_Key" + TouchPinItemList[j].PinName.Substring(2, 2).Trim() + "\t=>\t1");

                            }
                        }
                    }
                    #region sliderw唤醒处理

                    // Each enabled slider wake adds a wake line for that slider key's channel. It
                    // takes characters 2–3 of the rank string, the same way pin names are parsed.
                    // If a pin also marks that channel for wake, the list ends up with two
                    // identical lines, since duplicates are not removed.
                    if (ArgumentList.SetSliderWake1)
                    {
                        TwakeupTemp.Add("\tConst_Wakeup_CH_T_Key" + ArgumentList.SetSliderRank1.Substring(2, 2).Trim() + "\t=>\t1");

                    }
                    if (ArgumentList.SetSliderWake2)
                    {
                        TwakeupTemp.Add("\tConst_Wakeup_CH_T_Key" + ArgumentList.SetSliderRank2.Substring(2, 2).Trim() + "\t=>\t1");

                    }
                    if (ArgumentList.SetSliderWake3)
                    {
                        TwakeupTemp.Add("\tConst_Wakeup_CH_T_Key" + ArgumentList.SetSliderRank3.Substring(2, 2).Trim() + "\t=>\t1");

                    }
                    if (ArgumentList.SetSliderWake4)
                    {
                        TwakeupTemp.Add("\tConst_Wakeup_CH_T_Key" + ArgumentList.SetSliderRank4.Substring(2, 2).Trim() + "\t=>\t1");

                    }
                    if (ArgumentList.SetSliderWake5)
                    {
                        TwakeupTemp.Add("\tConst_Wakeup_CH_T_Key" + ArgumentList.SetSliderRank5.Substring(2, 2).Trim() + "\t=>\t1");

                    }
                    if (ArgumentList.SetSliderWake6)
                    {
                        TwakeupTemp.Add("\tConst_Wakeup_CH_T_Key" + ArgumentList.SetSliderRank6.Substring(2, 2).Trim() + "\t=>\t1");

                    }
                    #endregion
                    #region 排序通道唤醒
                    // The guard only matters for output. When nothing is collected, the label is
                    // still written, but no channel lines follow it.
                    if (TwakeupTemp.Count > 0)
                    {
                        // Lines are ordered by their numeric channel rather than as strings, so
                        // channel 10 comes after 9 instead of after 1.
                        TwakeupTemp.Sort(delegate (string a, string b)
                        {
                            // Index 22 is just past the shared prefix: a tab plus the 21
                            // characters of "Const_Wakeup_CH_T_Key". Two characters are taken and
                            // trimmed, so "5\t" gives 5 and "12" gives 12. A non-numeric channel
                            // makes Convert.ToInt32 throw, and the file is left empty.
                            return Convert.ToInt32(a.Substring(22, 2).Trim()).CompareTo(Convert.ToInt32(b.Substring(22, 2).Trim()));
                        });
                        foreach (string ss in TwakeupTemp)
                        {
                            stringbuilder.Append(ss + "\r\n");
                        }
                    }
                    #endregion

                    stringbuilder.Append("//-----------------------------------\r\n");
                    // ArgumentList.SetInterval is written as it stands. The 50–500 range in the
                    // emitted comment is only text and is not checked here.
                    stringbuilder.Append("\tConst_Wakeup_Timing\t=>\t" + ArgumentList.SetInterval + "\t\t\t//睡眠时T_Key扫描间隔,单位ms(注:此时间用ILRC定时,存在一定温差和压差)\r\n");
                    stringbuilder.Append("\t\t\t\t\t\t\t\t\t\t//取值选项: 50-500\r\n");
                    stringbuilder.Append("\t\t\t\t\t\t\t\t\t\t//默认取值: 100\r\n");

                    //IO唤醒设置
                    int j2 = 0;
                    // The IO wake condition is built as one expression. Each checked pin
                    // contributes "PX.n==0" for "VIL" and "PX.n==1" for any other wake type, and
                    // the terms are joined by " || ". For example, checked PA3 (VIH) and PA5 (VIL)
                    // give "PA.3==1 || PA.5==0".
                    string IO_phthon = "";
                    foreach (IoWakePin item in ArgumentList.IoWakeLists)
                    {
                        if (item.IsChecked)
                        {
                            // j2 counts checked pins. Only the first one is written without the "
                            // || " separator, so the expression never starts with an operator.
                            if (j2 == 0)
                            {
                                if (item.WakeType == "VIL")
                                {
                                    // Insert(2, ".") turns a pin name such as "PA3" into "PA.3",
                                    // the bit form the condition uses. Pin names need at least two
                                    // characters.
                                    IO_phthon += item.WakePin.Insert(2, ".") + "==0";
                                }
                                else
                                {
                                    IO_phthon += item.WakePin.Insert(2, ".") + "==1";
                                }
                            }
                            else
                            {
                                if (item.WakeType == "VIL")
                                {
                                    IO_phthon += " || " + item.WakePin.Insert(2, ".") + "==0";
                                }
                                else
                                {
                                    IO_phthon += " || " + item.WakePin.Insert(2, ".") + "==1";
                                }
                            }
                            j2++;
                        }
                    }
                    // When no pin is checked, the IO_Wakeup_set define is left out entirely rather
                    // than written with empty parentheses.
                    if (j2 > 0 && IO_phthon != "")
                    {
                        stringbuilder.Append("\t#define\tIO_Wakeup_set\t(" + IO_phthon + ")\t\t//IO唤醒条件设置，如(PA.3==1 || PA.5==0)\r\n");
                        stringbuilder.Append("\t\t\t\t\t\t\t\t\t//PADIER或PBDIER对应位设为1\r\n");
                    }
                }

                if (TouchPinItemList.Count > 0)
                {
                    stringbuilder.Append("\t//T_Key灵敏度sensitivity设置 灵敏度=实际值/环境值*10\r\n");
                    stringbuilder.Append("Touch_Sensitivity_Set:\r\n");
                    for (int j = 0; j < TouchPinItemList.Count; j++)
                    {
                        // Only the first sensitivity line carries the range and default comment.
                        // Later keys repeat the line format without it, so the block is not
                        // cluttered.
                        if (j == 0)
                        {
                            stringbuilder.Append("\tConst_SEN_T_Key" + TouchPinItemList[j].PinName.Substring(2, 2).Trim() + "\t\t=>\t" + TouchPinItemList[j].Sen2 + "\t//取值范围: 12-100 default: 12 ，越小越灵敏\r\n");
                        }
                        else
                        {
                            stringbuilder.Append("\tConst_SEN_T_Key" + TouchPinItemList[j].PinName.Substring(2, 2).Trim() + "\t\t=>\t" + TouchPinItemList[j].Sen2 + "\r\n");
                        }
                    }
                    stringbuilder.Append("//-----------------------------------\r\n");
                }

                // In the slider block, each enabled rank becomes one Slider_T_KeyN line.
                // Direction_switch is written only when SetSliderType is false.
                if (ArgumentList.SetSlider)
                {
                    stringbuilder.Append("//------------------------------------\r\n");
                    stringbuilder.Append("\t//滑条设置部分\r\n");
                    stringbuilder.Append("Touch_Slider_Set:\r\n");
                    stringbuilder.Append("\tConst_En_Slider_A\t=>\t1\t//6Key方块滑条使能\r\n");
                    if (!ArgumentList.SetSliderType)
                    {
                        stringbuilder.Append("\tDirection_switch\t=>\t1\t//滑条方向判断开关,可用作方向滑条\r\n");
                    }
                    if (ArgumentList.EnableSliderRank1)
                    {
                        // The rank string loses its last six characters before it is quoted. A
                        // 10-character value keeps its first 4. The value must be at least six
                        // characters long, or Remove throws.
                        stringbuilder.Append("\tSlider_T_Key1\t=>\t'" + ArgumentList.SetSliderRank1.Remove(ArgumentList.SetSliderRank1.Length - 6, 6) + "';\r\n");
                    }

                    if (ArgumentList.EnableSliderRank2)
                    {
                        stringbuilder.Append("\tSlider_T_Key2\t=>\t'" + ArgumentList.SetSliderRank2.Remove(ArgumentList.SetSliderRank2.Length - 6, 6) + "';\r\n");
                    }

                    if (ArgumentList.EnableSliderRank3)
                    {
                        stringbuilder.Append("\tSlider_T_Key3\t=>\t'" + ArgumentList.SetSliderRank3.Remove(ArgumentList.SetSliderRank3.Length - 6, 6) + "';\r\n");
                    }

                    if (ArgumentList.EnableSliderRank4)
                    {
                        stringbuilder.Append("\tSlider_T_Key4\t=>\t'" + ArgumentList.SetSliderRank4.Remove(ArgumentList.SetSliderRank4.Length - 6, 6) + "';\r\n");
                    }

                    if (ArgumentList.EnableSliderRank5)
                    {
                        stringbuilder.Append("\tSlider_T_Key5\t=>\t'" + ArgumentList.SetSliderRank5.Remove(ArgumentList.SetSliderRank5.Length - 6, 6) + "';\r\n");
                    }
                    if (ArgumentList.EnableSliderRank6)
                    {
                        stringbuilder.Append("\tSlider_T_Key6\t=>\t'" + ArgumentList.SetSliderRank6.Remove(ArgumentList.SetSliderRank6.Length - 6, 6) + "';\r\n");
                    }
                    // No separator is written between the label and "=>", unlike most other lines.
                    // The 0–210 range in the emitted comment is not checked against SetSliderSen.
                    stringbuilder.Append("\tConst_SEN_Slider_A=>\t" + ArgumentList.SetSliderSen + "    //滑条灵敏度设置，Max=210,Min=0,该应灵敏度设定,数值越大,灵敏度越高\r\n");
                    stringbuilder.Append("\t\t\t\t\t\t\t\t////0:最不灵敏 210:最灵敏 default:150\r\n");
                    stringbuilder.Append("//------------------------------------\r\n");
                }


                if (TouchPinItemList.Count > 0)
                {
                    stringbuilder.Append("\t//触摸按键触发后，是否继续修正环境值//0: 继续修正;\t1: 关闭\r\n");
                    for (int j = 0; j < TouchPinItemList.Count; j++)
                    {
                        // The mapping is inverted. Modify set writes 0, meaning keep correcting
                        // the environment value after a press, and Modify cleared writes 1,
                        // meaning stop. This matches the legend in the emitted comment line above.
                        if (TouchPinItemList[j].Modify)
                        {
                            stringbuilder.Append("\tConst_Press_Fix_T_Key" + TouchPinItemList[j].PinName.Substring(2, 2).Trim() + "\t=>\t0\r\n");

                        }
                        else
                        {
                            stringbuilder.Append("\tConst_Press_Fix_T_Key" + TouchPinItemList[j].PinName.Substring(2, 2).Trim() + "\t=>\t1\r\n");

                        }
                    }
                    stringbuilder.Append("//-------------------------------------\r\n");
                }

                stringbuilder.Append("\t//实际触摸按键设置\r\n");
                #region touch参数
                // The LDO value written is the selection's position in TchLdoList: 0 for the first
                // entry, 1 for the second. If the selection is not in the list, IndexOf returns
                // -1, and that number is written.
                stringbuilder.AppendLine("\tConst_TCH_LDO\t\t=>\t" + ArgumentList.TchLdoList.IndexOf(ArgumentList.SetTchLdo) + ";\t\t\t//触摸LDO电压选择 注：供电电压 > 触摸LDO电压");
                stringbuilder.AppendLine("\t\t\t\t\t\t\t\t\t\t//取值选项:\t0:1.92V, 1:3.84V");
                stringbuilder.AppendLine("\t\t\t\t\t\t\t\t\t\t//默认选项: 0");

                // Only the first two characters of the bit-width selection are written, so a
                // selection starting with "16" becomes 16. The selection must be at least two
                // characters long.
                stringbuilder.AppendLine("\tConst_TCH_Bits\t\t=>\t" + ArgumentList.SetTchBits.Substring(0, 2) + ";\t\t\t//分辨率选择,位数越高越灵敏,位数越低越稳定,");
                stringbuilder.AppendLine("\t\t\t\t\t\t\t\t\t\t//取值范围: 16:16-bit,15:15-bit, 14:14-bit, 13:13-bit");
                stringbuilder.AppendLine("\t\t\t\t\t\t\t\t\t\t//默认选项: 16");

                // The clock and filter selections are written inside single quotes exactly as
                // chosen, with no mapping to numbers.
                stringbuilder.AppendLine("\tConst_TCH_TClock\t=>  '" + ArgumentList.SetTchClk + "'\t\t//触摸时钟选择");
                stringbuilder.AppendLine("\t\t\t\t\t\t\t\t\t\t//取值范围:4M, 2M, 1M, 0.5M");
                stringbuilder.AppendLine("\tConst_TCH_TFFreq\t=>  '" + ArgumentList.SetTchFreq + "'\t\t//触摸通道 数字滤波器通带选择");
                stringbuilder.AppendLine("\t\t\t\t\t\t\t\t\t\t//取值范围:20K, 40K, 80K, 100K");
                if (TouchPinItemList.Count > 0)
                {
                    for (int j = 0; j < TouchPinItemList.Count; j++)
                    {
                        // Each touch pin gets its own block of filter sample count, offset
                        // capacitance and offset voltage, and these lines are suffixed by the same
                        // channel number used in the earlier sections.
                        string PinChannel = TouchPinItemList[j].PinName.Substring(2, 2).Trim();
                        stringbuilder.AppendLine("//触摸通道" + PinChannel + " 参数设置");
                        stringbuilder.AppendLine("\tConst_TCH_DFS_CH" + PinChannel + "\t\t=>  " + TouchPinItemList[j].SetDfs + "\t\t//触摸通道" + PinChannel + " 数字滤波器样本数选择");

                        // SetOffestC is quoted and SetOffestV is not. This follows the value
                        // formats listed in the emitted range comments: '3x'…'10x' versus n.
                        stringbuilder.AppendLine("\tConst_TCH_OffestC_CH" + PinChannel + "\t=>  '" + TouchPinItemList[j].SetOffestC + "'\t//触摸通道" + PinChannel + " 触摸补偿电容设置");
                        stringbuilder.AppendLine("\t\t\t\t\t\t\t\t\t\t//取值范围:'3x', '4x', '5x', '6x', '7x', '8x', '9x', '10x'");
                        stringbuilder.AppendLine("\t\t\t\t\t\t\t\t\t\t//注：环境干扰小时可选大电容提高灵敏度，反之，可选小电容增加杂讯容忍量");
                        stringbuilder.AppendLine("\tConst_TCH_OffestV_CH" + PinChannel + "\t=>  " + TouchPinItemList[j].SetOffestV + "\t\t//触摸通道" + PinChannel + " 触摸补偿电压设置");
                        stringbuilder.AppendLine("\t\t\t\t\t\t\t\t\t\t//取值范围:n*60mV, n=1~32");
                        stringbuilder.AppendLine("\t\t\t\t\t\t\t\t\t\t//注：LDO电压1.92V，应从14往上找；LDO电压3.84V，应从31往下找；");
                    }
                    stringbuilder.Append("//-------------------------------------\r\n");
                }
                //Touch_Ref_and_Noise_Set
                stringbuilder.Append("//------Touch环境修正及抗干扰设置-----\r\n");
                stringbuilder.Append("Touch_Ref_and_Noise_Set:\r\n");
                // The trigger logic, sleep environment-fix mode and scan mode values are each the
                // selection's index in its list. The order of each list therefore decides the
                // number written, and -1 is written if the selection is missing.
                stringbuilder.Append("\tConst_Touch_Trigger_Logic_Selection\t=>\t" + ArgumentList.TriggerModelList.IndexOf(ArgumentList.SetTriggerModel) + "\t//0:正常触摸释放模式，1:边沿触摸释放模式\r\n");
                stringbuilder.Append("\tSleeping_EnvFix_Mode \t=>  " + ArgumentList.SleepEnvFixList.IndexOf(ArgumentList.SetSleepEnvFix) + "\t//休眠状态下对环境值的修正模式 \r\n");
                stringbuilder.Append("\t\t\t\t\t\t\t\t\t//0:只修正开唤醒通道的触摸通道\r\n");
                stringbuilder.Append("\t\t\t\t\t\t\t\t\t//1:唤醒后将未设置唤醒的通道统一强行修正环境值\r\n");
                stringbuilder.Append("\t\t\t\t\t\t\t\t\t//2:休眠时进行环境值的修正,但不具有唤醒的功能\r\n");
                stringbuilder.Append("\t\t\t\t\t\t\t\t\t//默认选项: 1\r\n");
                stringbuilder.Append("\tIs_TkScan_EarlyEnd      =>  " + ArgumentList.ScanModeList.IndexOf(ArgumentList.SetScanMode) + "\t//0:触摸需要所有的通道扫描完才能响应\r\n");
                stringbuilder.Append("\t\t\t\t\t\t\t\t\t//1:单键触摸通道有触摸时会立即响应\r\n");
                stringbuilder.Append("\t\t\t\t\t\t\t\t\t//默认选项: 0\r\n");
                stringbuilder.Append("\tConst_T_Key_Smooth_Rank\t=>\t" + ArgumentList.SetSmoothRank + "\t//TK采样滤波等级,数值越大滤波越平滑,采样耗时越长\r\n");
                stringbuilder.Append("\t\t\t\t\t\t\t\t\t//取值选项: 1, 2, 3, 4, 5, 6\r\n");
                stringbuilder.Append("\t\t\t\t\t\t\t\t\t//推荐选值: 1\r\n");
                stringbuilder.Append("\tT_Key_Release_Ratio \t=> \t" + ArgumentList.SetReleaseRatio + "\t//TK释放比例，当TK触发时，触摸值回调至低于触发阈值一定比例(TK释放比例)才认为是触摸释放\r\n");
                stringbuilder.Append("\t\t\t\t\t\t\t\t\t//专业参数，谨慎调整，若裕量设置过大，可能会导致TK被触发后，无法释放\r\n");
                stringbuilder.Append("\t\t\t\t\t\t\t\t\t//取值范围: 0-10\r\n");
                stringbuilder.Append("\t\t\t\t\t\t\t\t\t//推荐选值: 1\r\n");
                //  Const_Env_Fix && Const_Fast_Recover && Const_Env_Dw_Fix_Cnt
                if (ArgumentList.SetEnvFix)
                {
                    stringbuilder.Append("\tConst_Env_Fix\t\t\t=>\t1\t//环境值修正总开关\r\n");
                    stringbuilder.Append("\t\t\t\t\t\t\t\t\t//取值选项: 0:关闭，1:打开\r\n");
                    stringbuilder.Append("\t\t\t\t\t\t\t\t\t//推荐选值: 1\r\n");
                    if (ArgumentList.SetFastRecover)
                    {
                        stringbuilder.Append("\tConst_Fast_Recover\t\t=>\t1\t//触摸按键快速恢复开关(按键释放后快速恢复环境值)\r\n");
                    }
                    else
                    {
                        stringbuilder.Append("\tConst_Fast_Recover\t\t=>\t0\t//触摸按键快速恢复开关(按键释放后快速恢复环境值)\r\n");
                    }
                    stringbuilder.Append("\t\t\t\t\t\t\t\t\t//取值选项: 1:开启 0:关闭\r\n");
                    stringbuilder.Append("\t\t\t\t\t\t\t\t\t//推荐选值: 1\r\n");
                    // SetEnvDwFixCnt is written as it stands. The 1–10000 range in the emitted
                    // text is not enforced.
                    stringbuilder.Append("\tConst_Env_Dw_Fix_Cnt\t=>\t" + ArgumentList.SetEnvDwFixCnt + "\t//环境值下调修正难度,值越大修正越慢,值为100代表至少采样100笔偏小资料才开始下调1\r\n");
                    stringbuilder.Append("\t\t\t\t\t\t\t\t\t//取值范围: 1 - 10000\r\n");
                    stringbuilder.Append("\t\t\t\t\t\t\t\t\t//推荐选值: 10\r\n");
                }
                else
                {
                    stringbuilder.Append("\tConst_Env_Fix\t\t\t=>\t0\t//环境值修正总开关\r\n");
                    stringbuilder.Append("\t\t\t\t\t\t\t\t\t//取值选项: 0:关闭，1:打开\r\n");
                    stringbuilder.Append("\t\t\t\t\t\t\t\t\t//推荐选值: 1\r\n");
                }

                if (ArgumentList.SetTriggerAgain)
                {
                    stringbuilder.Append("\tConst_TriggerAgain_Env_Fix =>1\t//当触摸有效时,再此基础上又有一个有效触摸时,环境值修复使能\r\n");
                }
                else
                {
                    stringbuilder.Append("\tConst_TriggerAgain_Env_Fix =>0\t//当触摸有效时,再此基础上又有一个有效触摸时,环境值修复使能\r\n");
                }
                stringbuilder.Append("\t\t\t\t\t\t\t\t\t//取值选项: 0:关闭，1:打开\r\n");
                stringbuilder.Append("\t\t\t\t\t\t\t\t\t//默认选项: 0\r\n");
                stringbuilder.Append("//-------------------------------------\r\n");
                stringbuilder.Append("\t//防噪声参考按键设置(部分功能不兼容，暂未准备)\r\n");
                stringbuilder.Append("//-------------------------------------\r\n");
                #endregion

                // The re-burn block is written only when MultiWriteEnable is set.
                // Mult_Write_Para_Cnt is written as 0 every time, and MultiWriteMaxCnt comes from
                // settings.
                if (ArgumentList.MultiWriteEnable)
                {
                    stringbuilder.Append("\t//参数复烧设置\r\n");
                    stringbuilder.Append("\tEn_Mult_Write_Para\t\t=>\t1\t\t//多次复烧参数使能设置，可复烧参数Const_SEN_T_KeyX(灵敏度)、Const_IFC_Count(Mode0 IFC计数上限)、Const_IFC_Timing(Mode1 IFC读数时间)\r\n");
                    stringbuilder.Append("\t\t\t\t\t\t\t\t\t\t//默认选项: 0\t\t\t注：其他参数不可修改，否则可能会导致复烧失败\r\n");
                    stringbuilder.Append("\tMult_Write_Para_MaxCnt\t=>\t" + ArgumentList.MultiWriteMaxCnt + "\t\t//最大允许复烧次数设置\r\n");
                    stringbuilder.Append("\t\t\t\t\t\t\t\t\t\t//取值范围1-8\r\n");
                    stringbuilder.Append("\t\t\t\t\t\t\t\t\t\t//默认选值: 3\r\n");
                    stringbuilder.Append("\tMult_Write_Para_Cnt\t\t=>\t0\t\t//当前复烧次数，0代表没有进行复烧，1代表第一次进行复烧\r\n");
                    stringbuilder.Append("\t\t\t\t\t\t\t\t\t\t//取值范围0-Mult_Write_Para_MaxCnt\r\n");
                    stringbuilder.Append("\t\t\t\t\t\t\t\t\t\t//默认选值: 0\r\n");
                    // The custom checksum lines depend on both MultiWriteEnable and
                    // CheckSumModifyEnable, so with re-burn off no checksum settings appear at
                    // all.
                    if (ArgumentList.CheckSumModifyEnable)
                    {
                        stringbuilder.Append("\tUser_Define_Check_Sum\t=>\t1\t\t//是否允许客户自定义Check Sum;如果不定义，CheckSum会自动选用Mult_Write_Para_Cnt=>0时产生的CheckSum\r\n");
                        stringbuilder.Append("\t\t\t\t\t\t\t\t\t\t//取值选项: 0:不允许, 1:允许\r\n");
                        stringbuilder.Append("\t\t\t\t\t\t\t\t\t\t//默认选项: 0\r\n");
                        // UserDefineCheckSum is followed directly by "//" with no space or tab. It
                        // is written verbatim, and the range rule in the next emitted line is not
                        // checked here.
                        stringbuilder.Append("\tCheck_Sum_Set\t\t\t=>\t" + ArgumentList.UserDefineCheckSum + "//User_Define_Check_Sum=>1时，必须指定Check_Sum,指定后，所有复烧PDK均使用此Check_Sum; User_Define_Check_Sum=>0时，此设置无效\r\n");
                        stringbuilder.Append("\t\t\t\t\t\t\t\t\t\t//取值选项: 0x0000001-0xFF3FFF,且无论何值第二Byte不能大于0x3F\r\n");
                        stringbuilder.Append("\t\t\t\t\t\t\t\t\t\t//默认选值: 0xFF3FFF\r\n");
                    }
                }
                // The noise-prevention and auto OffsetV switches are fixed at 0 and do not depend
                // on any setting.
                stringbuilder.AppendLine("//-------防噪声开关---------------");
                stringbuilder.AppendLine("\tNoisePreventionSwitch\t=>\t0//防噪声开关 0：关闭；1：打开");
                stringbuilder.AppendLine("\tConst_AutoSacnOffsetV\t=>\t0//上电自动扫描最佳OffsetV 0：关闭；1：打开");
                // AppendLine uses Environment.NewLine, which is "\r\n" on Windows. Mixing it with
                // the explicit "\r\n" appends therefore gives uniform line endings there.
                stringbuilder.AppendLine();

                // The T_Watch block is written only when SetTWatch is set. Const_EN_Uart is
                // written as 1 whenever the block appears.
                if (ArgumentList.SetTWatch)
                {
                    stringbuilder.Append("//-------上位机参数设定---------------\r\n");
                    stringbuilder.Append("T_Watch_Set:\r\n");

                    stringbuilder.Append("\tConst_EN_Uart\t\t=>\t1\t\t//Uart使能, 0:Uart除能\t1:Uart置能\r\n");
                    stringbuilder.Append("\t\t\t\t\t\t\t\t\t//需要接上位机时请将Const_EN_Uart置能,不用上位机请除能\r\n");
                    stringbuilder.Append("\t\t\t\t\t\t\t\t\t//此处除能后其他上位机参数无效\r\n");
                    stringbuilder.Append("\t\t\t\t\t\t\t\t\t//default:0\r\n");

                    // Wake model index 0 or 1 writes Const_Uart_Wakeup_Mode with that value. Index
                    // 2 instead writes the send-directly flag and a GPIO_UART_TX define. Any other
                    // index writes none of these lines.
                    if (ArgumentList.WakeTWatchModelList.IndexOf(ArgumentList.SetTWatchWakeModel) == 0)
                    {
                        stringbuilder.Append("\tConst_Uart_Wakeup_Mode=>0\t\t//上位机唤醒方式，0:低电平唤醒(>0.5s) 1:上位机T-Watch唤醒\r\n");
                        stringbuilder.Append("\t\t\t\t\t\t\t\t\t//default:1\r\n");
                    }
                    else if (ArgumentList.WakeTWatchModelList.IndexOf(ArgumentList.SetTWatchWakeModel) == 1)
                    {
                        stringbuilder.Append("\tConst_Uart_Wakeup_Mode=>1\t\t//上位机唤醒方式，0:低电平唤醒(>0.5s) 1:上位机T-Watch唤醒\r\n");
                        stringbuilder.Append("\t\t\t\t\t\t\t\t\t//default:1\r\n");
                    }
                    else if (ArgumentList.WakeTWatchModelList.IndexOf(ArgumentList.SetTWatchWakeModel) == 2)
                    {
                        stringbuilder.Append("\tConst_Uart_Send_Directly => 1\t//1:Uart上电直接发送数据\r\n");
                        // In send-directly mode, SetWakeTWatchPin is turned into bit form, for
                        // example "PA5" to "PA.5", so it needs at least two characters.
                        stringbuilder.Append("\t#define\tGPIO_UART_TX  " + ArgumentList.SetWakeTWatchPin.Insert(2, ".") + "\t\t//Uart直接发送数据时的IO,注意：需要IO未使用,否则会导致时序错乱\r\n");
                    }


                    // Baud rate by PMode index: without multi mode, 38400. With it, indexes 0, 1
                    // and 3 give 38400, indexes 2 and 4 give 19200, index 5 gives 9600, and any
                    // other index, including -1, gives 19200.
                    if (!ArgumentList.SetMultiPro)
                    {
                        stringbuilder.Append("\tUART_BaudRate\t\t=>\t38400\t//UART波特率:9600-56000\r\n");
                    }
                    else if (ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 0)
                    {
                        stringbuilder.Append("\tUART_BaudRate\t\t=>\t38400\t//UART波特率:9600-56000\r\n");
                    }
                    else if (ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 1)
                    {
                        stringbuilder.Append("\tUART_BaudRate\t\t=>\t38400\t//UART波特率:9600-56000\r\n");
                    }
                    else if (ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 2)
                    {
                        stringbuilder.Append("\tUART_BaudRate\t\t=>\t19200\t//UART波特率:9600-56000\r\n");
                    }
                    else if (ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 3)
                    {
                        stringbuilder.Append("\tUART_BaudRate\t\t=>\t38400\t//UART波特率:9600-56000\r\n");
                    }
                    else if (ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 4)
                    {
                        stringbuilder.Append("\tUART_BaudRate\t\t=>\t19200\t//UART波特率:9600-56000\r\n");
                    }
                    else if (ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 5)
                    {
                        stringbuilder.Append("\tUART_BaudRate\t\t=>\t9600\t//UART波特率:9600-56000\r\n");
                    }
                    else
                    {
                        stringbuilder.Append("\tUART_BaudRate\t\t=>\t19200\t//UART波特率:9600-56000\r\n");
                    }
                    stringbuilder.Append("\t\t\t\t\t\t\t\t\t//default:38400\r\n");
                    // With an empty pin, the whole interrupt section is skipped. Only PA0 and PA5
                    // produce an Interrupt_Uart line, 0 and 1 respectively. Any other pin gets
                    // only the legend lines that follow.
                    if (ArgumentList.SetWakeTWatchPin != "")
                    {
                        switch (ArgumentList.SetWakeTWatchPin)
                        {
                            case "PA0":
                                stringbuilder.Append("\tInterrupt_Uart\t\t=>\t0\t\t//UART中断及传输端口选择\r\n");
                                break;
                            case "PA5":
                                stringbuilder.Append("\tInterrupt_Uart\t\t=>\t1\t\t//UART中断及传输端口选择\r\n");
                                break;
                        }
                        stringbuilder.Append("\t\t\t\t\t\t\t\t\t//0:PA0中断  1:PA5中断\tdefault:0\r\n");
                        stringbuilder.Append("\t\t\t\t\t\t\t\t\t//注意:仿真时不支持PA5中断\r\n");
                        stringbuilder.Append("\t\t\t\t\t\t\t\t\t//实际IC烧录建议使用PA5\r\n");
                    }
                }

                // The debug switches are written commented out with "//". Each one stays off until
                // it is uncommented in the generated file.
                stringbuilder.Append("//--------触摸测试开关--------------\r\n");
                stringbuilder.Append("//\tT_Key_Debug\t\t=>\t1\t\t//打开可在Log中看到已打开通道的触摸信号\t1:打开\t0:关闭\tdefault:0\r\n");
                stringbuilder.Append("//\tT_Key_Debug_Data=>\t1\t\t//显示实际值和环境值\r\n");
                stringbuilder.Append("//\tDis_Chk_Rank\t=>\t1;\t\t//不检查滤波配置\r\n");
                stringbuilder.Append("//-------------------------------------------------\r\n");
                //读取AD值输出
                stringbuilder.AppendLine("//--------读取VDD电压AD值开关--------------");
                // The VDD reading switch is fixed at 0. The extern declaration and the formula
                // comment are written whether or not it is enabled.
                stringbuilder.AppendLine("\tGetVDDValue_ON\t=>\t0");
                stringbuilder.AppendLine("extern byte GetVDD_Value;//VDD电压AD值 数据长度为8位");
                stringbuilder.AppendLine("/*");
                stringbuilder.AppendLine("采样周期：每轮触摸扫描前进行1次；");
                stringbuilder.AppendLine("计算公式：实际VDD电压(V)=1.92*VDD电压AD值/256*4");
                stringbuilder.AppendLine("假设 GetVDD_Value为110，则实际VDD电压=1.92*110/256*4=3.3V");
                stringbuilder.AppendLine("*/");
                // Everything from Lib_H_Bottom on is fixed reference text describing the library
                // functions and registers. None of it depends on settings.
                stringbuilder.Append("Lib_H_Bottom:\r\n");
                stringbuilder.Append("//\t库内主要函数说明\r\n");
                stringbuilder.Append("//***********************************//\r\n");
                stringbuilder.Append("//Env_Fix\tT_Keyx\t\t\t\t//强制修复环境值到当前实际值，x表示常数\r\n");
                stringbuilder.Append("//void\tTK_Init_Auto(void);\t\t//根据Const_T_Key_VRef和Const_EN_CH_T_Keyx自动初始化T_Key相关寄存器\r\n");
                stringbuilder.Append("\t\t\t\t\t\t\t\t//如若中途改变通道请使用T_Key_Scan_Reg寄存器,对应Const_EN_CH_T_Keyx应置1\r\n");
                stringbuilder.Append("//void\tT_Key_Scan(void);\t\t//T_Key扫描函数(非阻塞式分步骤轮询)\r\n");
                stringbuilder.Append("//void\tT_Key_Data_Ref_Initial(void);\t//初始化第一笔触摸环境修正值\r\n");
                stringbuilder.Append("//void\tGet_T_Key_Signal(void);\t//根据TK扫描结果判断按键是否成立并给出按键信号 T_Key1_Signal - T_Key12_Signal\r\n");
                stringbuilder.Append("//void\tUart_Auto(void);\t\t//Uart自动初始化\r\n");
                stringbuilder.Append("//void\tSleep_Mode(void);\t\t//睡眠模式,根据Const_Wakeup_CH_T_Keyx和Const_EN_CH_T_Keyx的设定唤醒\r\n");
                stringbuilder.Append("//T_Key_Scan_Reg\t\t\t\t//TK扫描寄存器(16位) \r\n");
                stringbuilder.Append("//T_Key_Signal\t\t\t\t\t//按键标志寄存器(16位) \r\n");
                stringbuilder.Append("//----------------------------------*/\r\n");

                // The text is encoded as GB2312 so that the Chinese comments become that code
                // page's bytes, and it is written in one call inside the using block, which closes
                // the stream afterwards.
                byte[] all = Encoding.GetEncoding("GB2312").GetBytes(stringbuilder.ToString());
                fs.Write(all, 0, all.Length);
            }
        }
    }
}
