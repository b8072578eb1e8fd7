/*
 * Builds a plain-text configuration header of "Name => value" settings and descriptive comment
 * lines for a touch-key library, then writes it to the path it is given. One private method reads
 * TouchPinItemList, ArgumentList, SetChip and SetPack from the partial view model and changes none
 * of them. It appends sections to a single StringBuilder in a fixed order, and flags decide which
 * optional sections appear. Wake-up lines are gathered in a separate list and sorted by channel
 * number before they are appended. The finished text is encoded once and written in a single call,
 * so an exception while building leaves an empty file.
 */
using AlvaRix.Common;
using AlvaRix.Model;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Input;

namespace AlvaRix.ViewModel
{
    public partial class MainViewModel : NotifyBase
    {
        #region 生成Lib_H_.h头文件
        #region 生成英文版Lib_H_Pms160文件
        /// <summary>
        /// Writes the header to the given file path. The order of the Append calls is the order of
        /// the sections in the output. Each section is either unconditional or gated by one flag or
        /// list count. Most channel-specific keys are built by appending a channel suffix, taken
        /// from the pin name, to a fixed prefix.
        /// </summary>
        private void Create_lib_h_file_En_pms160B(string file)
        {
            // Holds wake-up lines from two sources, touch pins marked Wake and enabled slider
            // ranks, so they can be sorted together by channel number before output. Only the
            // not-general-mode branch fills it.
            List<String> wakeUpList = new List<String>();
            // FileMode.Create truncates an existing file or creates a new one. The file is opened
            // before any text is built, so a failure later in the method leaves it empty, and the
            // using block closes it after the single write at the end.
            using (FileStream fs = new FileStream(file, FileMode.Create))
            {
                //文件说明
                StringBuilder sb = new StringBuilder();
                sb.Append("//-----------------------------------\r\n");
                sb.Append("/*\r\n");
                sb.Append("\t\t*Please view the update record in the log window after running the program\r\n");
                sb.Append("\t\t*if you have any questions about the use of this library, you can consult the relevant agent engineering personnel\r\n");
                sb.Append("\t\t*Or add QQ group :100000001\r\n");
                sb.Append("*/\r\n");
                sb.Append("//-----------------------------------\r\n");

                //Begin
                sb.Append("//Note: Please preset the following configuration before using this library\r\n");
                sb.Append("//-----------------------------------\r\n");
                // "Lib_H_Top:" pairs with the "Lib_H_Bottom:" line written near the end; the
                // settings sections sit between these two label lines.
                sb.Append("Lib_H_Top:\r\n");

                //包含空闲管脚配置
                sb.Append(SetChip + "_Set:\r\n");
                sb.Append("//-----------------------------------------------\r\n");
                // The text returned for the selected SetChip and SetPack is inserted verbatim
                // between the two dashed rules, so any line endings in it come from
                // GetPackageView.
                PackageView pv = new PackageView();
                sb.Append(pv.GetPackageView(SetChip, SetPack));
                sb.Append("//-----------------------------------------------\r\n");

                //包含 Const_EN_CH_T_Key => 1的配置
                if (TouchPinItemList.Count > 0)
                {
                    sb.Append("\t//T_Key Channel enablement setting\r\n");
                    sb.Append("Touch_Channel_Selection:\r\n");
                    for (int i = 0; i < TouchPinItemList.Count; i++)
                    {
                        // The channel suffix is the two characters at index 2 of PinName, trimmed.
                        // If those characters are "7 ", the key becomes Const_EN_CH_T_Key7.
                        // PinName must be at least four characters long, or Substring throws.
                        sb.Append("\tConst_EN_CH_T_Key" + TouchPinItemList[i].PinName.Substring(2, 2).Trim() + "\t=>\t1\r\n");
                    }
                    sb.Append("//-----------------------------------\r\n");
                }

                //判断是否选择一般按键的模式
                if (!ArgumentList.GeneralModel)
                {
                    sb.Append("//-----------------------------------\r\n");
                    sb.Append("/******When the main program is in power-saving mode, the program will sleep. The following wake channels need to be set******/\r\n");
                    sb.Append("\t//T_Key wakes up the channel enable setting\r\n");
                    sb.Append("Touch_Wakeup_Channel_Selection:\r\n");

                    #region 包含唤醒选择的触摸按键和滑条

                    //非滑条模式
                    if (TouchPinItemList.Count > 0)
                    {
                        for (int i = 0; i < TouchPinItemList.Count; i++)
                        {
                            if (TouchPinItemList[i].Wake)
                            {
                                // The line is built with a fixed 22-character prefix, a tab plus
                                // "Const_Wakeup_CH_T_Key", so the channel digits start at index
                                // 22. The sort below relies on this.
                                wakeUpList.Add("\tConst_Wakeup_CH_T_Key" + TouchPinItemList[i].PinName.Substring(2, 2).Trim() + "\t=>\t1");
                            }
                        }
                    }
                    //滑条模式(_Rank的)
                    if (ArgumentList.SetSliderWake1)
                    {
                        wakeUpList.Add("\tConst_Wakeup_CH_T_Key" + ArgumentList.SetSliderRank1.Substring(2, 2).Trim() + "\t=>\t1");
                    }
                    if (ArgumentList.SetSliderWake2)
                    {
                        wakeUpList.Add("\tConst_Wakeup_CH_T_Key" + ArgumentList.SetSliderRank2.Substring(2, 2).Trim() + "\t=>\t1");
                    }
                    if (ArgumentList.SetSliderWake3)
                    {
                        wakeUpList.Add("\tConst_Wakeup_CH_T_Key" + ArgumentList.SetSliderRank3.Substring(2, 2).Trim() + "\t=>\t1");
                    }
                    if (ArgumentList.SetSliderWake4)
                    {
                        wakeUpList.Add("\tConst_Wakeup_CH_T_Key" + ArgumentList.SetSliderRank4.Substring(2, 2).Trim() + "\t=>\t1");
                    }
                    if (ArgumentList.SetSliderWake5)
                    {
                        wakeUpList.Add("\tConst_Wakeup_CH_T_Key" + ArgumentList.SetSliderRank5.Substring(2, 2).Trim() + "\t=>\t1");
                    }
                    if (ArgumentList.SetSliderWake6)
                    {
                        wakeUpList.Add("\tConst_Wakeup_CH_T_Key" + ArgumentList.SetSliderRank6.Substring(2, 2).Trim() + "\t=>\t1");
                    }

                    //将wakeUpList集合的内容追加到sb
                    if (wakeUpList.Count > 0)
                    {
                        //对触摸按键list进行排序
                        wakeUpList.Sort(delegate (string a, string b)
                        {
                            // Sorts numerically by the channel at index 22, so channel 10 comes
                            // after 9 rather than after 1. For "\tConst_Wakeup_CH_T_Key5\t=>\t1",
                            // Substring(22, 2) is "5\t" and Trim gives 5. For "...T_Key12..." it
                            // gives 12. Convert.ToInt32 throws if those characters are not a
                            // number.
                            return (Convert.ToInt32(a.Substring(22, 2).Trim())).CompareTo(Convert.ToInt32(b.Substring(22, 2).Trim()));
                        });

                        foreach (string s in wakeUpList)
                        {
                            sb.Append(s + "\r\n");
                        }
                    }

                    #endregion

                    sb.Append("//-----------------------------------\r\n");
                    // SetInterval is written as it stands. The 50-500 range and the default of 100
                    // appear only as comment text in the generated file and are not checked here.
                    sb.Append("\tConst_Wakeup_Timing\t=>\t" + ArgumentList.SetInterval + "\t\t\t//T_KEY scan interval during sleep, unit MS (Note: this time is timed with ILRC, there is a certain temperature difference and pressure difference)\r\n"
                        + "\t\t\t\t\t\t\t\t\t\t//Range:50-500\r\n"
                        + "\t\t\t\t\t\t\t\t\t\t//Default:100\r\n");

                    #region 包含唤醒IO口配置
                    // m counts the checked wake pins so that only the second and later conditions
                    // get a " || " separator.
                    int m = 0;
                    string stringIO = "";
                    foreach (IoWakePin i in ArgumentList.IoWakeLists)
                    {
                        if (i.IsChecked)
                        {
                            if (m == 0)
                            {
                                if (i.WakeType == "VIL")
                                {
                                    // Insert(2, ".") turns a pin such as "PA3" into "PA.3". A VIL
                                    // wake type means wake on low, written as ==0. Any other type
                                    // means wake on high, written as ==1. With PA3 as VIL and PB1
                                    // as another type, the result is "PA.3==0 || PB.1==1".
                                    stringIO = stringIO + i.WakePin.Insert(2, ".") + "==0";
                                }
                                else
                                {
                                    stringIO = stringIO + i.WakePin.Insert(2, ".") + "==1";
                                }
                            }
                            else
                            {
                                if (i.WakeType == "VIL")
                                {
                                    stringIO = stringIO + " || " + i.WakePin.Insert(2, ".") + "==0";
                                }
                                else
                                {
                                    stringIO = stringIO + " || " + i.WakePin.Insert(2, ".") + "==1";
                                }
                            }
                            m++;
                        }
                    }
                    // When no IO pin is checked, no IO_Wakeup_set define is emitted at all.
                    if (m > 0 && stringIO != "")
                    {
                        sb.Append("\t#define\tIO_Wakeup_set\t(" + stringIO + ")\t\t//IO awakening conditions set, such as(PA.3==1 || PA.5==0)\r\n"
                            + "\t\t\t\t\t\t\t\t\t//Padier or Pbdier corresponding bits are set to 1\r\n");
                    }

                    #endregion
                }

                //包含灵敏度设置 Const_SEN_T_Key 配置
                if (TouchPinItemList.Count > 0)
                {
                    sb.Append("\t//T_KEY Sensitivity setting Sensitivity = (Actual value / Environmental value) * 10\r\n");
                    sb.Append("Touch_Sensitivity_Set:\r\n");
                    for (int i = 0; i < TouchPinItemList.Count; i++)
                    {
                        // Only the first channel's sensitivity line carries the range and default
                        // note; later lines hold just the value.
                        if (i == 0)
                        {
                            // Sen is appended as it stands, with no check against the 12-100 range
                            // given in the note.
                            sb.Append("\tConst_SEN_T_Key" + TouchPinItemList[i].PinName.Substring(2, 2).Trim() + "\t\t=>\t" + TouchPinItemList[i].Sen + "\t//Range: 12 - 100, default: 12. The smaller the value, the more sensitive it is.\r\n");
                        }
                        else
                        {
                            sb.Append("\tConst_SEN_T_Key" + TouchPinItemList[i].PinName.Substring(2, 2).Trim() + "\t\t=>\t" + TouchPinItemList[i].Sen + "\r\n");
                        }
                    }
                    sb.Append("//-----------------------------------\r\n");
                }

                //滑条设置 SetSlider
                if (ArgumentList.SetSlider)
                {
                    sb.Append("//------------------------------------\r\n");
                    sb.Append("\t//Slider setting section\r\n");
                    sb.Append("Touch_Slider_Set:\r\n");
                    sb.Append("\tConst_En_Slider_A\t=>\t1\t//6Key slider enable\r\n");

                    //是否是方向滑条
                    if (!ArgumentList.SetSliderType)
                    {
                        sb.Append("\tDirection_switch\t=>\t1\t//Slider direction judgment switch can be used as direction slider\r\n");
                    }
                    //Slider_T_Key1 - 6
                    if (ArgumentList.EnableSliderRank1)
                    {
                        // Remove drops the last six characters of the rank string and keeps the
                        // rest inside quotes. For a ten-character string, the first four
                        // characters are kept. A string shorter than six characters makes Remove
                        // throw.
                        sb.Append("\tSlider_T_Key1\t=>\t'" + ArgumentList.SetSliderRank1.Remove(ArgumentList.SetSliderRank1.Length - 6, 6) + "';\r\n");
                    }
                    if (ArgumentList.EnableSliderRank2)
                    {
                        sb.Append("\tSlider_T_Key2\t=>\t'" + ArgumentList.SetSliderRank2.Remove(ArgumentList.SetSliderRank2.Length - 6, 6) + "';\r\n");
                    }
                    if (ArgumentList.EnableSliderRank3)
                    {
                        sb.Append("\tSlider_T_Key3\t=>\t'" + ArgumentList.SetSliderRank3.Remove(ArgumentList.SetSliderRank3.Length - 6, 6) + "';\r\n");
                    }
                    if (ArgumentList.EnableSliderRank4)
                    {
                        sb.Append("\tSlider_T_Key4\t=>\t'" + ArgumentList.SetSliderRank4.Remove(ArgumentList.SetSliderRank4.Length - 6, 6) + "';\r\n");
                    }
                    if (ArgumentList.EnableSliderRank5)
                    {
                        sb.Append("\tSlider_T_Key5\t=>\t'" + ArgumentList.SetSliderRank5.Remove(ArgumentList.SetSliderRank5.Length - 6, 6) + "';\r\n");
                    }
                    if (ArgumentList.EnableSliderRank6)
                    {
                        sb.Append("\tSlider_T_Key6\t=>\t'" + ArgumentList.SetSliderRank6.Remove(ArgumentList.SetSliderRank6.Length - 6, 6) + "';\r\n");
                    }
                    // The slider sensitivity is emitted without checking it against the 0-210
                    // range stated in the generated comment.
                    sb.Append("\tConst_SEN_Slider_A=>\t" + ArgumentList.SetSliderSen + "    //Set the slider sensitivity, Max=210,Min=0, the sensitivity should be set, the greater the value, the higher the sensitivity\r\n");
                    sb.Append("\t\t\t\t\t\t\t\t////0: least sensitive 210: most sensitive default:180\r\n");
                    sb.Append("//------------------------------------\r\n");
                }

                //包含Environment value correction after Touch
                if (TouchPinItemList.Count > 0)
                {
                    sb.Append("\t//Whether to continue to modify the environment value after touching the button//0: continue;\t1: close\r\n");
                    for (int i = 0; i < TouchPinItemList.Count; i++)
                    {
                        // The mapping is inverted on purpose to match the header's convention of 0
                        // = keep correcting and 1 = stop. A pin with Modify set gets 0, and one
                        // without it gets 1.
                        if (TouchPinItemList[i].Modify)
                        {
                            sb.Append("\tConst_Press_Fix_T_Key" + TouchPinItemList[i].PinName.Substring(2, 2).Trim() + "\t=>\t0\r\n");
                        }
                        else
                        {
                            sb.Append("\tConst_Press_Fix_T_Key" + TouchPinItemList[i].PinName.Substring(2, 2).Trim() + "\t=>\t1\r\n");
                        }
                    }
                    sb.Append("//-------------------------------------\r\n");
                }

                //包含实际的触摸按键的参数设定
                sb.Append("\t//Actual touch key Settings\r\n");
                // The value written is the position of the selected entry in its option list, so
                // the order of TchLdoList sets the number. The first entry gives 0, which matches
                // "0:1.92V". AppendLine adds the system newline after the explicit "\r\n"
                // sequences inside the string.
                sb.AppendLine("\tConst_TCH_LDO\t\t=>\t" + ArgumentList.TchLdoList.IndexOf(ArgumentList.SetTchLdo) + ";\t\t\t//Touch LDO voltage selection Note: Supply voltage > Touch LDO voltage\r\n"
                    + "\t\t\t\t\t\t\t\t\t\t//Range:\t0:1.92V, 1:3.84V\r\n"
                    + "\t\t\t\t\t\t\t\t\t\t//Default: 0");
                // Only the first two characters of the selection are written. A selection such as
                // "16-bit" yields 16, so each option must begin with its two-digit bit count.
                sb.AppendLine("\tConst_TCH_Bits\t\t=>\t" + ArgumentList.SetTchBits.Substring(0, 2) + ";\t\t\t//Resolution selection: The higher the bit depth, the more sensitive it is; the lower the bit depth, the more stable it is\r\n"
                    + "\t\t\t\t\t\t\t\t\t\t//Range: 16:16-bit,15:15-bit, 14:14-bit, 13:13-bit\r\n"
                    + "\t\t\t\t\t\t\t\t\t\t//Default: 16");
                // The clock and filter selections are written as quoted text, with no index
                // lookup, unlike the LDO and trigger settings.
                sb.AppendLine("\tConst_TCH_TClock\t=>  '" + ArgumentList.SetTchClk + "'" + "\t\t//Touch clock selection\r\n"
                    + "\t\t\t\t\t\t\t\t\t\t//Range:4M, 2M, 1M, 0.5M");
                sb.AppendLine("\tConst_TCH_TFFreq\t=>  '" + ArgumentList.SetTchFreq + "'" + "\t\t//Touch channel, digital filter passband selection\r\n"
                    + "\t\t\t\t\t\t\t\t\t\t//取值范围:20K, 40K, 80K, 100K");
                //包含每一个触摸通道的参数
                if (TouchPinItemList.Count > 0)
                {
                    for (int i = 0; i < TouchPinItemList.Count; i++)
                    {
                        // The same two-character channel suffix as the enable lines is reused
                        // here, so each parameter block lines up with its Const_EN_CH_T_Key entry.
                        string stringChannel = TouchPinItemList[i].PinName.Substring(2, 2).Trim();//后缀通道号
                        sb.AppendLine("//Touch channel " + stringChannel + " parameter setting");
                        sb.AppendLine("\tConst_TCH_DFS_CH" + stringChannel + "\t\t=>  " + TouchPinItemList[i].SetDfs + "\t" + "\t//Touch channel " + stringChannel + " selection of sample size for digital filter");
                        sb.AppendLine("\tConst_TCH_OffestC_CH" + stringChannel + "\t=>  '" + TouchPinItemList[i].SetOffestC + "'" + "\t//Touch channel " + stringChannel + " touch compensation capacitor setting\r\n"
                            + "\t\t\t\t\t\t\t\t\t\t//Range:'3x', '4x', '5x', '6x', '7x', '8x', '9x', '10x'\r\n"
                            + "\t\t\t\t\t\t\t\t\t\t//Note: When the environmental interference is small, a large capacitor can be selected to increase sensitivity. Conversely, a small capacitor can be selected to increase noise tolerance");
                        sb.AppendLine("\tConst_TCH_OffestV_CH" + stringChannel + "\t=>  " + TouchPinItemList[i].SetOffestV + "\t\t//Touch channel " + stringChannel + " touch compensation capacitor setting\r\n"
                            + "\t\t\t\t\t\t\t\t\t\t//Range:n*60mV, n=1~32\r\n"
                            + "\t\t\t\t\t\t\t\t\t\t//Note: The LDO voltage should be 1.92V, and it should be found from 14 to above; The LDO voltage should be 3.84V, and it should be found from 31 downwards;");
                    }
                    sb.Append("//-------------------------------------\r\n");
                }

                //包含环境修正与抗干扰设置部分
                sb.Append("//------Touch environment correction and anti-interference Settings-----\r\n");
                sb.Append("Touch_Ref_and_Noise_Set:\r\n");
                // The trigger logic, sleep fix mode and scan mode values are the positions of the
                // selections in their lists, so each list's order must match the 0/1/2 meanings
                // listed in the generated comments.
                sb.Append("\tConst_Touch_Trigger_Logic_Selection\t=>\t" + ArgumentList.TriggerModelList.IndexOf(ArgumentList.SetTriggerModel) + "\t//0: normal touch release mode. 1:  edge touch release mode\r\n"
                    + "\tSleeping_EnvFix_Mode \t=>  " + ArgumentList.SleepEnvFixList.IndexOf(ArgumentList.SetSleepEnvFix) + "\t//Repair mode for environmental values in sleep mode \r\n"
                    + "\t\t\t\t\t\t\t\t\t//0: Only correct the touch channel that opens the wake-up channel\r\n"
                    + "\t\t\t\t\t\t\t\t\t//1: After awakening, forcibly correct the environment values for channels that have not been set up with wake-up\r\n"
                    + "\t\t\t\t\t\t\t\t\t//2: Correction of environmental values during sleep, but without wake-up function\r\n"
                    + "\t\t\t\t\t\t\t\t\t//default:1\r\n"
                    + "\tIs_TkScan_EarlyEnd      =>  " + ArgumentList.ScanModeList.IndexOf(ArgumentList.SetScanMode) + "\t//0:Touch requires all channels to be scanned before responding\r\n"
                    + "\t\t\t\t\t\t\t\t\t//1: The single touch channel will respond immediately when touched\r\n"
                    + "\t\t\t\t\t\t\t\t\t//default: 0\r\n"
                    + "\tConst_T_Key_Smooth_Rank\t=>\t" + ArgumentList.SetSmoothRank + "\t//Tk sampling filter level, the larger the value, the smoother the filter, and the longer the sampling time\r\n"
                    + "\t\t\t\t\t\t\t\t\t//Option value: 1, 2, 3, 4, 5, 6\r\n"
                    + "\t\t\t\t\t\t\t\t\t//default: 1\r\n"
                    + "\tT_Key_Release_Ratio \t=> \t" + ArgumentList.SetReleaseRatio + "\t//Tk release ratio. When Tk triggers, the touch value is considered to be released only when the touch value is recalled to a certain value below the trigger threshold (Tk release ratio)\r\n"
                    + "\t\t\t\t\t\t\t\t\t//Professional parameters, carefully adjusted, if the margin is set too large, may lead to TK triggered, unable to release\r\n"
                    + "\t\t\t\t\t\t\t\t\t//Range: 0-10\r\n"
                    + "\t\t\t\t\t\t\t\t\t//default: 1\r\n");

                // The fast-recover switch and Const_Env_Dw_Fix_Cnt are only written when
                // environment fixing is on. When it is off, only the Const_Env_Fix => 0 line and
                // its notes appear.
                if (ArgumentList.SetEnvFix)
                {
                    sb.Append("\tConst_Env_Fix\t\t\t=>\t1\t//Environment value modifies the main switch\r\n"
                        + "\t\t\t\t\t\t\t\t\t//Range: 0:close，1:open\r\n"
                        + "\t\t\t\t\t\t\t\t\t//Default: 1\r\n");
                    if (ArgumentList.SetFastRecover)
                    {
                        sb.Append("\tConst_Fast_Recover\t\t=>\t1\t//Touch button quick recovery switch (quick recovery of environment value after key release)\r\n");
                    }
                    else
                    {
                        sb.Append("\tConst_Fast_Recover\t\t=>\t0\t//Touch button quick recovery switch (quick recovery of environment value after key release)\r\n");
                    }
                    sb.Append("\t\t\t\t\t\t\t\t\t//Range: 1:open 0:close\r\n"
                        + "\t\t\t\t\t\t\t\t\t//default: 1\r\n"
                        + "\tConst_Env_Dw_Fix_Cnt\t=>\t" + ArgumentList.SetEnvDwFixCnt + "\t//The larger the value, the slower the correction. A value of 100 means that at least 100 samples of small data will be sampled before it starts to be reduced by 1\r\n"
                        + "\t\t\t\t\t\t\t\t\t//Range: 1 - 10000\r\n"
                        + "\t\t\t\t\t\t\t\t\t//default: 10\r\n");
                }
                else
                {
                    sb.Append("\tConst_Env_Fix\t\t\t=>\t0\t//Environment value modifies the main switch\r\n"
                        + "\t\t\t\t\t\t\t\t\t//Range: 0:close，1:open\r\n"
                        + "\t\t\t\t\t\t\t\t\t//Default: 1\r\n");
                }
                // The trigger-again switch is written in both branches and differs only in its 0
                // or 1 value. The shared range and default notes follow it.
                if (ArgumentList.SetTriggerAgain)
                {
                    sb.Append("\tConst_TriggerAgain_Env_Fix =>1\t//When the touch is effective, and there is another effective touch on this basis, the environment value repair is enabled\r\n");
                }
                else
                {
                    sb.Append("\tConst_TriggerAgain_Env_Fix =>0\t//When the touch is effective, and there is another effective touch on this basis, the environment value repair is enabled\r\n");
                }
                sb.Append("\t\t\t\t\t\t\t\t\t//Option value: 0:close，1:open\r\n"
                    + "\t\t\t\t\t\t\t\t\t//default: 0\r\n");
                sb.Append("//-------------------------------------\r\n");

                //包含抗干扰基准按钮设置
                sb.Append("\t//Anti-noise reference button Settings (some functions are incompatible, not ready yet)\r\n");
                sb.Append("//-------------------------------------\r\n");

                //包含是否开启程序多次写入设置
                if (ArgumentList.MultiWriteEnable)
                {
                    sb.Append("\t//Parameter multi write setting\r\n"
                        + "\tEn_Mult_Write_Para\t\t=>\t1\t\t//Set multi write parameters，Const_SEN_T_KeyX(sensitivity), Const_IFC_Count(Mode0 upper limit of IFC count), Const_IFC_Timing(Mode1 reading time of IFC)\r\n"
                        + "\t\t\t\t\t\t\t\t\t\t//Default: 0\t\t\tNote: Other parameters cannot be modified; otherwise, multi write may fail\r\n"
                        + "\tMult_Write_Para_MaxCnt\t=>\t" + ArgumentList.MultiWriteMaxCnt + "\t\t//Set the maximum allowed multi write times\r\n"
                        + "\t\t\t\t\t\t\t\t\t\t//Range:1-8\r\n"
                        + "\t\t\t\t\t\t\t\t\t\t//Default: 3\r\n"
                        + "\tMult_Write_Para_Cnt\t\t=>\t0\t\t//Current number of multi write: 0 indicates that no multi write is performed, and 1 indicates that the multi write is performed for the first time\r\n"
                        + "\t\t\t\t\t\t\t\t\t\t//Range: 0-Mult_Write_Para_MaxCnt\r\n"
                        + "\t\t\t\t\t\t\t\t\t\t//Default: 0\r\n");
                    //Check_Sum
                    if (ArgumentList.CheckSumModifyEnable)
                    {
                        sb.Append("\tUser_Define_Check_Sum\t=>\t1\t\t//Whether to allow customers to customize Check Sum;If this parameter is not specified, the CheckSum generated when Mult_Write_Para_Cnt=>0 is automatically selected\r\n"
                            + "\t\t\t\t\t\t\t\t\t\t//Range: 0:disable, 1:enable\r\n"
                            + "\t\t\t\t\t\t\t\t\t\t//Default: 0\r\n"
                            + "\tCheck_Sum_Set\t\t\t=>\t" + ArgumentList.UserDefineCheckSum + "//If User_Define_Check_Sum=>1，the Check_Sum must be specified. after the Check_Sum is specified, all multi write PDKS will use this Check_Sum; If User_Define_Check_Sum=>0，This setting is invalid\r\n"
                            + "\t\t\t\t\t\t\t\t\t\t//Range: 0x0000001-0xFF3FFF,the second Byte of any value cannot be larger than 0x3F\r\n"
                            + "\t\t\t\t\t\t\t\t\t\t//Default: 0xFF3FFF\r\n");
                    }
                }

                // Both anti-noise switches are fixed at 0. The string ends in "\r\n" and
                // AppendLine adds another newline, so a blank line follows.
                sb.AppendLine("//-------Anti noise switch---------------\r\n"
                    + "\tNoisePreventionSwitch\t\t=>\t0\t\t//Anti noise switch 0:Disable 1:Enable\r\n"
                    + "\tConst_AutoSacnOffsetV\t=>\t0//Automatically scan the optimal OffsetV when powered on 0:Disable 1:Enable\r\n");
                // The whole UART block, covering the wake mode, baud rate and interrupt port, is
                // written only when SetTWatch is set.
                if (ArgumentList.SetTWatch)
                {
                    sb.Append("//-------Parameter setting of upper computer---------------\r\n"
                        + "T_Watch_Set:\r\n"
                        + "\tConst_EN_Uart\t\t=>\t1\t\t//Uart Enable, 0:Uart Disable\t1:Uart Enable\r\n"
                        + "\t\t\t\t\t\t\t\t\t//When you need to connect to the computer, please put Const_EN_Uart on the power, please divide the power without the upper computer\r\n"
                        + "\t\t\t\t\t\t\t\t\t//The parameters of the upper computer are invalid except for energy\r\n"
                        + "\t\t\t\t\t\t\t\t\t//default:0\r\n");
                    //Uart Wake-up Mode
                    if (ArgumentList.WakeTWatchModelList.IndexOf(ArgumentList.SetTWatchWakeModel) == 0)
                    {
                        sb.Append("\tConst_Uart_Wakeup_Mode=>0\t\t//Upper computer wake-up mode: 0: low level wake-up (> 0.5S) 1: upper computer T-watch wake-up\r\n"
                            + "\t\t\t\t\t\t\t\t\t//default:1\r\n");
                    }
                    else if (ArgumentList.WakeTWatchModelList.IndexOf(ArgumentList.SetTWatchWakeModel) == 1)
                    {
                        sb.Append("\tConst_Uart_Wakeup_Mode=>1\t\t//Upper computer wake-up mode: 0: low level wake-up (> 0.5S) 1: upper computer T-watch wake-up\r\n"
                            + "\t\t\t\t\t\t\t\t\t//default:1\r\n");
                    }
                    else if (ArgumentList.WakeTWatchModelList.IndexOf(ArgumentList.SetTWatchWakeModel) == 2)
                    {
                        sb.Append("\tConst_Uart_Send_Directly => 1\t//1: Uart sends data directly when powered on\r\n"
                            + "\t#define\tGPIO_UART_TX  " + ArgumentList.SetWakeTWatchPin.Insert(2, ".") + "\t\t//When Uart sends data directly, please note that IO needs to be unused, otherwise it may cause timing errors\r\n");
                    }

                    //A Version  PmodeS     Uart BaudRate
                    //PMODE_1      A         38400bps
                    //PMODE_2      B         38400bps
                    //PMODE_3      C         19200bps
                    //PMODE_4      D         38400bps
                    //PMODE_5      E         19200bps
                    //PMODE_6      F         9600bps
                    if (!ArgumentList.SetMultiPro)
                    {
                        sb.Append("\tUART_BaudRate\t\t=>\t38400\t//UART  Baud rate:9600-56000\r\n");
                    }
                    else
                    {
                        if (ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 0)
                        {
                            sb.Append("\tUART_BaudRate\t\t=>\t38400\t//UART  Baud rate:9600-56000\r\n");
                        }
                        else if (ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 1)
                        {
                            sb.Append("\tUART_BaudRate\t\t=>\t38400\t//UART  Baud rate:9600-56000\r\n");
                        }
                        else if (ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 2)
                        {
                            sb.Append("\tUART_BaudRate\t\t=>\t19200\t//UART  Baud rate:9600-56000\r\n");
                        }
                        else if (ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 3)
                        {
                            sb.Append("\tUART_BaudRate\t\t=>\t38400\t//UART  Baud rate:9600-56000\r\n");
                        }
                        else if (ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 4)
                        {
                            sb.Append("\tUART_BaudRate\t\t=>\t19200\t//UART  Baud rate:9600-56000\r\n");
                        }
                        else if (ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 5)
                        {
                            sb.Append("\tUART_BaudRate\t\t=>\t9600\t//UART  Baud rate:9600-56000\r\n");
                        }
                        else
                        {
                            sb.Append("\tUART_BaudRate\t\t=>\t19200\t//UART  Baud rate:9600-56000\r\n");
                        }
                    }
                    sb.Append("\t\t\t\t\t\t\t\t\t//default:38400\r\n");
                    // The interrupt section is skipped when no pin is selected. PA0 writes 0 and
                    // PA5 writes 1. Any other pin writes no Interrupt_Uart line, but the three
                    // note lines are still appended.
                    if (ArgumentList.SetWakeTWatchPin != "")
                    {
                        switch (ArgumentList.SetWakeTWatchPin)
                        {
                            case "PA0":
                                sb.Append("\tInterrupt_Uart\t\t=>\t0\t\t//UART interrupt and transport port selection\r\n");
                                break;
                            case "PA5":
                                sb.Append("\tInterrupt_Uart\t\t=>\t1\t\t//UART interrupt and transport port selection\r\n");
                                break;
                        }
                        sb.Append("\t\t\t\t\t\t\t\t\t//0:PA0 interrupt  1:PA5 interrupt \tdefault:0\r\n"
                            + "\t\t\t\t\t\t\t\t\t//Note: PA5 interrupts are not supported during emulation\r\n"
                            + "\t\t\t\t\t\t\t\t\t//PA5 is recommended for actual IC burning\r\n");
                    }
                }
                // These debug switches are emitted already commented out with a leading "//", so
                // they appear in the file but have no effect until uncommented.
                sb.Append("//--------Touch test switch--------------\r\n"
                    + "//\tT_Key_Debug\t\t=>\t1\t\t//Open to see the open channel touch signal in the Log\t1:open\t0:close\tdefault:0\r\n"
                    + "//\tT_Key_Debug_Data=>\t1\t\t//Displays the actual and environment values\r\n"
                    + "//\tDis_Chk_Rank\t=>\t1;\t\t//Do not check the filtering configuration\r\n");
                // The VDD reading switch is fixed at 0. The formula text works out as 1.92 × 110 /
                // 256 × 4 = 211.2 / 256 × 4 = 0.825 × 4 = 3.3 V, matching the example given.
                sb.AppendLine("//--------Switch for reading the AD value of VDD voltage--------------");
                sb.AppendLine("\tGetVDDValue_ON\t=>\t0");
                sb.AppendLine("extern byte GetVDD_Value;//The length of the VDD voltage AD value data is 8 bits");
                sb.AppendLine("/*");
                sb.AppendLine("Sampling period: 1 time before each touch scan round");
                sb.AppendLine("Calculation formula: Actual VDD voltage (V)=1.92 * VDD voltage AD value/256 * 4");
                sb.AppendLine("Assuming GetVDD_Value is 110, the actual VDD voltage is 1.92 * 110/256 * 4 = 3.3V");
                sb.AppendLine("*/");
                sb.Append("//-------------------------------------------------\r\n");

                //End
                sb.Append("Lib_H_Bottom:\r\n");
                sb.Append("//\tDescription of main functions in the library\r\n");
                sb.Append("//***********************************//\r\n");
                sb.Append("//Env_Fix\tT_Keyx\t\t\t\t//Force the repair environment value to the current actual value, where x represents a constant\r\n");
                sb.Append("//void\tTK_Init_Auto(void);\t\t//Automatically initialize the T_KEY_VREF and Const_EN_CH_T_KEYX registers\r\n");
                sb.Append("\t\t\t\t\t\t\t\t//If you change channels halfway, use the T_KEY_SCAN_REG register, and the corresponding Const_EN_CH_T_KEYX should be set to 1\r\n");
                sb.Append("//void\tT_Key_Scan(void);\t\t//T_KEY scan function (non-blocking step-by-step polling)\r\n");
                sb.Append("//void\tT_Key_Data_Ref_Initial(void);\t//Initializes the first touch environment modifier\r\n");
                sb.Append("//void\tGet_T_Key_Signal(void);\t//According to the TK scan results, the key is determined and the key signal is given T_Key1_Signal - T_Key12_Signal\r\n");
                sb.Append("//void\tUart_Auto(void);\t\t//UART is automatically initialized\r\n");
                sb.Append("//void\tSleep_Mode(void);\t\t//Sleep mode, wake according to Const_Wakeup_CH_T_Keyx and Const_EN_CH_T_Keyx\r\n");
                sb.Append("//T_Key_Scan_Reg\t\t\t\t//TK scan register (16 bits) \r\n");
                sb.Append("//T_Key_Signal\t\t\t\t\t//Key flag register (16 bits) \r\n");
                sb.Append("//----------------------------------*/\r\n");

                // The bytes come from Encoding.Default, the platform's default encoding. Non-ASCII
                // text such as the Chinese range note is therefore stored in that encoding and not
                // in an explicitly chosen one.
                byte[] arr = Encoding.Default.GetBytes(sb.ToString());

                // The whole header is written in one call, after all sections have been built in
                // memory.
                fs.Write(arr, 0, arr.Length);
            }
        }
        #endregion
        #endregion
    }
}
