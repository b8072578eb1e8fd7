/*
 * Builds a configuration header text for a touch-key library from the view model's current
 * settings and writes it to the path it is given. The three properties raise change notifications
 * through DoNotify so that bound views see new values. Create_lib_h_file_En_pms160 reads SetChip,
 * SetPack and TouchPinItemList, plus many ArgumentList flags and selections. It appends everything
 * to one StringBuilder in a fixed order, from the header and package view through the wake,
 * sensitivity, slider and hardware sections to the UART and debug parts and the footer. Selections
 * held in option lists are mostly written as their index in the matching list, so the order of
 * those lists fixes the numbers in the output. The whole text is encoded once and written to the
 * file after every section has been built.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using AlvaRix.Common;
using AlvaRix.Model;
using AutoUpdaterDotNET;
using Microsoft.Win32;

namespace AlvaRix.ViewModel
{
    public partial class MainViewModel : NotifyBase
    {
        /// <summary>
        /// 芯片型号
        /// </summary>
        public string SetChip
        {
            get { return _setChip; }
            // Each assignment raises DoNotify with the property name, even when the value is
            // unchanged. The generator compares SetChip against one fixed chip string in several
            // places to choose chip-specific lines and defaults, so its exact text matters.
            set { _setChip = value; DoNotify("SetChip"); }
        }

        /// <summary>
        /// Package selection that is passed to PackageView.GetPackageView together with SetChip
        /// when the header is built.
        /// </summary>
        public string SetPack
        {
            get { return _setPack; }
            set { _setPack = value; DoNotify("SetPack"); }
        }

        /// <summary>
        /// Touch引脚信息
        /// </summary>
        private ObservableCollection<TouchPinItem> _touchPinItemList;
        /// <summary>
        /// Replacing the whole collection raises a notification here, while ObservableCollection
        /// reports its own additions and removals. The generator reads Count and each item's
        /// PinName, Wake, Sen and Modify without a null check, so this collection must be assigned
        /// before a file is generated.
        /// </summary>
        public ObservableCollection<TouchPinItem> TouchPinItemList
        {
            get { return _touchPinItemList; }
            set { _touchPinItemList = value; DoNotify("TouchPinItemList"); }
        }

        //制作使用库文件
        private void Create_lib_h_file_En_pms160(string file)
        {
            // Collects wake-channel lines from two sources, the touch keys and the six slider
            // ranks, so that they can be sorted by key number before they are appended. It stays
            // empty when GeneralModel is set.
            List<string> WakeUpPin = new List<string>();

            // A new PackageView is created on each call, and its text is inserted once, directly
            // after the chip label.
            var PackageView = new PackageView();
            // Every section accumulates here and reaches the file in a single write at the end, so
            // the order of the Append calls below is the order of the output.
            StringBuilder sb = new StringBuilder();

            // FileMode.Create creates the file or truncates an existing one. The stream is opened
            // before any text is built, so an exception while building leaves the target file
            // empty. The using block still closes the handle in that case.
            using (FileStream fs = new FileStream(file, FileMode.Create))
            {
                #region 库文件头
                // This fixed header text is written for every chip and setting. The labels
                // Lib_H_Top here and Lib_H_Bottom at the end bracket all the generated
                // configuration.
                sb.Append("//-----------------------------------" + Environment.NewLine);
                sb.Append("/*" + Environment.NewLine);
                sb.Append("		*Please view the update record in the log window after running the program" + Environment.NewLine);
                sb.Append("		*if you have any questions about the use of this library, you can consult the relevant agent engineering personnel" + Environment.NewLine);
                sb.Append("		*Or add QQ group :123456789" + Environment.NewLine);
                sb.Append("*/" + Environment.NewLine);
                sb.Append("//-----------------------------------" + Environment.NewLine);
                sb.Append("//Note: Please preset the following configuration before using this library" + Environment.NewLine);
                sb.Append("//-----------------------------------" + Environment.NewLine);
                sb.Append("Lib_H_Top:" + Environment.NewLine);
                // The chip name becomes a label: a SetChip of "ABC" gives "ABC_Set:". A null
                // SetChip concatenates as empty and gives "_Set:".
                sb.Append(SetChip + "_Set:" + Environment.NewLine);
                sb.Append("//-----------------------------------------------" + Environment.NewLine);

                //封装
                sb.Append(PackageView.GetPackageView(SetChip, SetPack));

                // Separator that closes the header. The configuration sections start after it.
                sb.Append("//-----------------------------------------------" + Environment.NewLine);
                #endregion
                #region 配置

                #region 配置引脚
                //配置引脚
                if (TouchPinItemList.Count > 0)
                {
                    // Written only when at least one touch pin exists. One enable line per pin
                    // follows, in collection order, with each value fixed at 1.
                    sb.Append("	//T_Key Channel enablement setting" + Environment.NewLine);
                    sb.Append("Touch_Channel_Selection:" + Environment.NewLine);

                    for (int i = 0; i < TouchPinItemList.Count; i++)
                    {
                        // The key number is the two characters of PinName starting at index 2,
                        // with spaces trimmed. Characters "7 " give Const_EN_CH_T_Key7 => 1, and
                        // "12" gives CH_T_Key12. PinName must be at least four characters long, or
                        // Substring throws ArgumentOutOfRangeException.
                        sb.Append("	Const_EN_" + "CH_T_Key" + TouchPinItemList[i].PinName.Substring(2, 2).Trim() + "	=>	" + "1" + Environment.NewLine);
                    }
                    sb.Append("//-----------------------------------" + Environment.NewLine);
                }

                #endregion

                #region 是否高级唤醒附加条件选择
                // When GeneralModel is false, the sleep wake section is written. When it is true,
                // this whole section is left out, including the wake channels, the scan interval,
                // the wake timer and the IO wake conditions.
                if (!ArgumentList.GeneralModel)
                {
                    sb.Append("//-----------------------------------" + Environment.NewLine);
                    sb.Append("/******When the main program is in power-saving mode, the program will sleep. The following wake channels need to be set******/" +
                              Environment.NewLine);

                    sb.Append("	//T_KEY wakes up the channel enable setting" + Environment.NewLine);
                    // This label is written even when no wake line follows, for example when no
                    // pin has Wake set and every slider wake flag is off.
                    sb.Append("Touch_Wakeup_Channel_Selection:" + Environment.NewLine);
                    if (TouchPinItemList.Count > 0)
                    {
                        for (int i = 0; i < TouchPinItemList.Count; i++)
                        {
                            // Only pins whose Wake flag is set get a wake line. The key number is
                            // taken from the same PinName characters as the enable lines above.
                            if (TouchPinItemList[i].Wake)
                            {
                                WakeUpPin.Add("	Const_Wakeup_" + "CH_T_Key" + TouchPinItemList[i].PinName.Substring(2, 2).Trim() + "	=>	" + "1");
                            }

                        }
                    }
                    // Each of the six slider wake flags adds a wake line for the key named by its
                    // rank selection, read from characters 2 and 3 of the rank text. That text
                    // must therefore be at least four characters long. A key chosen both as a
                    // waking touch pin and as a waking slider rank yields two identical lines.
                    if (ArgumentList.SetSliderWake1)
                    {

                        WakeUpPin.Add("	Const_Wakeup_" + "CH_T_Key" + ArgumentList.SetSliderRank1.Substring(2, 2).Trim() + "	=>	" + "1");
                    }
                    if (ArgumentList.SetSliderWake2)
                    {

                        WakeUpPin.Add("	Const_Wakeup_" + "CH_T_Key" + ArgumentList.SetSliderRank2.Substring(2, 2).Trim() + "	=>	" + "1");
                    }
                    if (ArgumentList.SetSliderWake3)
                    {

                        WakeUpPin.Add("	Const_Wakeup_" + "CH_T_Key" + ArgumentList.SetSliderRank3.Substring(2, 2).Trim() + "	=>	" + "1");
                    }
                    if (ArgumentList.SetSliderWake4)
                    {

                        WakeUpPin.Add("	Const_Wakeup_" + "CH_T_Key" + ArgumentList.SetSliderRank4.Substring(2, 2).Trim() + "	=>	" + "1");
                    }
                    if (ArgumentList.SetSliderWake5)
                    {

                        WakeUpPin.Add("	Const_Wakeup_" + "CH_T_Key" + ArgumentList.SetSliderRank5.Substring(2, 2).Trim() + "	=>	" + "1");
                    }
                    if (ArgumentList.SetSliderWake6)
                    {

                        WakeUpPin.Add("	Const_Wakeup_" + "CH_T_Key" + ArgumentList.SetSliderRank6.Substring(2, 2).Trim() + "	=>	" + "1");
                    }
                    if (WakeUpPin.Count > 0)
                    {
                        // Every wake line begins with a tab, "Const_Wakeup_" and "CH_T_Key", which
                        // is 1 + 13 + 8 = 22 characters, so index 22 is where the key number
                        // starts. "…T_Key5\t=>" gives "5\t", which trims to 5, and "…T_Key12\t"
                        // gives 12. The numeric comparison puts key 10 after key 9 rather than
                        // after key 1.
                        WakeUpPin.Sort((a, b) => Convert.ToInt32(a.Substring(22, 2).Trim()).CompareTo(Convert.ToInt32(b.Substring(22, 2).Trim())));
                        foreach (var item in WakeUpPin)
                        {
                            sb.Append(item + Environment.NewLine);
                        }
                    }

                    sb.Append("//-----------------------------------" + Environment.NewLine);

                    // SetInterval is written exactly as given. The 50-500 range and the default of
                    // 100 in the comment lines below are text for the reader and are not checked
                    // here.
                    sb.Append("	Const_Wakeup_Timing	=>	" + ArgumentList.SetInterval + "			//T_KEY scan interval during sleep, unit MS (Note: this time is timed with ILRC, there is a certain temperature difference and pressure difference)" +
                              Environment.NewLine);
                    sb.Append("\t\t\t\t\t\t\t\t\t\t//Range: 50-500" +
                              Environment.NewLine);
                    sb.Append("\t\t\t\t\t\t\t\t\t\t//Default: 100" +
                              Environment.NewLine);
                    if (SetChip == "PMS160")
                    {
                        // The timer is written as the index of WakeUpTimer in WakeUpTimerList, so
                        // the list order must match the 0:TM2 1:TM3 2:T16 text. A selection that
                        // is missing from the list writes -1. Only the chip matched by this
                        // comparison gets this line.
                        sb.Append("	Const_Wakeup_Timer	=>	" + ArgumentList.WakeUpTimerList.IndexOf(ArgumentList.WakeUpTimer) + "			//During sleep, scan timer is selected 0:TM2 1:TM3 2:T16" +
                                  Environment.NewLine);
                    }


                    //IO高级唤醒条件
                    int wakeNums = 0;
                    // wake accumulates a C-style condition, and wakeNums tells whether the next
                    // entry needs a leading " || " separator.
                    string wake = "";

                    // IoWakeLists is walked in order, and unchecked entries contribute nothing.
                    // The condition therefore lists pins in the order of the collection.
                    foreach (var item in ArgumentList.IoWakeLists)
                    {
                        if (item.IsChecked)
                        {
                            if (wakeNums == 0)
                            {
                                if (item.WakeType == "VIL")
                                {

                                    // Insert(2, ".") places a dot after the first two characters,
                                    // so a WakePin of "PA3" becomes "PA.3". The VIL type compares
                                    // the pin with 0 (a low-level wake), and every other type
                                    // compares it with 1.
                                    wake += item.WakePin.Insert(2, ".") + "==0";
                                }
                                else
                                {
                                    wake += item.WakePin.Insert(2, ".") + "==1";
                                }
                            }
                            else
                            {
                                if (item.WakeType == "VIL")
                                {

                                    // Entries after the first are joined with " || ". PA3 as VIL
                                    // followed by PB1 of another type produces "PA.3==0 ||
                                    // PB.1==1".
                                    wake += " || " + item.WakePin.Insert(2, ".") + "==0";
                                }
                                else
                                {
                                    wake += " || " + item.WakePin.Insert(2, ".") + "==1";
                                }

                            }

                            wakeNums++;
                        }

                    }

                    // The define is emitted only when at least one IO entry was checked. If none
                    // was, no IO wake line appears in the output.
                    if (wakeNums > 0)
                    {
                        if (wake != "")
                        {
                            // The built condition is wrapped in parentheses inside the define, so
                            // it stays one expression wherever IO_Wakeup_set is used.
                            sb.Append("	#define	IO_Wakeup_set	(" + wake + ")		//IO awakening conditions set，such as(PA.3==1 || PA.5==0)" +
                                      Environment.NewLine);

                            sb.Append("\t\t\t\t\t\t\t\t\t//Padier or Pbdier corresponding bits are set to 1" +
                                      Environment.NewLine);
                        }

                    }
                }
                #endregion

                #region 灵敏度设置

                // The sensitivity section is written only when touch pins exist. Its trigger type
                // depends on SetPercentageTrigger.
                if (TouchPinItemList.Count > 0)
                {
                    //灵敏度
                    sb.Append("	//T_KEY Sensitivity setting" + Environment.NewLine);
                    sb.Append("Touch_Sensitivity_Set:" + Environment.NewLine);

                    //Const_SEN_Type设置

                    if (ArgumentList.SetPercentageTrigger == true)
                    {
                        // A proportional trigger is written as type 1 under the C_SEN_Type1 label.
                        // Each pin's Sen value follows unchanged.
                        sb.Append("	Const_SEN_Type		=>	" + "1" + ";	" +
                                  "//0:Difference value trigger , 1:Proportionate trigger" + Environment.NewLine);
                        sb.Append("								//default: 1" + Environment.NewLine);

                        sb.Append("C_SEN_Type1:" + Environment.NewLine);
                        //循环
                        for (int i = 0; i < TouchPinItemList.Count; i++)
                        {
                            if (i == 0)
                            {
                                // Only the first pin's line carries the range comment, so the 1-15
                                // hint appears once per block whatever the number of pins. Sen
                                // values are not range-checked here.
                                sb.Append("	Const_SEN_" + "T_Key" + TouchPinItemList[i].PinName.Substring(2, 2).Trim() + "		=>	" + TouchPinItemList[i].Sen + "	" +
                                          "// 1~15 1:1/256, 2:2/256, 3:3/256, …… , 15:15/256	, default : 7" + Environment.NewLine);
                            }
                            else
                            {
                                sb.Append("	Const_SEN_" + "T_Key" + TouchPinItemList[i].PinName.Substring(2, 2).Trim() + "		=>	" + TouchPinItemList[i].Sen + Environment.NewLine);
                            }
                        }
                    }
                    else
                    {
              
                        // A difference-value trigger is written as type 0 under C_SEN_Type0. The
                        // default-comment line below it still reads 1, because it is the same
                        // fixed text used by the proportional branch.
                        sb.Append("	Const_SEN_Type		=>	" + "0" + ";	" + "//0:Difference value trigger , 1:Proportionate trigger" +
                                  Environment.NewLine);
                        sb.Append("								//default: 1" + Environment.NewLine);

                        sb.Append("C_SEN_Type0:" + Environment.NewLine);
                        //循环
                        for (int i = 0; i < TouchPinItemList.Count; i++)
                        {
                            if (i == 0)
                            {
                                string strChip;
                                // The default named in the first pin's comment depends on the
                                // chip: 150 for the matched chip and 180 for any other. Only the
                                // comment changes, since the value written is always the pin's
                                // Sen.
                                if (SetChip == "PMS160")
                                {
                                    strChip = "150";
                                }
                                else
                                {
                                    strChip = "180";
                                }
                                sb.Append("	Const_SEN_" + "T_Key" + TouchPinItemList[i].PinName.Substring(2, 2).Trim() + "		=>	" + TouchPinItemList[i].Sen + "	//Touch sensitivity setting, the greater the value, the higher the sensitivity;Option value: 0-210 default: " + strChip +
                                          Environment.NewLine);
                            }
                            else
                            {
                                sb.Append("	Const_SEN_" + "T_Key" + TouchPinItemList[i].PinName.Substring(2, 2).Trim() + "		=>	" + TouchPinItemList[i].Sen + Environment.NewLine);
                            }
                        }
                    }
                    // Closes the sensitivity block. It sits inside the pin-count check, so no
                    // separator is written when there are no pins.
                    sb.Append("//-----------------------------------" + Environment.NewLine);
                }
                #endregion

                #region 滑动
                //是否有滑动
                if (ArgumentList.SetSlider)
                {
                    // The slider section is written only when SetSlider is on. Its enable line is
                    // fixed at 1.
                    sb.Append("//------------------------------------" + Environment.NewLine);
                    sb.Append("	//Slider setting section" + Environment.NewLine);
                    sb.Append("Touch_Slider_Set:" + Environment.NewLine);
                    sb.Append("	Const_En_Slider_A	=>	1	" + "//6Key slider enable" + Environment.NewLine);
                    // Direction_switch is written only when SetSliderType is false. With
                    // SetSliderType true, the line is left out rather than written as 0.
                    if (!ArgumentList.SetSliderType)
                    {
                        sb.Append("	Direction_switch	=>	1	" + "//Slider direction judgment switch can be used as direction slider" + Environment.NewLine);
                    }

                    if (ArgumentList.EnableSliderRank1)
                    {
                        // Each enabled rank drops the last six characters of its selection text
                        // and wraps the rest in single quotes. The text must be at least six
                        // characters long, or Remove throws. Rank enables are independent, so
                        // disabled ranks leave gaps in the Slider_T_Key numbering.
                        sb.Append("	Slider_T_Key1" + "	=>	" + "'" + ArgumentList.SetSliderRank1.Remove(ArgumentList.SetSliderRank1.Length - 6, 6) + "';" + Environment.NewLine);
                    }
                    if (ArgumentList.EnableSliderRank2)
                    {
                        sb.Append("	Slider_T_Key2" + "	=>	" + "'" + ArgumentList.SetSliderRank2.Remove(ArgumentList.SetSliderRank2.Length - 6, 6) + "';" + Environment.NewLine);
                    }
                    if (ArgumentList.EnableSliderRank3)
                    {
                        sb.Append("	Slider_T_Key3" + "	=>	" + "'" + ArgumentList.SetSliderRank3.Remove(ArgumentList.SetSliderRank3.Length - 6, 6) + "';" + Environment.NewLine);
                    }
                    if (ArgumentList.EnableSliderRank4)
                    {
                        sb.Append("	Slider_T_Key4" + "	=>	" + "'" + ArgumentList.SetSliderRank4.Remove(ArgumentList.SetSliderRank4.Length - 6, 6) + "';" + Environment.NewLine);
                    }
                    if (ArgumentList.EnableSliderRank5)
                    {
                        sb.Append("	Slider_T_Key5" + "	=>	" + "'" + ArgumentList.SetSliderRank5.Remove(ArgumentList.SetSliderRank5.Length - 6, 6) + "';" + Environment.NewLine);
                    }
                    if (ArgumentList.EnableSliderRank6)
                    {
                        sb.Append("	Slider_T_Key6" + "	=>	" + "'" + ArgumentList.SetSliderRank6.Remove(ArgumentList.SetSliderRank6.Length - 6, 6) + "';" + Environment.NewLine);
                    }
                    // SetSliderSen is written as given. The 0-210 range stated in the comment is
                    // not checked.
                    sb.Append("	Const_SEN_Slider_A" + "=>	" + ArgumentList.SetSliderSen + "    //Set the slider sensitivity, Max=210,Min=0, the sensitivity should be set, the greater the value, the higher the sensitivity" + Environment.NewLine
                                  + "								////0: least sensitive 210: most sensitive default:180" + Environment.NewLine);

                    sb.Append("//------------------------------------" + Environment.NewLine);
                }

                #endregion

                #region 同按键,触摸触发后是否修复环境值选择
                // The press-fix section is written only when touch pins exist, with one line per
                // pin in collection order.
                if (TouchPinItemList.Count > 0)
                {
                    sb.Append("	//Whether to continue to modify the environment value after touching the button//0: continue;	1: close" + Environment.NewLine);
                    for (int i = 0; i < TouchPinItemList.Count; i++)
                    {
                        // Modify is inverted in the output. Modify true writes 0 (keep adjusting
                        // the environment value while pressed), and false writes 1 (stop),
                        // matching the header line above.
                        if (TouchPinItemList[i].Modify)
                        {
                            sb.Append("	Const_Press_Fix_" + "T_Key" + TouchPinItemList[i].PinName.Substring(2, 2).Trim() + "	=>	" + "0" + Environment.NewLine);
                        }
                        else
                        {
                            sb.Append("	Const_Press_Fix_" + "T_Key" + TouchPinItemList[i].PinName.Substring(2, 2).Trim() + "	=>	" + "1" + Environment.NewLine);
                        }
                    }
                    sb.Append("//-------------------------------------" + Environment.NewLine);
                }
                #endregion

                #region 实际触摸按键设置
                //实际触摸按键
                sb.Append("	//Actual touch key Settings" + Environment.NewLine);
                // The whole hardware block, including the environment-fix and noise settings, is
                // written only for the chip matched here. For any other chip, the section is just
                // its heading line followed by the separator after the block.
                if (SetChip == "PMS160")
                {
                    //触摸时钟选择
                    sb.Append("	Const_IFC_CLK" + "	=>	" + ArgumentList.IfcClockList.IndexOf(ArgumentList.SetIfcClock) +
                              ";" + "	//IFC touch clock selection" + Environment.NewLine);

                    // Const_IFC_CLK is the index of SetIfcClock in IfcClockList, so the list order
                    // must match the 0:32MHz, 1:16MHz text written here.
                    sb.Append("							//Range:	" + "0:32MHz, " + "1:16MHz" + Environment.NewLine);
                    sb.Append("							//Default:" + " 1" + Environment.NewLine);

                    int nums;
                    // The LDO index skips the reserved code 1: index 0 stays 0, index 1 becomes 2
                    // and index 2 becomes 3, matching the 0:1.8V, 1:reserved, 2:1.7V, 3:1.6V range
                    // text. A missing selection gives -1, which the first branch keeps as -1.
                    if (ArgumentList.IfcLdoList.IndexOf(ArgumentList.SetIfcLdo) <= 0)
                    {
                        nums = ArgumentList.IfcLdoList.IndexOf(ArgumentList.SetIfcLdo);
                    }
                    else
                    {
                        nums = ArgumentList.IfcLdoList.IndexOf(ArgumentList.SetIfcLdo) + 1;
                    }
                    //触摸电压选择
                    sb.Append("	Const_IFC_LDO" + "	=>	" + nums +
                              ";" + "	//IFC touch LDO voltage selection" + Environment.NewLine);
                    sb.Append("							//Range:	" + "0:1.8V, " + "1:reserved, " + "2:1.7V, " + "3:1.6V" + Environment.NewLine);
                    sb.Append("							//Default:" + " 0" + Environment.NewLine);

                    //参考电容系数
                    sb.Append("	Const_IFC_CAP" + "	=>	" + ArgumentList.SetIfcCap +
                              ";" + "	//IFC touch reference capacitance coefficient selection, this selection affects IFC reading" + Environment.NewLine);
                    // SetIfcCap is written directly as N, the coefficient index. The *(N+1)
                    // meaning and the N<=15 limit appear only in this comment text.
                    sb.Append("							//Range: " + "0:*1, 1:*2, 2:*3, 3:*4, …… ,N:*(N+1) N<=15" + Environment.NewLine);
                    sb.Append("							//Default:" + " 8" + Environment.NewLine);

                    //bit/分辨率选择IFC_Bits
                    sb.Append("	Const_IFC_Bits" + "	=>	" + ArgumentList.SetIfcResolution.Replace("bit", "") +
                              ";" + "	//IFC bit or resolution selection, the higher the bit, the more sensitive, the lower the stable, Mode0:13BIT.Mode1:16BIT is recommended" + Environment.NewLine);
                    // The preceding line removes every "bit" substring from SetIfcResolution, so
                    // "13bit" writes 13. Text without "bit" is written unchanged.
                    sb.Append("							//Range: "
                              + "15:15-bit,14:14-bit,13:13-bit,12:12-bit,"
                              + "11:11-bit,10:10-bit" + Environment.NewLine);
                    sb.Append("							//Default:" + " 13(Mode0) / 15(Mode1)" + Environment.NewLine);

                    //是否校准
                    sb.Append("	Const_Ajust_IFC" + "	=>	" + ArgumentList.IfcAjustList.IndexOf(ArgumentList.SetIfcAjust) +
                              ";" + "	//Calibration of IFC frequency to within 1M (Note: non-calibration will affect touch consistency)" + Environment.NewLine);
                    // Const_Ajust_IFC is the index of SetIfcAjust in IfcAjustList, so the first
                    // list entry must mean disabled and the second enabled.
                    sb.Append("							//Range: " + "0:Disable, 1:Enable" + Environment.NewLine);
                    sb.Append("							//Default:" + " 1" + Environment.NewLine);

                    //IFC mode
                    sb.Append("	Const_IFC_Mode" + "	=>	" + ArgumentList.IfcModeList.IndexOf(ArgumentList.SetIfcMode) +
                              ";" + "	//IFC Mode choice" + Environment.NewLine);
                    sb.Append("							//Range: " + "0: Mode0, " + "1: Mode1" + Environment.NewLine);
                    sb.Append("							//Default:" + " 1" + Environment.NewLine);


                    // The mode index selects the block that follows. Index 0 writes the Mode0
                    // scalar and count lines. Any other index, including -1 for a missing
                    // selection, writes the Mode1 timing line.
                    if (ArgumentList.IfcModeList.IndexOf(ArgumentList.SetIfcMode) == 0)
                    {
                        sb.Append("C_IFC_Mode0:" + Environment.NewLine);

                        //分频IFC_Scalar
                        sb.Append("	Const_IFC_Scalar" + "=>	" + ArgumentList.IfcScalarList.IndexOf(ArgumentList.SetIfcScalar) +
                                  ";" + "	//IFC pulse count frequency division" + Environment.NewLine);
                        // The scalar is the index of SetIfcScalar in IfcScalarList, so index 2
                        // corresponds to the /4 division listed here.
                        sb.Append("							//Range: " + "0:/1, 1:/2, 2:/4, 3:/8, 4:/16, 5:/32, 6:/64, 7:/128, 8:/256" + Environment.NewLine);
                        sb.Append("							//Default:" + " 2" + Environment.NewLine);

                        //计数值 IFC_Count
                        sb.Append("	Const_IFC_Count" + "	=>	" + ArgumentList.SetIfcCount +
                                  ";" + "//Select upper limit of IFC pulse count, which affects IFC reading" + Environment.NewLine);
                        // SetIfcCount is written as given. The 1-127 range is comment text only.
                        sb.Append("							//Range: " + "1~127" + Environment.NewLine);
                        sb.Append("							//Default:" + " 127" + Environment.NewLine);
                    }
                    else
                    {
                        // In Mode1 only the reading time is written. SetIfcTiming is not checked
                        // against the 100-3000 range stated below.
                        sb.Append("C_IFC_Mode1:" + Environment.NewLine);
                        //读取时间IFC_Timing
                        sb.Append("	Const_IFC_Timing" + "=>	" + ArgumentList.SetIfcTiming +
                                  ";" + "//IFC reading time selection, unit: US, accuracy: 10us (how long does IFC start to read IFC value? The longer the waiting time, the greater the IFC value, affecting sensitivity)" + Environment.NewLine);
                        sb.Append("							//Range: " + "100 ~ 3000" + Environment.NewLine);
                        sb.Append("							//Default: " + "1000" + Environment.NewLine);
                    }
                    // The blank line separates the IFC hardware settings from the environment and
                    // noise settings that follow.
                    sb.Append(Environment.NewLine);
                    sb.Append("//------Touch environment modification and anti-interference Settings-----" + Environment.NewLine);

                    //噪声设置
                    sb.Append("Touch_Ref_and_Noise_Set:" + Environment.NewLine);

                    //滤波等级 Const_T_Key_Smooth_Rank
                    sb.Append("	Const_T_Key_Smooth_Rank	=>	" + ArgumentList.SetIfcSmoothRank +
                              "	" + "//TK sampling filter level, the larger the value, the smoother the filtering, the longer the sampling time, the slower the button trigger" + Environment.NewLine);
                    // SetIfcSmoothRank is written as given. The range line maps ranks 1-4 to 4, 6,
                    // 10 and 18 samples.
                    sb.Append("\t\t\t\t\t" + "\t\t\t" + "\t//Range: " + "1:4 times, 2:6 times, 3:10 times, 4:18 times" + Environment.NewLine);
                    sb.Append("\t\t\t\t\t" + "\t\t\t" + "\t//Default:" + " 2" + Environment.NewLine);

                    //TK释放余量
                    sb.Append("	T_Key_Release_Margin 	=> 	" + ArgumentList.SetIfcReleaseMargin +
                              "	" + "//TK release margin. When TK triggers, the touch value is called back to a certain value below the trigger threshold (TK release margin) before it is considered as touch release" + Environment.NewLine);
                    // SetIfcReleaseMargin on the preceding line is written as given, and these
                    // lines only describe its 0-20 range and default.
                    sb.Append("\t\t\t" + "\t\t\t" + "\t\t\t" + "//Professional parameters, be careful to adjust, if the margin is set too large, TK may be triggered and cannot be released" + Environment.NewLine);
                    sb.Append("\t\t\t" + "\t\t\t" + "\t\t\t" + "//Range: " + "0-20" + Environment.NewLine);
                    sb.Append("\t\t\t" + "\t\t\t" + "\t\t\t" + "//Default:" + " 5" + Environment.NewLine);

                    //是否开启修复环境值
                    if (ArgumentList.SetIfcEnvFix)
                    {
                        // With environment fix enabled, the user's fast-recover flag, counts and
                        // speed selections are written. The else branch below writes fixed values
                        // instead.
                        sb.Append("	Const_Env_Fix			=>	1	" + "//Environment value modifies the main switch" + Environment.NewLine);
                        sb.Append("\t\t\t\t\t\t\t\t\t" + "//Range: " + "0:close，1:open" +
                                  Environment.NewLine);
                        sb.Append("\t\t\t\t\t\t\t\t\t" + "//Default: " + "1" +
                                  Environment.NewLine);

                        // Only the written flag differs between the two branches: 1 when
                        // SetIfcFastRecover is on and 0 when it is off. The range and default
                        // lines are the same.
                        if (ArgumentList.SetIfcFastRecover)
                        {
                            //是否开启快速恢复按键按下环境值
                            sb.Append("	Const_Fast_Recover		=>	1	" + "//Touch the button quick recovery switch (quick recovery of environment value after the button is released)" + Environment.NewLine);
                            sb.Append("\t\t\t\t\t\t\t\t\t" + "//Range:1:open 0:close	//The priority is higher than the following repair parameters" +
                                      Environment.NewLine);
                            sb.Append("\t\t\t\t\t\t\t\t\t" + "//Default: " + "1" +
                                      Environment.NewLine);
                        }
                        else
                        {
                            //是否开启快速恢复按键按下环境值
                            sb.Append("	Const_Fast_Recover		=>	0	" + "//Touch the button quick recovery switch (quick recovery of environment value after the button is released)" + Environment.NewLine);
                            sb.Append("\t\t\t\t\t\t\t\t\t" + "//Range:1:open 0:close	//The priority is higher than the following repair parameters" +
                                      Environment.NewLine);
                            sb.Append("\t\t\t\t\t\t\t\t\t" + "//Default: " + "1" +
                                      Environment.NewLine);
                        }

                        //快速恢复延时计数
                        sb.Append("	Const_Fast_Recover_Count" + "=>	" + ArgumentList.SetIfcFastRecoverCount + "	" +
                                  "//Quick Recovery delay count, that is, how many times after the key release delay sampling, start fast recovery" +
                                  Environment.NewLine);
                        // SetIfcFastRecoverCount on the preceding line is written as given. The
                        // 1-10 range is not enforced.
                        sb.Append("\t\t\t\t\t\t\t\t\t" + "//Range: " + "1 ~ 10" +
                                  Environment.NewLine);
                        sb.Append("\t\t\t\t\t\t\t\t\t" + "//Default: " + "3" +
                                  Environment.NewLine);

                        //没有触摸按下环境值慢速修复计数值
                        sb.Append("	Const_Env_Fix_Count_Free" + "=>	" + ArgumentList.SetIfcEnvFixCountFree + "	" +
                                  "//When there is no touch, the environment value repair count is delayed, that is, relative to how many times to sample the environment value repair" +
                                  Environment.NewLine);
                        sb.Append("\t\t\t\t\t\t\t\t\t" + "//Range: " + "1 ~ 100" +
                                  Environment.NewLine);
                        sb.Append("\t\t\t\t\t\t\t\t\t" + "//Default: " + "10" +
                                  Environment.NewLine);

                        //有触摸按下环境值慢速修复计数值
                        sb.Append("	Const_Env_Fix_Count_Busy" + "=>	" + ArgumentList.SetIfcEnvFixCountBusy + "	" +
                                  "//When there is touch, the environment value is repaired after counting, that is, relative to how many times the sample is repaired" +
                                  Environment.NewLine);
                        sb.Append("\t\t\t\t\t\t\t\t\t" + "//Range: " + "1 ~ 100" +
                                  Environment.NewLine);
                        sb.Append("\t\t\t\t\t\t\t\t\t" + "//Default: " + "10" +
                                  Environment.NewLine);
                        // This check matches the outer chip check, so the two speed lines are
                        // written whenever environment fix is on. Each speed is its list index
                        // plus one: the first option writes 1, the sixth writes 6, and a missing
                        // selection writes 0.
                        if (SetChip == "PMS160")
                        {
                            //没有触摸按下环境值慢速修复速度
                            sb.Append("	Const_Env_Fix_Speed_Free" + "=>	" + (ArgumentList.IfcEnvFixSpeedFreeList.IndexOf(ArgumentList.SetIfcEnvFixSpeedFree) + 1) + "	" +
                                      "//When there is touch, the environment value repair speed, the smaller the value, the faster the repair speed" +
                                      Environment.NewLine);
                            // The range text 1~6 assumes each speed list has six entries in order.
                            sb.Append("\t\t\t\t\t\t\t\t\t" + "//Range: " + "1~6"
                                      + Environment.NewLine);
                            sb.Append("\t\t\t\t\t\t\t\t\t" + "//Default: " + "3" + Environment.NewLine);

                            //有触摸按下环境值慢速修复速度
                            sb.Append("	Const_Env_Fix_Speed_Busy" + "=>	" + (ArgumentList.IfcEnvFixSpeedBusyList.IndexOf(ArgumentList.SetIfcEnvFixSpeedBusy) + 1) + "	" +
                                      "//When there is no touch, the environment value is the repair speed, the smaller the value is, the faster the repair speed"
                                      + Environment.NewLine);
                            sb.Append("\t\t\t\t\t\t\t\t\t" + "//Range: " + "1~6" + Environment.NewLine);
                            sb.Append("\t\t\t\t\t\t\t\t\t" + "//Default: " + "5" + Environment.NewLine);
                        }
                    }
                    else
                    {
                        //是否开启修复环境值
                        sb.Append("	Const_Env_Fix			=>	0	" + "//Environment value modifies the main switch" + Environment.NewLine);
                        // With environment fix off, the user's recover and fix selections are
                        // ignored and fixed values are written. These are fast recover 0, recover
                        // count 3, free count 5, busy count 10, and 6 for both speeds.
                        sb.Append("\t\t\t\t\t\t\t\t\t" + "//Range: " + "0:close，1:open" +
                                  Environment.NewLine);
                        sb.Append("\t\t\t\t\t\t\t\t\t" + "//Default: " + "1" +
                                  Environment.NewLine);

                        //是否开启快速恢复按键按下环境值
                        sb.Append("	Const_Fast_Recover		=>	0	" + "//Touch the button quick recovery switch (quick recovery of environment value after the button is released)" + Environment.NewLine);
                        sb.Append("\t\t\t\t\t\t\t\t\t" + "//Range:1:open 0:close	//The priority is higher than the following repair parameters" +
                                  Environment.NewLine);
                        sb.Append("\t\t\t\t\t\t\t\t\t" + "//Default: " + "1" +
                                  Environment.NewLine);

                        //快速恢复延时计数
                        sb.Append("	Const_Fast_Recover_Count" + "=>	" + 3 + "	" +
                                  "//Quick Recovery delay count, that is, how many times after the key release delay sampling, start fast recovery" +
                                  Environment.NewLine);
                        sb.Append("\t\t\t\t\t\t\t\t\t" + "//Range: " + "1 ~ 10" +
                                  Environment.NewLine);
                        sb.Append("\t\t\t\t\t\t\t\t\t" + "//Default: " + "3" +
                                  Environment.NewLine);

                        //没有触摸按下环境值慢速修复计数值
                        sb.Append("	Const_Env_Fix_Count_Free" + "=>	" + 5 + "	" +
                                  "//When there is no touch, the environment value repair count is delayed, that is, relative to how many times to sample the environment value repair" +
                                  Environment.NewLine);
                        sb.Append("\t\t\t\t\t\t\t\t\t" + "//Range: " + "1 ~ 100" +
                                  Environment.NewLine);
                        sb.Append("\t\t\t\t\t\t\t\t\t" + "//Default: " + "5" +
                                  Environment.NewLine);

                        //有触摸按下环境值慢速修复计数值
                        sb.Append("	Const_Env_Fix_Count_Busy" + "=>	" + 10 + "	" +
                                  "//When there is touch, the environment value is repaired after counting, that is, relative to how many times the sample is repaired" +
                                  Environment.NewLine);
                        sb.Append("\t\t\t\t\t\t\t\t\t" + "//Range: " + "1 ~ 100" +
                                  Environment.NewLine);
                        sb.Append("\t\t\t\t\t\t\t\t\t" + "//Default: " + "10" +
                                  Environment.NewLine);

                        //没有触摸按下环境值慢速修复速度
                        sb.Append("	Const_Env_Fix_Speed_Free" + "=>	" + 6 + "	" +
                                  "//When there is touch, the environment value repair speed, the smaller the value, the faster the repair speed" +
                                  Environment.NewLine);
                        // In this branch, the speed range text spells out what codes 1-6 mean,
                        // halving from 1/2 down to 1/64.
                        sb.Append("\t\t\t\t\t\t\t\t\t" + "//Range: " + "1:1/2 2:1/4 3:1/8 4:1/16 5:1/32 6:1/64" + "	//12 disable"
                                  + Environment.NewLine);
                        sb.Append("\t\t\t\t\t\t\t\t\t" + "//Default: " + "6" + Environment.NewLine);

                        //有触摸按下环境值慢速修复速度
                        sb.Append("	Const_Env_Fix_Speed_Busy" + "=>	" + 6 + "	" +
                                  "//When there is no touch, the environment value is the repair speed, the smaller the value is, the faster the repair speed"
                                  + Environment.NewLine);
                        sb.Append("\t\t\t\t\t\t\t\t\t" + "//Range: " + "1:1/2 2:1/4 3:1/8 4:1/16 5:1/32 6:1/64" + "	//12 disable" + Environment.NewLine);
                        sb.Append("\t\t\t\t\t\t\t\t\t" + "//Default: " + "6" + Environment.NewLine);
                    }

                }
                // This separator is appended for every chip, whether or not the hardware section
                // above was written.
                sb.Append("//-------------------------------------" + Environment.NewLine);
                #endregion

                #region 抗干扰
                //抗干扰按键设置(部分功能不兼容，暂未提供)
                sb.Append("	//Anti-noise reference button Settings (some functions are incompatible, not ready yet)" + Environment.NewLine);
                // The anti-noise heading and its separator are written unconditionally. No
                // settings follow them.
                sb.Append("//-------------------------------------" + Environment.NewLine);

                //Parameter multi write setting
                if (ArgumentList.MultiWriteEnable)
                {
                    // The multi-write block is written only when MultiWriteEnable is on, and its
                    // enable line is fixed at 1.
                    sb.Append("	//Parameter multi write setting" + Environment.NewLine);
                    sb.Append("	En_Mult_Write_Para		=>	1		" + "//Set multi write parameters，Const_SEN_T_KeyX(sensitivity), Const_IFC_Count(Mode0 upper limit of IFC count), Const_IFC_Timing(Mode1 reading time of IFC)" + Environment.NewLine);
                    sb.Append("\t\t\t\t\t\t\t\t\t\t" + "//Default: " + "0			" + "Note: Other parameters cannot be modified; otherwise, multi write may fail" + Environment.NewLine);
                    // MultiWriteMaxCnt is written as given. The 1-8 range is comment text only.
                    sb.Append("	Mult_Write_Para_MaxCnt	=>	" + ArgumentList.MultiWriteMaxCnt + "		" + "//Set the maximum allowed multi write times" + Environment.NewLine);
                    sb.Append("\t\t\t\t\t\t\t\t\t\t" + "//Range:" + "1-8" +
                              Environment.NewLine);
                    sb.Append("\t\t\t\t\t\t\t\t\t\t" + "//Default: " + "3" +
                              Environment.NewLine);

                    // The current multi-write count is always generated as 0, whatever
                    // MultiWriteMaxCnt is.
                    sb.Append("	Mult_Write_Para_Cnt		=>	0		" + "//Current number of multi write: 0 indicates that no multi write is performed, and 1 indicates that the multi write is performed for the first time" + Environment.NewLine);
                    sb.Append("\t\t\t\t\t\t\t\t\t\t" + "//Range: " + "0-Mult_Write_Para_MaxCnt" +
                              Environment.NewLine);
                    sb.Append("\t\t\t\t\t\t\t\t\t\t" + "//Default: " + "0" +
                              Environment.NewLine);

                    // The checksum lines can appear only inside the multi-write block.
                    // CheckSumModifyEnable has no effect when MultiWriteEnable is off.
                    if (ArgumentList.CheckSumModifyEnable)
                    {
                        sb.Append("\tUser_Define_Check_Sum\t=>\t1\t\t" +
                                  "//Whether to allow customers to customize Check Sum;If this parameter is not specified, the CheckSum generated when Mult_Write_Para_Cnt=>0 is automatically selected" +
                                  Environment.NewLine);
                        sb.Append("\t\t\t\t\t\t\t\t\t\t" + "//Range: " + "0:disable, 1:enable"
                                  + Environment.NewLine);
                        sb.Append("\t\t\t\t\t\t\t\t\t\t" + "//Default: " + "0" + Environment.NewLine);

                        // UserDefineCheckSum is appended exactly as entered and followed directly
                        // by the comment text. Its format and range are not checked.
                        sb.Append("	Check_Sum_Set			=>	" + ArgumentList.UserDefineCheckSum
                                  + "//If User_Define_Check_Sum=>1，the Check_Sum must be specified. after the Check_Sum is specified, all multi write PDKS will use this Check_Sum; If User_Define_Check_Sum=>0，This setting is invalid" + Environment.NewLine);
                        sb.Append("\t\t\t\t\t\t\t\t\t\t" + "//Range: " + "0x0000001-0xFF3FFF,the second Byte of any value cannot be larger than 0x3F" + Environment.NewLine);
                        sb.Append("\t\t\t\t\t\t\t\t\t\t" + "//Default: " + "0xFF3FFF" + Environment.NewLine);
                    }
                }
                #endregion

                #region 上位机
                //是否添加上位机
                if (ArgumentList.SetTWatch)
                {
                    // The upper-computer section is written only when SetTWatch is on, and
                    // Const_EN_Uart is then always 1.
                    sb.Append("//-------Parameter setting of upper computer---------------" + Environment.NewLine);
                    sb.Append("T_Watch_Set:" + Environment.NewLine);
                    sb.Append("	Const_EN_Uart		=>	1		//Uart Enable, 0:Uart Disable	1:Uart Enable" +
                              Environment.NewLine);
                    sb.Append("\t\t\t\t\t\t\t\t\t" + "//When you need to connect to the computer, please put Const_EN_Uart on the power, please divide the power without the upper computer" +
                              Environment.NewLine);
                    sb.Append("\t\t\t\t\t\t\t\t\t" + "//The parameters of the upper computer are invalid except for energy" +
                              Environment.NewLine);
                    sb.Append("\t\t\t\t\t\t\t\t\t" + "//default:" + "0" + Environment.NewLine);

                    //唤醒方式
                    if (ArgumentList.WakeTWatchModelList.IndexOf(ArgumentList.SetTWatchWakeModel) == 0)
                    {
                        // Wake mode index 0 writes 0 and index 1 writes 1. Any other index,
                        // including a missing selection, writes no wake-mode line at all.
                        sb.Append("	Const_Uart_Wakeup_Mode=>" + "0		" + "//Upper computer wake-up mode: 0: low level wake-up (> 0.5S) 1: upper computer T-watch wake-up" + Environment.NewLine);
                        sb.Append("\t\t\t\t\t\t\t\t\t" + "//default:" + "1" + Environment.NewLine);
                    }
                    else if (ArgumentList.WakeTWatchModelList.IndexOf(ArgumentList.SetTWatchWakeModel) == 1)
                    {
                        sb.Append("	Const_Uart_Wakeup_Mode=>" + "1		" + "//Upper computer wake-up mode: 0: low level wake-up (> 0.5S) 1: upper computer T-watch wake-up" + Environment.NewLine);
                        sb.Append("\t\t\t\t\t\t\t\t\t" + "//default:" + "1" + Environment.NewLine);
                    }
                    //波特率
                    if (!ArgumentList.SetMultiPro)
                    {
                        // Without SetMultiPro, the baud rate is fixed at 19200.
                        sb.Append("	UART_BaudRate		=>	19200	" + "//UART  Baud rate:9600-56000" + Environment.NewLine);
                    }
                    else
                    {
                        // With SetMultiPro on, the PMode index chooses the rate. Indexes 0, 1 and
                        // 3 give 38400, indexes 2 and 4 give 19200, index 5 gives 9600, and any
                        // other index, including -1, gives 19200.
                        if (ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 0)
                        {
                            sb.Append("	UART_BaudRate		=>	38400	" + "//UART  Baud rate:9600-56000" +
                                      Environment.NewLine);
                        }
                        else if (ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 1)
                        {
                            sb.Append("	UART_BaudRate		=>	38400	" + "//UART  Baud rate:9600-56000" +
                                      Environment.NewLine);
                        }
                        else if (ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 2)
                        {
                            sb.Append("	UART_BaudRate		=>	19200	" + "//UART  Baud rate:9600-56000" +
                                      Environment.NewLine);
                        }
                        else if (ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 3)
                        {
                            sb.Append("	UART_BaudRate		=>	38400	" + "//UART  Baud rate:9600-56000" +
                                      Environment.NewLine);
                        }
                        else if (ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 4)
                        {
                            sb.Append("	UART_BaudRate		=>	19200	" + "//UART  Baud rate:9600-56000" +
                                      Environment.NewLine);
                        }
                        else if (ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 5)
                        {
                            sb.Append("	UART_BaudRate		=>	9600	" + "//UART  Baud rate:9600-56000" +
                                      Environment.NewLine);
                        }
                        else
                        {
                            sb.Append("	UART_BaudRate		=>	19200	" + "//UART  Baud rate:9600-56000" +
                                      Environment.NewLine);
                        }
                    }

                    // The default comment is written after every baud-rate line, whichever branch
                    // chose the rate.
                    sb.Append("\t\t\t\t\t\t\t\t\t//default:19200" + Environment.NewLine);

                    //选择T-Watch中断端口
                    if (ArgumentList.SetWakeTWatchPin != "")
                    {

                        // Only "PA0" and "PA5" write an Interrupt_Uart line, as 0 and 1. Any other
                        // non-empty value, or null (which passes the check above), writes only the
                        // comment lines below.
                        switch (ArgumentList.SetWakeTWatchPin)
                        {
                            case "PA0":
                                sb.Append("	Interrupt_Uart		=>	0		" + "//UART interrupt and transport port selection" + Environment.NewLine);
                                break;
                            case "PA5":
                                sb.Append("	Interrupt_Uart		=>	1		" +
                                          "//UART interrupt and transport port selection" +
                                          Environment.NewLine);
                                break;
                        }

                        // These three comment lines follow whenever the pin text isn't empty, even
                        // when no Interrupt_Uart line was written.
                        sb.Append("\t\t\t\t\t\t\t\t\t" + "//0:PA0 interrupt  1:PA5 interrupt 	default:0" +
                                  Environment.NewLine);
                        sb.Append("\t\t\t\t\t\t\t\t\t" + "//Note: PA5 interrupts are not supported during emulation" +
                                  Environment.NewLine);
                        sb.Append("\t\t\t\t\t\t\t\t\t" + "//PA5 is recommended for actual IC burning" +
                                  Environment.NewLine);
                    }

                    //板上调式下选择使能和通讯引脚
                    if (ArgumentList.OnBoardDebug)
                    {
                        // With OnBoardDebug on, the on-board adjustment setting is written as
                        // active with value 1.
                        sb.Append("	Ajust_Mode_On_Board	=>	1		" +
                                  "//In board adjustment mode, after Uart is enabled, it can be selected to start on to adjust the sensitivity and other parameters on the board" +
                                  Environment.NewLine);
                        sb.Append("\t\t\t\t\t\t\t\t\t" + "//The communication pin is Interrupt_Uart" +
                                  Environment.NewLine);
                    }
                    else
                    {
                        // With OnBoardDebug off, the same setting is written behind "//", so it is
                        // present but not active.
                        sb.Append("//	Ajust_Mode_On_Board	=>	0		" +
                                  "//In board adjustment mode, after Uart is enabled, it can be selected to start on to adjust the sensitivity and other parameters on the board" +
                                  Environment.NewLine);
                        sb.Append("\t\t\t\t\t\t\t\t\t" + "//The communication pin is Interrupt_Uart" +
                                  Environment.NewLine);
                    }

                }
                #endregion

                #region 测试开关
                // The test switches are always written commented out, so they appear in the output
                // but are never active.
                sb.Append("//--------Touch test switch--------------" + Environment.NewLine);
                sb.Append("//	T_Key_Debug		=>	1		" + "//Open to see the open channel touch signal in the Log	1:open	0:close	default:0" + Environment.NewLine);
                sb.Append("//	T_Key_Debug_Data=>	1		" + "//Displays the actual and environment values" + Environment.NewLine);
                sb.Append("//	Dis_Chk_Rank	=>	1;		" + "//Do not check the filtering configuration" + Environment.NewLine);
                #endregion

                #endregion
                #region 库文件尾

                sb.Append("//-------------------------------------------------" + Environment.NewLine);
                // The closing label pairs with Lib_H_Top written in the header.
                sb.Append("Lib_H_Bottom:" + Environment.NewLine);

                #endregion

                // Encoding.Default turns the text into bytes. Its code page depends on the runtime
                // and the machine, so the same settings can produce different bytes on different
                // systems.
                byte[] data = Encoding.Default.GetBytes(sb.ToString());

                // The whole buffer is written in one call, and disposing the stream at the end of
                // the using block flushes and closes the file.
                fs.Write(data, 0, data.Length);

            }
        }

    }

}
