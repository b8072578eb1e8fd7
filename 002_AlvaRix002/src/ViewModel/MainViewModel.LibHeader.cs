/*
 * Builds a configuration header for a touch-key library and writes it to the path given, using the
 * chip, package, touch-key list, wake-pin list and ArgumentList settings that the view model
 * holds. Create_lib_h_file appends sections to one StringBuilder in a fixed order: a banner and
 * the top label with the pin package view, then per-key channel, wake, sensitivity, slider and
 * press-fix settings, then chip-specific clock, reference and discharge codes, environment and
 * noise settings, the UART block, commented-out debug switches and a closing reference list of
 * library routines. Most choices are stored as positions in selection lists, and IndexOf turns
 * them into the numeric codes written out. Nothing reaches the file until the whole text is
 * encoded and written in a single call at the end.
 */
using Microsoft.Win32;
using AlvaRix_002.Common;
using AlvaRix_002.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Controls;
using System.Windows.Threading;

namespace AlvaRix_002.ViewModel
{
    public partial class MainViewModel : NotifyBase
    {

        #region 方法——————————————声明/描述



        /// <summary>
        /// 生成ps_touch_lib.h文件
        /// </summary>
        /// <param name="file"></param>
        void Create_lib_h_file(string file)
        {
            // All text is collected in sb and written only at the end. The FileStream opened next
            // uses FileMode.Create, which creates the file or truncates an existing one at once.
            // If any later step throws, for example a Pin or slider string too short for its
            // Substring or Remove, the file is left empty.
            StringBuilder sb = new StringBuilder();
            using (FileStream fs = new FileStream(file, FileMode.Create))
            {
                // The banner is fixed text. It is the same for every chip and every setting and
                // carries no values.
                sb.Append("//-----------------------------------" + "\r\n");
                sb.Append("/*" + "\r\n");
                sb.Append("\t\t*相关更新记录请运行程序后在log窗口查看" + "\r\n");
                sb.Append("\t\t*若有使用此库相关问题，可咨询相关代理商工程人员" + "\r\n");
                sb.Append("\t\t*或加QQ群:123456789询问" + "\r\n");
                sb.Append("*/" + "\r\n");

                sb.Append("//-----------------------------------" + "\r\n");
                sb.Append("//注意:使用此库前请预设以下配置" + "\r\n");
                sb.Append("//-----------------------------------" + "\r\n");
                // "Lib_H_Top:" and SetChip followed by "_Set:" are written as labels. The text
                // returned by GetPackageView for SetChip and SetPack is then inserted unchanged
                // between the two dashed rules.
                sb.Append("Lib_H_Top:" + "\r\n");
                sb.Append(SetChip + "_Set:" + "\r\n");
                sb.Append("//-----------------------------------------------" + "\r\n");  //此部分生成引脚封装
                sb.Append(new PackageView().GetPackageView(SetChip, SetPack));
                sb.Append("//-----------------------------------------------" + "\r\n");

                // The channel-enable section is written only when at least one touch key exists.
                // Each key's suffix is the third and fourth characters of its Pin, trimmed, so
                // every Pin must have at least four characters or Substring throws. For example,
                // characters "12" give Const_EN_CH_T_Key12 => 1, and "5 " trims to 5. The same
                // suffix rule is used in every later per-key section.
                if (tk_Items.Count > 0)
                {
                    sb.Append("\t" + "//T_Key通道使能设置" + "\r\n");
                    sb.Append("Touch_Channel_Selection:" + "\r\n");
                    for (int i = 0; i < tk_Items.Count; i++)
                    {
                        sb.Append("\t" + "Const_EN_CH_T_Key" + tk_Items[i].Pin.Substring(2, 2).Trim() + "	=>	1" + "\r\n");
                    }
                    sb.Append("//-----------------------------------" + "\r\n");
                }


                // The wake block is written only when SetWorkModel sits at index 1 of ModelList,
                // which the code marks as power-saving mode. Any other index, including -1 when
                // the selection is not in the list, skips the whole block, including the IO wake
                // condition below.
                if (ArgumentList.ModelList.IndexOf(ArgumentList.SetWorkModel) == 1)  //选择省电模式
                {
                    sb.Append("//-----------------------------------" + "\r\n");
                    sb.Append(@"/******当主程序用省电模式时,程序会睡眠,需设置以下唤醒通道******/" + "\r\n");
                    sb.Append("\t" + "//T_Key唤醒通道使能设置" + "\r\n");
                    sb.Append("Touch_Wakeup_Channel_Selection:" + "\r\n");
                    // Only keys whose Wake equals "打开" get a wake-enable line. The label and the
                    // rules around it are still written when no key qualifies.
                    if (tk_Items.Count > 0)
                    {
                        for (int i = 0; i < tk_Items.Count; i++)
                        {
                            if (tk_Items[i].Wake == "打开")
                            {
                                sb.Append("\t" + "Const_Wakeup_CH_T_Key" + tk_Items[i].Pin.Substring(2, 2).Trim() + "	=>	1" + "\r\n");
                            }
                        }
                    }
                    sb.Append("//-----------------------------------" + "\r\n");
                    // SetInterval is inserted exactly as it is. Nothing here holds it to the
                    // 50-500 range that the emitted note gives.
                    sb.Append("\t" + "Const_Wakeup_Timing	=>	" + ArgumentList.SetInterval + "\t\t\t//睡眠时T_Key扫描间隔,单位ms(注:此时间用ILRC定时,存在一定温差和压差)" + "\r\n");
                    sb.Append("\t\t\t\t\t\t\t\t\t\t" + "//取值选项: 50-500" + "\r\n");
                    sb.Append("\t\t\t\t\t\t\t\t\t\t" + "//默认取值: 100" + "\r\n");


                    /*---------睡眠唤醒引脚设定-------------*/
                    if (nItemsList.Count > 0)
                    {
                        // The loop builds one OR expression from every nItemsList entry. Insert(2,
                        // ".") turns "PA3" into "PA.3". A Wake of "低电平" gives ==0, and any other
                        // value gives ==1. Every entry after the first is prefixed with " || ".
                        // For example, PA3 with a non-low Wake followed by PA5 low gives "PA.3==1
                        // || PA.5==0". Each Pin needs at least two characters for Insert.
                        string pinlist = "";
                        for (int i = 0; i < nItemsList.Count; i++)
                        {
                            if (i == 0)
                            {
                                if (nItemsList[i].Wake == "低电平")
                                {
                                    pinlist += nItemsList[i].Pin.Insert(2, ".") + "==0";
                                }
                                else {
                                    pinlist += nItemsList[i].Pin.Insert(2, ".") + "==1";
                                }
                            }
                            else
                            {
                                if (nItemsList[i].Wake == "低电平")
                                {
                                    pinlist += " || " + nItemsList[i].Pin.Insert(2, ".") + "==0";
                                }
                                else {

                                    pinlist += " || " + nItemsList[i].Pin.Insert(2, ".") + "==1";
                                }


                            }
                        }
                        if (pinlist != "")
                        {
                            // The expression is wrapped in parentheses inside the #define, so it
                            // can be used as a single condition. The next line reminds the user to
                            // set the matching bits of the digital-input enable register.
                            sb.Append("\t" + "#define	IO_Wakeup_set	(" + pinlist + ")" + "		//IO唤醒条件设置，如(PA.3==1 || PA.5==0)" + "\r\n");
                            sb.Append("\t\t\t\t\t\t\t\t\t" + "//PADIER或PBDIER对应位设为1" + "\r\n");
                        }

                    }

                }

                // Each key's Sen is written as given, with no range check. Only the first key's
                // line carries the range note. Its default, r, is 150 when SetChip matches either
                // of the two names tested and 180 for every other chip.
                if (tk_Items.Count > 0)
                {
                    sb.Append("\t" + "//T_Key灵敏度sensitivity设置" + "\r\n");
                    sb.Append("Touch_Sensitivity_Set:" + "\r\n");
                    for (int i = 0; i < tk_Items.Count; i++)
                    {
                        if (i == 0)
                        {
                            string r;
                            if (SetChip == "PGC464" || SetChip == "PMS161") { r = "150"; } else { r = "180"; }
                            sb.Append("\t" + "Const_SEN_T_Key" + tk_Items[i].Pin.Substring(2, 2).Trim() + "		=>	" + tk_Items[i].Sen + "	//触摸灵敏度设定,数值越大,灵敏度越高;取值选项: 0-210 default: " + r + "" + "\r\n");
                        }
                        else
                        {
                            sb.Append("\t" + "Const_SEN_T_Key" + tk_Items[i].Pin.Substring(2, 2).Trim() + "		=>	" + tk_Items[i].Sen + "" + "\r\n");
                        }
                    }
                    sb.Append("//-----------------------------------" + "\r\n");
                }

                // The slider block is written only when SetSlider is true. Direction_switch is
                // added only when SetSliderType is at index 1 of SliderTypeList; otherwise that
                // line is left out rather than written as 0.
                if (ArgumentList.SetSlider == true)   //选择滑条
                {
                    sb.Append("//------------------------------------" + "\r\n"); //6KEY滑条设置
                    sb.Append("\t" + "//滑条设置部分" + "\r\n");
                    sb.Append("Touch_Slider_Set:" + "\r\n");
                    sb.Append("\t" + "Const_En_Slider_A	=>	1	//6Key方块滑条使能" + "\r\n");
                    if (ArgumentList.SliderTypeList.IndexOf(ArgumentList.SetSliderType) == 1)  //选择方向滑条
                    {
                        sb.Append("\t" + "Direction_switch	=>	1	//滑条方向判断开关,可用作方向滑条" + "\r\n");
                    }


                    /*---滑条拼凑-----------------------*/
                    if (ArgumentList.SliderValue >= 1)
                    {
                        // SliderValue works as a cumulative count: a value of 4 writes Rank1
                        // through Rank4, 0 or less writes none, and anything above 6 still stops
                        // at Rank6. Each rank string has its last six characters removed before it
                        // is quoted. A 10-character rank therefore keeps its first 4 characters,
                        // and a rank shorter than 6 makes Remove throw.
                        sb.Append("\t" + "Slider_T_Key1	=>	'" + ArgumentList.SetSliderRank1.Remove(ArgumentList.SetSliderRank1.Length - 6, 6) + "';" + "\r\n");
                    }
                    if (ArgumentList.SliderValue >= 2)
                    {
                        sb.Append("\t" + "Slider_T_Key2	=>	'" + ArgumentList.SetSliderRank2.Remove(ArgumentList.SetSliderRank2.Length - 6, 6) + "';" + "\r\n");
                    }
                    if (ArgumentList.SliderValue >= 3)
                    {
                        sb.Append("\t" + "Slider_T_Key3	=>	'" + ArgumentList.SetSliderRank3.Remove(ArgumentList.SetSliderRank3.Length - 6, 6) + "';" + "\r\n");
                    }
                    if (ArgumentList.SliderValue >= 4)
                    {
                        sb.Append("\t" + "Slider_T_Key4	=>	'" + ArgumentList.SetSliderRank4.Remove(ArgumentList.SetSliderRank4.Length - 6, 6) + "';" + "\r\n");
                    }
                    if (ArgumentList.SliderValue >= 5)
                    {
                        sb.Append("\t" + "Slider_T_Key5	=>	'" + ArgumentList.SetSliderRank5.Remove(ArgumentList.SetSliderRank5.Length - 6, 6) + "';" + "\r\n");
                    }
                    if (ArgumentList.SliderValue >= 6)
                    {
                        sb.Append("\t" + "Slider_T_Key6	=>	'" + ArgumentList.SetSliderRank6.Remove(ArgumentList.SetSliderRank6.Length - 6, 6) + "';" + "\r\n");

                    }

                    /*---------------------------------*/


                    sb.Append("\t" + "Const_SEN_Slider_A=>	" + ArgumentList.SetSliderSen + "    //滑条灵敏度设置，Max=210,Min=0,该应灵敏度设定,数值越大,灵敏度越高" + "\r\n");
                    // SetSliderSen is inserted unchanged on the line above, and this line restates
                    // the 0-210 scale. The closing rule ends the slider block.
                    sb.Append("\t\t\t\t\t\t\t\t////0:最不灵敏 210:最灵敏 default:180" + "\r\n");
                    sb.Append("//------------------------------------" + "\r\n");
                }

                // The press-fix value is the inverse of the Modify setting. "打开" writes 0, which
                // the emitted note calls continuing to correct the environment value, and any
                // other Modify value writes 1, meaning off.
                if (tk_Items.Count > 0)
                {
                    sb.Append("\t" + "//触摸按键触发后，是否继续修正环境值//0: 继续修正;	1: 关闭" + "\r\n");
                    for (int i = 0; i < tk_Items.Count; i++)
                    {
                        if (tk_Items[i].Modify == "打开")
                        {
                            sb.Append("\t" + "Const_Press_Fix_T_Key" + tk_Items[i].Pin.Substring(2, 2).Trim() + "	=>	0" + "\r\n");
                        }
                        else
                        {
                            sb.Append("\t" + "Const_Press_Fix_T_Key" + tk_Items[i].Pin.Substring(2, 2).Trim() + "	=>	1" + "\r\n");
                        }

                    }
                    sb.Append("//-------------------------------------" + "\r\n");
                }

                // The heading is written for every chip. Only the three chip branches below add
                // settings, so a SetChip that matches none of them gets the heading alone.
                sb.Append("\t" + "//实际触摸按键设置" + "\r\n");
                if (SetChip == "PMS164" || SetChip == "PFC161")
                {
                    // In this branch the clock code is the list index plus 2. Index 0 is written
                    // as 2, shown as IHRC/4 in the emitted note, and index 1 as 3. Codes 0 and 1,
                    // which the note marks reserved, cannot come from a listed item.
                    sb.Append("\t" + "Const_Touch_Source_CLK	=>	" + (ArgumentList.SourceClkList.IndexOf(ArgumentList.SetSourceClk) + 2) + ";	//触摸时钟选择" + "\r\n");
                    sb.Append("\t\t\t\t\t\t\t\t\t" + "//0:reserved, 1:reserved, 2:IHRC/4, 3:IHRC/8," + "\r\n");
                    sb.Append("\t\t\t\t\t\t\t\t\t" + "//4:IHRC/16, 5:IHRC/32, 6:IHRC/64, 7:IHRC/128, 8:ILRC" + "\r\n");
                    sb.Append("\t\t\t\t\t\t\t\t\t" + "//推荐选值：3" + "\r\n");
                    // VRef codes run opposite to list positions. Index 0 gives 3, index 1 gives 2,
                    // index 2 gives 1, and anything else, including -1 for an unlisted selection,
                    // gives 0. The list order is therefore the reverse of the 0-3 code order in
                    // the emitted note.
                    if (ArgumentList.VRefList.IndexOf(ArgumentList.SetVRef) == 0)
                    {
                        sb.Append("\t" + "Const_Touch_VRef		=>	3;	//0:0.5*VCC, 1:0.4*VCC, 2:0.3*VCC, 3:0.2*VCC" + "\r\n");
                    }
                    else if (ArgumentList.VRefList.IndexOf(ArgumentList.SetVRef) == 1)
                    {
                        sb.Append("\t" + "Const_Touch_VRef		=>	2;	//0:0.5*VCC, 1:0.4*VCC, 2:0.3*VCC, 3:0.2*VCC" + "\r\n");
                    }
                    else if (ArgumentList.VRefList.IndexOf(ArgumentList.SetVRef) == 2)
                    {
                        sb.Append("\t" + "Const_Touch_VRef		=>	1;	//0:0.5*VCC, 1:0.4*VCC, 2:0.3*VCC, 3:0.2*VCC" + "\r\n");
                    }
                    else
                    {
                        sb.Append("\t" + "Const_Touch_VRef		=>	0;	//0:0.5*VCC, 1:0.4*VCC, 2:0.3*VCC, 3:0.2*VCC" + "\r\n");
                    }
                    sb.Append("\t\t\t\t\t\t\t\t\t" + "//CS电容参考电压设定 0.2VCC-0.5VCC" + "\r\n");
                    sb.Append("\t\t\t\t\t\t\t\t\t" + "//对CS电容大小和触摸灵敏度有影响" + "\r\n");
                    sb.Append("\t\t\t\t\t\t\t\t\t" + "//此处提高可降低外部基准电容" + "\r\n");
                    sb.Append("\t\t\t\t\t\t\t\t\t" + "//推荐选值:0" + "\r\n");
                    // The discharge code maps index 0 to 1 and index 1 to 2; every other index
                    // gives 3. This means the reserved code 0 is never written.
                    if (ArgumentList.DisChargeList.IndexOf(ArgumentList.SetDisCharge) == 0)
                    {
                        sb.Append("\t" + "Const_Touch_Discharge	=>	1;	//CS电容的放电时间，时间越久放电越有效" + "\r\n");
                    }
                    else if (ArgumentList.DisChargeList.IndexOf(ArgumentList.SetDisCharge) == 1)
                    {
                        sb.Append("\t" + "Const_Touch_Discharge	=>	2;	//CS电容的放电时间，时间越久放电越有效" + "\r\n");
                    }
                    else
                    {
                        sb.Append("\t" + "Const_Touch_Discharge	=>	3;	//CS电容的放电时间，时间越久放电越有效" + "\r\n");
                    }
                    sb.Append("\t\t\t\t\t\t\t\t\t" + "//0:reserved, 1:CLK_32, 2:CLK_64, 3:CLK_128	" + "\r\n");
                    sb.Append("\t\t\t\t\t\t\t\t\t" + "//推荐选值：3" + "\r\n");
                }
                else if (SetChip == "PMS161")
                {
                    // For this chip the clock and VRef codes are the raw list indexes, so the
                    // lists must be in the same order as the codes in the emitted notes. Discharge
                    // uses the same three-way mapping as the branch above.
                    sb.Append("\t" + "Const_Touch_Source_CLK	=>	" + ArgumentList.SourceClkList.IndexOf(ArgumentList.SetSourceClk) + "	//Touch计数器的时钟选择,取值0-3" + "\r\n");
                    sb.Append("\t\t\t\t\t\t\t\t\t" + "//取值选项：0:IHRC/16, 1:IHRC/2, 2:IHRC/4, 3:IHRC/8" + "\r\n");
                    sb.Append("\t\t\t\t\t\t\t\t\t" + "//推荐选值：3" + "\r\n");
                    sb.Append("\t" + "Const_Touch_VRef		=>	" + ArgumentList.VRefList.IndexOf(ArgumentList.SetVRef) + ";	//CS电容参考电压选择，对触摸灵敏度的表现和CS电容大小的选择有影响，理论电压越高越灵敏" + "\r\n");
                    sb.Append("\t\t\t\t\t\t\t\t\t" + "//取值选项：0:1.6V, 1:1.4V, 2:1.2V, 3:1.0V, 4:0.8V, 5:0.6V, 6:0.4V" + "\r\n");
                    sb.Append("\t\t\t\t\t\t\t\t\t" + "//推荐选值：0" + "\r\n");
                    if (ArgumentList.DisChargeList.IndexOf(ArgumentList.SetDisCharge) == 0)
                    {
                        sb.Append("\t" + "Const_Touch_Discharge	=>	1;	//CS电容的放电时间，时间越久放电越有效" + "\r\n");
                    }
                    else if (ArgumentList.DisChargeList.IndexOf(ArgumentList.SetDisCharge) == 1)
                    {
                        sb.Append("\t" + "Const_Touch_Discharge	=>	2;	//CS电容的放电时间，时间越久放电越有效" + "\r\n");
                    }
                    else
                    {
                        sb.Append("\t" + "Const_Touch_Discharge	=>	3;	//CS电容的放电时间，时间越久放电越有效" + "\r\n");
                    }
                    sb.Append("\t\t\t\t\t\t\t\t\t" + "//取值选项：0:reserved, 1:CLK_32, 2:CLK_64, 3:CLK_128" + "\r\n");
                    sb.Append("\t\t\t\t\t\t\t\t\t" + "//推荐选值：3" + "\r\n");
                }
                else if (SetChip == "PGC464" || SetChip == "PMS163")
                {
                    // Clock and VRef are written as raw indexes, and discharge is the index plus
                    // 1. For example, index 2 is written as 3, which the note lists as CLK_128.
                    sb.Append("\t" + "Const_Touch_Source_CLK	=>	" + ArgumentList.SourceClkList.IndexOf(ArgumentList.SetSourceClk) + ";	//触摸时钟选择" + "\r\n");
                    sb.Append("\t\t\t\t\t\t\t\t\t" + "//取值选项: 0:ILRC, 1:IHRC/2, 2:IHRC/4, 3:IHRC/8, 4:IHRC/16, 5:IHRC/32, 6:IHRC/64, 7:IHRC/128 (1:reserved)" + "\r\n");
                    sb.Append("\t\t\t\t\t\t\t\t\t" + "//推荐选值：3" + "\r\n");
                    sb.Append("\t" + "Const_Touch_VRef		=>	" + ArgumentList.VRefList.IndexOf(ArgumentList.SetVRef) + ";	//触摸参考电压选择 ， 对触摸灵敏度的表现和CS电容大小的选择有影响，理论参考电压越大，灵敏度越高" + "\r\n");
                    sb.Append("\t\t\t\t\t\t\t\t\t" + "//取值选项：0:1.6V, 1:1.4V, 2:1.2V, 3:1.0V, 4:0.8V, 5:0.6V, 6:0.4V" + "\r\n");
                    sb.Append("\t\t\t\t\t\t\t\t\t" + "//默认选项: 1" + "\r\n");
                    sb.Append("\t" + "Const_Touch_Discharge	=>	" + (ArgumentList.DisChargeList.IndexOf(ArgumentList.SetDisCharge) + 1) + ";	//触摸前CS放电时间选择，时间越长，放电越干净" + "\r\n");
                    sb.Append("\t\t\t\t\t\t\t\t\t" + "//0:reserved, 1:CLK_32, 2:CLK_64, 3:CLK_128" + "\r\n");
                    sb.Append("\t\t\t\t\t\t\t\t\t" + "//默认选项: 3" + "\r\n");
                }


                /*---------环境修正-----------*/
                sb.Append("//------Touch环境修正及抗干扰设置-----" + "\r\n");
                // The environment and noise section is written for every chip. SetSmoothRank and
                // SetReleaseMargin pass through without being checked against their stated ranges.
                sb.Append("Touch_Ref_and_Noise_Set:" + "\r\n");
                sb.Append("\t" + "Const_T_Key_Smooth_Rank	=>	" + ArgumentList.SetSmoothRank + "	//TK采样滤波等级,数值越大滤波越平滑,采样耗时越长" + "\r\n");
                sb.Append("\t\t\t\t\t\t\t\t\t" + "//取值选项: 1:4次, 2:6次, 3:10次, 4:18次, 5:34次, 6:66次," + "\r\n");
                sb.Append("\t\t\t\t\t\t\t\t\t" + "//推荐选值: 3" + "\r\n");
                sb.Append("\t" + "T_Key_Release_Margin 	=> 	" + ArgumentList.SetReleaseMargin + "	//TK释放裕量，当TK触发时，触摸值回调至低于触发阈值一定值(TK释放裕量)才认为是触摸释放" + "\r\n");
                sb.Append("\t\t\t\t\t\t\t\t\t" + "//专业参数，谨慎调整，若裕量设置过大，可能会导致TK被触发后，无法释放" + "\r\n");
                sb.Append("\t\t\t\t\t\t\t\t\t" + "//取值范围：0-20" + "\r\n");
                sb.Append("\t\t\t\t\t\t\t\t\t" + "//推荐选值：10" + "\r\n");

                // Index 0 of EnableList means enabled. That branch writes Const_Env_Fix 1 followed
                // by the fast-recover switch and the down-fix count. The disabled branch writes
                // only Const_Env_Fix 0 and leaves out those two settings.
                if (ArgumentList.EnableList.IndexOf(ArgumentList.SetEnvFix) == 0) //启用修正
                {
                    sb.Append("\t" + "Const_Env_Fix			=>	1	//环境值修正总开关" + "\r\n");
                    sb.Append("\t\t\t\t\t\t\t\t\t" + "//取值选项：0:关闭，1:打开" + "\r\n");
                    sb.Append("\t\t\t\t\t\t\t\t\t" + "//推荐选值：1" + "\r\n");

                    if (ArgumentList.EnableList.IndexOf(ArgumentList.SetFastRecover) == 0)  //启用快速恢复
                    {
                        sb.Append("\t" + "Const_Fast_Recover		=>	1	//触摸按键快速恢复开关(按键释放后快速恢复环境值)" + "\r\n");

                    }
                    else
                    {
                        sb.Append("\t" + "Const_Fast_Recover		=>	0	//触摸按键快速恢复开关(按键释放后快速恢复环境值)" + "\r\n");
                    }
                    sb.Append("\t\t\t\t\t\t\t\t\t" + "//取值选项：1:开启 0:关闭" + "\r\n");
                    sb.Append("\t\t\t\t\t\t\t\t\t" + "//推荐选值：1" + "\r\n");
                    sb.Append("\t" + "Const_Env_Dw_Fix_Cnt 	=>	" + ArgumentList.SetEnvDwFixCnt + "	//环境值下调修正难度,值越大修正越慢,值为100代表至少采样100笔偏小资料才开始下调1" + "\r\n");
                    sb.Append("\t\t\t\t\t\t\t\t\t" + "//取值范围：10 - 10000" + "\r\n");
                    sb.Append("\t\t\t\t\t\t\t\t\t" + "//推荐选值：20" + "\r\n");
                }
                else
                {
                    sb.Append("\t" + "Const_Env_Fix			=>	0	//环境值修正总开关" + "\r\n");
                    sb.Append("\t\t\t\t\t\t\t\t\t" + "//取值选项：0:关闭，1:打开" + "\r\n");
                    sb.Append("\t\t\t\t\t\t\t\t\t" + "//推荐选值：1" + "\r\n");

                }

                // Double_SEN is written only when SetHighSen is enabled. No line with 0 is written
                // when it is off.
                if (ArgumentList.EnableList.IndexOf(ArgumentList.SetHighSen) == 0)//使用高灵敏度
                {
                    sb.Append("\t" + "Double_SEN				=>	1;	//高灵敏度使能" + "\r\n");
                }

                sb.Append("//-------------------------------------" + "\r\n");
                sb.Append("\t" + "//防噪声参考按键设置" + "\r\n");
                // The noise block is written only when SetNoiseStrategy is at index 0. The
                // strategy code is always 2, the CS-based option described in the emitted notes.
                if (ArgumentList.EnableList.IndexOf(ArgumentList.SetNoiseStrategy) == 0) //使用防噪声策略
                {
                    sb.Append("\t" + "Const_Touch_Noise_Strategy	=>	2	//主要应对电源干扰" + "\r\n");
                    sb.Append("\t\t\t\t\t\t\t\t\t\t" + "//取值范围：0-3	分别对应关闭防噪声策略和开启防噪声策略1-开启防噪声策略3" + "\r\n");
                    sb.Append("\t\t\t\t\t\t\t\t\t\t" + "//防噪声策略1	保留" + "\r\n");
                    sb.Append("\t\t\t\t\t\t\t\t\t\t" + "//防噪声策略2	针对CS测试的应对策略，需要1至2个参考通道" + "\r\n");
                    sb.Append("\t\t\t\t\t\t\t\t\t\t" + "//防噪声策略3	保留" + "\r\n");
                    // Each reference channel needs its flag and a non-empty name. The first four
                    // characters of the name are trimmed and quoted, so a name shorter than four
                    // characters makes Substring throw. The two hint lines after this follow
                    // either flag being set, even when no reference line was written.
                    if (ArgumentList.NoiseRef1 && !string.IsNullOrEmpty(ArgumentList.SetNoiseRef1)) //使用噪声参考通道1
                    {
                        sb.Append("\t" + "Const_T_Key_Noise_Ref_1	=>	'" + ArgumentList.SetNoiseRef1.Substring(0, 4).Trim() + "'" + "\r\n");
                    }
                    if (ArgumentList.NoiseRef2 && !string.IsNullOrEmpty(ArgumentList.SetNoiseRef2))  //使用噪声参考通道2
                    {
                        sb.Append("\t" + "Const_T_Key_Noise_Ref_2	=>	'" + ArgumentList.SetNoiseRef2.Substring(0, 4).Trim() + "'" + "\r\n");
                    }
                    if (ArgumentList.NoiseRef1 || ArgumentList.NoiseRef2)
                    {
                        sb.Append("\t\t\t\t\t\t\t\t\t    //干扰较大时，请至少打开1个参考通道,且按顺序开启，开启顺序Const_T_Key_Noise_Ref_1>Const_T_Key_Noise_Ref_2" + "\r\n");
                        sb.Append("\t\t\t\t\t\t\t\t\t    //注意:此处设置的参考通道不产生触摸信号，请勿和使用的触摸通道混用" + "\r\n");
                    }


                    // In this branch the noise VRef line is written only when SetNoiseVRef is not
                    // an empty string. It uses the same reversed mapping as Const_Touch_VRef:
                    // index 0 gives 3, 1 gives 2, 2 gives 1, and anything else gives 0.
                    if (SetChip == "PMS164" || SetChip == "PFC161")
                    {
                        if (ArgumentList.SetNoiseVRef != "")
                        {
                            if (ArgumentList.NoiseVRefList.IndexOf(ArgumentList.SetNoiseVRef) == 0)
                            {
                                sb.Append("\t" + "Const_Touch_Noise_VRef		=>	3;	//参考按键准位" + "\r\n");
                            }
                            else
                    if (ArgumentList.NoiseVRefList.IndexOf(ArgumentList.SetNoiseVRef) == 1)
                            {
                                sb.Append("\t" + "Const_Touch_Noise_VRef		=>	2;	//参考按键准位" + "\r\n");
                            }
                            else
                    if (ArgumentList.NoiseVRefList.IndexOf(ArgumentList.SetNoiseVRef) == 2)
                            {
                                sb.Append("\t" + "Const_Touch_Noise_VRef		=>	1;	//参考按键准位" + "\r\n");
                            }
                            else
                            {
                                sb.Append("\t" + "Const_Touch_Noise_VRef		=>	0;	//参考按键准位" + "\r\n");
                            }
                            sb.Append("\t\t\t\t\t\t\t\t\t    //因参考按键通常为隐藏于IC内部或未使用的TK脚，从而计数值都相对较高，为了防止溢出，所以要降低位准，防止溢出" + "\r\n");
                            sb.Append("\t\t\t\t\t\t\t\t\t    //一般比Const_Touch_VRef设置的电压低" + "\r\n");
                            sb.Append("\t\t\t\t\t\t\t\t\t    //取值范围：0:0.5*VCC, 1:0.4*VCC, 2:0.3*VCC, 3:0.2*VCC" + "\r\n");
                            sb.Append("\t\t\t\t\t\t\t\t\t    //推荐选值:1" + "\r\n");
                        }

                    }
                    else if (SetChip == "PMS161")
                    {
                        // For these two chips the raw NoiseVRefList index is written directly,
                        // with no empty check, so the list order must match the voltage codes in
                        // the emitted note.
                        sb.Append("\t" + "Const_Touch_Noise_VRef		=>	" + ArgumentList.NoiseVRefList.IndexOf(ArgumentList.SetNoiseVRef) + ";	//参考按键准位" + "\r\n");
                        sb.Append("\t\t\t\t\t\t\t\t\t    //因参考按键通常为隐藏于IC内部或未使用的TK脚，从而计数值都相对较高，为了防止溢出，所以要降低位准，防止溢出" + "\r\n");
                        sb.Append("\t\t\t\t\t\t\t\t\t    //一般比Const_Touch_VRef设置的电压低" + "\r\n");
                        sb.Append("\t\t\t\t\t\t\t\t\t    //取值选项：0:1.6V, 1:1.4V, 2:1.2V, 3:1.0V, 4:0.8V, 5:0.6V, 6:0.4V" + "\r\n");
                        sb.Append("\t\t\t\t\t\t\t\t\t    //推荐选值：1" + "\r\n");
                    }
                    else if (SetChip == "PGC464")
                    {
                        sb.Append("\t" + "Const_Touch_Noise_VRef		=>	" + ArgumentList.NoiseVRefList.IndexOf(ArgumentList.SetNoiseVRef) + ";	//触摸参考电压选择 ， 对触摸灵敏度的表现和CS电容大小的选择有影响，理论参考电压越大，灵敏度越高" + "\r\n");
                        sb.Append("\t\t\t\t\t\t\t\t\t    //因参考按键通常为隐藏于IC内部或未使用的TK脚，从而计数值都相对较高，为了防止溢出，所以要降低位准，防止溢出" + "\r\n");
                        sb.Append("\t\t\t\t\t\t\t\t\t    //一般比Const_Touch_VRef设置的电压低" + "\r\n");
                        sb.Append("\t\t\t\t\t\t\t\t\t    //取值选项：0:1.6V, 1:1.4V, 2:1.2V, 3:1.0V, 4:0.8V, 5:0.6V, 6:0.4V" + "\r\n");
                        sb.Append("\t\t\t\t\t\t\t\t\t    //默认选项: 2" + "\r\n");
                    }
                    // The noise-fix count is written only when SetNoiseFixCn is not an empty
                    // string, and its value is inserted unchanged.
                    if (ArgumentList.SetNoiseFixCn != "")
                    {
                        sb.Append("\t" + "Const_T_Key_Noise_Fix_Cn=>\t" + ArgumentList.SetNoiseFixCn + "	    //通过防噪声按键修正环境值的基数" + "\r\n");
                        sb.Append("\t\t\t\t\t\t\t\t\t    //取值范围：1-6" + "\r\n");
                        sb.Append("\t\t\t\t\t\t\t\t\t    //推荐选值：1" + "\r\n");
                    }



                }

                // The UART block is written only when SetTWatch is true. The wake mode is also
                // reversed: index 0 writes 1, index 1 writes 0, and any other index writes no
                // wake-mode line. The baud rate is always written as 56000.
                if (ArgumentList.SetTWatch == true)    //使用T-Watch
                {
                    sb.Append("//-------上位机参数设定---------------" + "\r\n");
                    sb.Append("T_Watch_Set:" + "\r\n");
                    sb.Append("\t" + "Const_EN_Uart		=>	1		//Uart使能, 0:Uart除能	1:Uart置能" + "\r\n");
                    sb.Append("\t\t\t\t\t\t\t\t\t" + "//需要接上位机时请将Const_EN_Uart置能,不用上位机请除能" + "\r\n");
                    sb.Append("\t\t\t\t\t\t\t\t\t" + "//此处除能后其他上位机参数无效" + "\r\n");
                    sb.Append("\t\t\t\t\t\t\t\t\t" + "//default:0" + "\r\n");

                    if (ArgumentList.WakeTWatchModelList.IndexOf(ArgumentList.SetTWatchWakeModel) == 0)
                    {
                        sb.Append("\t" + "Const_Uart_Wakeup_Mode=>1		//上位机唤醒方式，0:低电平唤醒(>0.5s) 1:上位机T-Watch唤醒" + "\r\n");
                        sb.Append("\t\t\t\t\t\t\t\t\t" + "//default:1" + "\r\n");
                    }
                    else if (ArgumentList.WakeTWatchModelList.IndexOf(ArgumentList.SetTWatchWakeModel) == 1)
                    {
                        sb.Append("\t" + "Const_Uart_Wakeup_Mode=>0		//上位机唤醒方式，0:低电平唤醒(>0.5s) 1:上位机T-Watch唤醒" + "\r\n");
                        sb.Append("\t\t\t\t\t\t\t\t\t" + "//default:1" + "\r\n");
                    }


                    sb.Append("\t" + "UART_BaudRate		=>	56000	//UART波特率:9600-56000" + "\r\n");
                    sb.Append("\t\t\t\t\t\t\t\t\t" + "//default:56000" + "\r\n");

                    /*----端口赋值------------*/
                    if (ArgumentList.SetWakeTWatchPin != "")
                    {
                        if (SetChip == "PMS164" || SetChip == "PMS161" || SetChip == "PFC161")
                        {
                            // The switch has no default case. A pin other than the three listed
                            // writes no Interrupt_Uart line, but the note lines after the switch
                            // are still appended.
                            switch (ArgumentList.SetWakeTWatchPin)
                            {
                                case "PA0":
                                    sb.Append("\t" + "Interrupt_Uart		=>	0		//UART中断及传输端口选择" + "\r\n");
                                    break;
                                case "PA5":
                                    sb.Append("\t" + "Interrupt_Uart		=>	1		//UART中断及传输端口选择" + "\r\n");
                                    break;
                                case "PB0":
                                    sb.Append("\t" + "Interrupt_Uart		=>	2		//UART中断及传输端口选择" + "\r\n");
                                    break;

                            }
                            sb.Append("\t\t\t\t\t\t\t\t\t" + "//0:PA0中断  1:PA5中断	2:PB0中断	default:0" + "\r\n");
                            sb.Append("\t\t\t\t\t\t\t\t\t" + "//注意:仿真时不支持PA5和PB0中断" + "\r\n");
                            sb.Append("\t\t\t\t\t\t\t\t\t" + "//实际IC烧录建议使用PA5" + "\r\n");
                        }


                        else if (SetChip == "PGC464")
                        {
                            // This chip has eight UART pin choices, mapped to codes 0-7. Any pin
                            // not listed writes no Interrupt_Uart line.
                            switch (ArgumentList.SetWakeTWatchPin)
                            {
                                case "PA0":
                                    sb.Append("\t" + "Interrupt_Uart		=>	0		//UART中断及传输端口选择" + "\r\n");
                                    break;
                                case "PB5":
                                    sb.Append("\t" + "Interrupt_Uart		=>	1		//UART中断及传输端口选择" + "\r\n");
                                    break;
                                case "PA2":
                                    sb.Append("\t" + "Interrupt_Uart		=>	2		//UART中断及传输端口选择" + "\r\n");
                                    break;
                                case "PA7":
                                    sb.Append("\t" + "Interrupt_Uart		=>	3		//UART中断及传输端口选择" + "\r\n");
                                    break;
                                case "PB0":
                                    sb.Append("\t" + "Interrupt_Uart		=>	4		//UART中断及传输端口选择" + "\r\n");
                                    break;
                                case "PA4":
                                    sb.Append("\t" + "Interrupt_Uart		=>	5		//UART中断及传输端口选择" + "\r\n");
                                    break;
                                case "PA3":
                                    sb.Append("\t" + "Interrupt_Uart		=>	6		//UART中断及传输端口选择" + "\r\n");
                                    break;
                                case "PB6":
                                    sb.Append("\t" + "Interrupt_Uart		=>	7		//UART中断及传输端口选择" + "\r\n");
                                    break;
                            }
                        }
                        sb.Append("\t\t\t\t\t\t\t\t\t" + "//0:PA0  1:PB5  2:PA2  3:PA7" + "\r\n");
                        sb.Append("\t\t\t\t\t\t\t\t\t" + "//4:PB0  5:PA4  6:PA3  7:PB6" + "\r\n");
                        /*--------------------------------------*/
                    }

                }

                /*---------触摸调试--------------*/
                sb.Append("//--------触摸测试开关--------------" + "\r\n");
                // The debug switches are written with a leading "//" so they stay inactive until
                // the user removes it. Free_ROM is added only for the one chip tested below.
                sb.Append("//\t" + "T_Key_Debug			=>	1		//打开可在Log中看到已打开通道的触摸信号" + "\r\n");
                sb.Append("//\t" + "Continuous_Debugging=>\t1\t\t//打开可连续输出测量讯号，关闭时仅仅讯号跳变会输出测量讯号到LOG窗口(如触摸)" + "\r\n");
                sb.Append("//\t" + "Disable_Debug_Var	=>	1		//当T_Key_Debug为1时，若提示变量内存分配失败(即RAM不足)可打开Disable_Debug_Var 来释放部分RAM解决该问题 default:0" + "\r\n");
                if (SetChip == "PMS161")
                {
                    sb.Append("//\t" + "Free_ROM	=>	1;				//释放触摸库使用的部分ROM" + "\r\n");
                }
                sb.Append("//-------------------------------------------------" + "\r\n");

                // The bottom section is fixed reference text that lists the library's routines and
                // registers. Every line is a comment, so it sets no values.
                sb.Append("Lib_H_Bottom:" + "\r\n");
                sb.Append("//***********************************///" + "\r\n");
                sb.Append("//	库内主要函数说明" + "\r\n");
                sb.Append("//***********************************//" + "\r\n");
                sb.Append("//T_Key_Channel_Setting	T_Keyx	//手动T_Key端口设定，x表示常数" + "\r\n");
                sb.Append("//Env_Fix	T_Keyx				//强制修复环境值到当前实际值，x表示常数" + "\r\n");
                sb.Append("//void	TK_Init_Auto(void);		//根据Const_T_Key_VRef和Const_EN_CH_T_Keyx自动初始化T_Key相关寄存器" + "\r\n");
                sb.Append("\t\t\t\t\t\t\t\t//如若中途改变通道请使用T_Key_Scan_Reg寄存器,对应Const_EN_CH_T_Keyx应置1" + "\r\n");
                sb.Append("//void	T_Key_Scan(void);		//T_Key扫描函数(非阻塞式分步骤轮询)" + "\r\n");
                sb.Append("//void	T_Key_Data_Ref_Initial(void);	//初始化第一笔触摸环境修正值" + "\r\n");
                sb.Append("//void	Get_T_Key_Signal(void);	//根据TK扫描结果判断按键是否成立并给出按键信号 T_Key1_Signal - T_Key12_Signal" + "\r\n");
                sb.Append("//void	Uart_Auto(void);		//Uart自动初始化" + "\r\n");
                sb.Append("//void	Sleep_Mode(void);		//睡眠模式,根据Const_Wakeup_CH_T_Keyx和Const_EN_CH_T_Keyx的设定唤醒" + "\r\n");
                sb.Append("//T_Key_Scan_Reg				//TK扫描寄存器(16位) " + "\r\n");
                sb.Append("//T_Key_Signal					//按键标志寄存器(16位) " + "\r\n");
                sb.Append("//----------------------------------*/" + "\r\n");


                // The whole text is converted with Encoding.Default in one call, so the bytes of
                // the Chinese comment text follow that encoding. The text is then written with a
                // single Write before the using block closes the stream.
                byte[] myByte = System.Text.Encoding.Default.GetBytes(sb.ToString());
                fs.Write(myByte, 0, myByte.Length);

            }
        }


        #endregion

    }
}
