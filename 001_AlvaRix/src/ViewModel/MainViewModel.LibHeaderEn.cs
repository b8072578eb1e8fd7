/*
 * Builds a plain-text library configuration header from the current view-model settings and writes
 * it to a chosen file path. The single method reads the touch pin list, the ArgumentList option
 * object and the selected chip and package. It appends sections in a fixed order to one
 * StringBuilder: top marker, package view, channel enables, sleep wake-up settings, sensitivities,
 * slider, touch hardware, environment correction, noise and anti-jam options, UART settings, debug
 * switches, then a bottom marker with function notes. Many emitted numbers are list positions
 * taken with IndexOf on the chosen value and shifted or reversed per chip. The text is encoded and
 * written once, at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using AlvaRix.Common;
using AlvaRix.Model;
using AlvaRix.View;

using System.Windows;
using System.Windows.Controls;

using AutoUpdaterDotNET;
using System.ComponentModel.DataAnnotations;

namespace AlvaRix.ViewModel
{
    public partial class MainViewModel : NotifyBase
    {
        #region 生成lib文件
        /// <summary>
        /// Overwrites the file at the given path with the generated header and returns nothing. The
        /// FileStream is opened with FileMode.Create before any text is built, so an existing file
        /// is truncated at once; if building throws (for example a pin name that is too short for a
        /// Substring below), the file is left empty or truncated. Every TouchPinItemList PinName
        /// must be at least four characters long, because the channel number is always cut as
        /// Substring(2, 2).
        /// </summary>
        private void Create_lib_h_file_En(string file)
        {

            // Collects wake-up channel lines from both the touch pin list and the slider ranks so
            // they can be sorted by channel number before output; duplicates are kept, so a
            // channel marked for wake-up both ways appears twice.
            List<string> Sort = new List<string>();
            // All output is gathered here first and converted to bytes only once the last section
            // has been appended.
            StringBuilder str = new StringBuilder();
            using (FileStream Fs = new FileStream(file, FileMode.Create))
            {
                str.Append("//-----------------------------------\r\n");
                str.Append("/*\r\n");
                str.Append("\t\t*Please view the update record in the log window after running the program\r\n");
                str.Append("\t\t*if you have any questions about the use of this library, you can consult the relevant agent engineering personnel\r\n");
                str.Append("\t\t*Or add QQ group :123456789\r\n");
                str.Append("*/\r\n");
                str.Append("//-----------------------------------\r\n");
                str.Append("//Note: Please preset the following configuration before using this library\r\n");
                str.Append("//-----------------------------------\r\n");
                // Lib_H_Top and Lib_H_Bottom mark where the configuration block starts and where
                // the trailing function notes begin.
                str.Append("Lib_H_Top:\r\n");
                // The chip name becomes a label such as "X_Set:", where X is whatever string
                // SetChip holds.
                str.Append(this.SetChip + "_Set:\r\n");
                str.Append("//-----------------------------------------------\r\n");
                // Inserts the text returned for the chosen chip and package as-is, between two
                // separator lines.
                str.Append(new AlvaRix.Common.PackageView().GetPackageView(this.SetChip, this.SetPack));
                str.Append("//-----------------------------------------------\r\n");

                // The channel-enable block is emitted only when at least one touch pin exists;
                // with an empty list the section and its label are left out entirely.
                if (TouchPinItemList.Count > 0)
                {
                    str.Append("\t//T_Key Channel enablement setting\r\n");
                    str.Append("Touch_Channel_Selection:\r\n");
                    for (int i = 0; i < TouchPinItemList.Count; i++)
                    {
                        // Channel number is characters 2 and 3 of the pin name with spaces
                        // trimmed: a name "TK12" gives 12 and a name "TK5 " gives 5. The full pin
                        // name is repeated as a trailing comment on each line.
                        str.Append("\tConst_EN_CH_T_Key" + TouchPinItemList[i].PinName.Substring(2, 2).Trim() + "\t=>\t1\t//" + TouchPinItemList[i].PinName + "\r\n");
                    }
                    str.Append("//-----------------------------------\r\n");
                }

                // The whole sleep and wake-up section is written only when GeneralModel is false.
                if (!ArgumentList.GeneralModel)
                {
                    str.Append("//-----------------------------------\r\n");
                    str.Append("/******When the main program is in power-saving mode, the program will sleep. The following wake channels need to be set******/\r\n");

                    str.Append("\t//T_KEY wakes up the channel enable setting\r\n");
                    // This label is written even when no wake-up channel ends up selected, leaving
                    // the label followed directly by a separator.
                    str.Append("Touch_Wakeup_Channel_Selection:\r\n");

                    if (TouchPinItemList.Count > 0)
                    {
                        for (int i = 0; i < TouchPinItemList.Count; i++)
                        {
                            // Only pins with Wake set contribute a wake-up line; pins without it
                            // still have their enable line from the section above.
                            if (TouchPinItemList[i].Wake)
                            {
                                Sort.Add("\tConst_Wakeup_CH_T_Key" + TouchPinItemList[i].PinName.Substring(2, 2).Trim() + "\t=>\t1");
                            }
                        }
                    }

                    // Each of the twelve slider ranks adds a wake-up line when its SetSliderWakeN
                    // flag is true, using the same character-2-and-3 cut on the rank string, so
                    // each enabled rank string must be at least four characters long.
                    if (ArgumentList.SetSliderWake1)
                    {
                        Sort.Add("\tConst_Wakeup_CH_T_Key" + ArgumentList.SetSliderRank1.Substring(2, 2).Trim() + "\t=>\t1");
                    }
                    if (ArgumentList.SetSliderWake2)
                    {
                        Sort.Add("\tConst_Wakeup_CH_T_Key" + ArgumentList.SetSliderRank2.Substring(2, 2).Trim() + "\t=>\t1");
                    }
                    if (ArgumentList.SetSliderWake3)
                    {
                        Sort.Add("\tConst_Wakeup_CH_T_Key" + ArgumentList.SetSliderRank3.Substring(2, 2).Trim() + "\t=>\t1");
                    }
                    if (ArgumentList.SetSliderWake4)
                    {
                        Sort.Add("\tConst_Wakeup_CH_T_Key" + ArgumentList.SetSliderRank4.Substring(2, 2).Trim() + "\t=>\t1");
                    }
                    if (ArgumentList.SetSliderWake5)
                    {
                        Sort.Add("\tConst_Wakeup_CH_T_Key" + ArgumentList.SetSliderRank5.Substring(2, 2).Trim() + "\t=>\t1");
                    }
                    if (ArgumentList.SetSliderWake6)
                    {
                        Sort.Add("\tConst_Wakeup_CH_T_Key" + ArgumentList.SetSliderRank6.Substring(2, 2).Trim() + "\t=>\t1");
                    }
                    if (ArgumentList.SetSliderWake7)
                    {
                        Sort.Add("\tConst_Wakeup_CH_T_Key" + ArgumentList.SetSliderRank7.Substring(2, 2).Trim() + "\t=>\t1");
                    }
                    if (ArgumentList.SetSliderWake8)
                    {
                        Sort.Add("\tConst_Wakeup_CH_T_Key" + ArgumentList.SetSliderRank8.Substring(2, 2).Trim() + "\t=>\t1");
                    }
                    if (ArgumentList.SetSliderWake9)
                    {
                        Sort.Add("\tConst_Wakeup_CH_T_Key" + ArgumentList.SetSliderRank9.Substring(2, 2).Trim() + "\t=>\t1");
                    }
                    if (ArgumentList.SetSliderWake10)
                    {
                        Sort.Add("\tConst_Wakeup_CH_T_Key" + ArgumentList.SetSliderRank10.Substring(2, 2).Trim() + "\t=>\t1");
                    }
                    if (ArgumentList.SetSliderWake11)
                    {
                        Sort.Add("\tConst_Wakeup_CH_T_Key" + ArgumentList.SetSliderRank11.Substring(2, 2).Trim() + "\t=>\t1");
                    }
                    if (ArgumentList.SetSliderWake12)
                    {
                        Sort.Add("\tConst_Wakeup_CH_T_Key" + ArgumentList.SetSliderRank12.Substring(2, 2).Trim() + "\t=>\t1");
                    }

                    // Sorting is skipped for an empty list, leaving only the separator and
                    // interval lines below.
                    if (Sort.Count > 0)
                    {
                        Sort.Sort(
                            delegate (string a, string b)
                           {
                               // The prefix "\tConst_Wakeup_CH_T_Key" is 22 characters long, so
                               // index 22 is where the channel number starts. Two characters are
                               // taken and trimmed, so "5\t" becomes 5 and "12" stays 12.
                               // Comparing as integers places channel 2 before channel 10, which a
                               // string compare would not. A non-numeric channel there makes
                               // Convert.ToInt32 throw.
                               return Convert.ToInt32(a.Substring(22, 2).Trim()).CompareTo(Convert.ToInt32(b.Substring(22, 2).Trim()));
                           }
                        );
                        foreach (var item in Sort)
                        {
                            str.Append(item + "\r\n");
                        }
                    }
                    str.Append("//-----------------------------------\r\n");
                    // SetInterval is written without checks; the emitted comments state the range
                    // 50 to 500 with a default of 100.
                    str.Append("\tConst_Wakeup_Timing\t=>\t" + ArgumentList.SetInterval + "\t\t\t//T_KEY scan interval during sleep, unit MS (Note: this time is timed with ILRC, there is a certain temperature difference and pressure difference)\r\n");
                    str.Append("\t\t\t\t\t\t\t\t\t\t//Range: 50-500\r\n");
                    str.Append("\t\t\t\t\t\t\t\t\t\t//Default: 100\r\n");


                    // Num counts checked IO wake pins so the first term gets no leading " || "
                    // separator.
                    int Num = 0;
                    string IO = "";
                    foreach (var item in ArgumentList.IoWakeLists)
                    {
                        if (item.IsChecked)
                        {
                            if (Num == 0)
                            {
                                if (item.WakeType == "VIL")
                                {
                                    // Insert(2, ".") turns a pin like "PA3" into "PA.3". A VIL
                                    // wake type tests for 0; any other WakeType value tests for 1.
                                    IO = IO + item.WakePin.Insert(2, ".") + "==0";
                                }
                                else
                                {
                                    IO = IO + item.WakePin.Insert(2, ".") + "==1";
                                }
                            }
                            else
                            {
                                if (item.WakeType == "VIL")
                                {
                                    // Later terms are joined with " || ": pins PA3 (VIH) and PA5
                                    // (VIL), checked in that order, give "PA.3==1 || PA.5==0".
                                    IO = IO + " || " + item.WakePin.Insert(2, ".") + "==0";
                                }
                                else
                                {
                                    IO = IO + " || " + item.WakePin.Insert(2, ".") + "==1";
                                }
                            }
                            Num++;
                        }
                    }
                    // The IO_Wakeup_set define is written only when at least one IO wake pin is
                    // checked; otherwise the IO wake condition is omitted from the header.
                    if (Num > 0 && IO != "")
                    {
                        str.Append("\t#define\tIO_Wakeup_set\t(" + IO + ")\t\t//IO awakening conditions set, such as (PA. 3 = = 1 | | PA. 5 = = 0)\r\n");

                        str.Append("\t\t\t\t\t\t\t\t\t//Padier or Pbdier corresponding bits are set to 1\r\n");
                    }
                }

                // Sensitivity lines are written for every touch pin, in list order, using each
                // pin's own Sen value.
                if (TouchPinItemList.Count > 0)
                {
                    str.Append("\t//T_KEY Sensitivity setting\r\n");
                    str.Append("Touch_Sensitivity_Set:\r\n");
                    for (int i = 0; i < TouchPinItemList.Count; i++)
                    {
                        // Only the first pin's line carries the range and default comment, so the
                        // note appears once per block.
                        if (i == 0)
                        {
                            string Sen = "";
                            // The default shown in the comment is 150 for the four chip strings
                            // listed here and 180 for any other chip; it only changes the comment
                            // text, never the value written.
                            if (this.SetChip == "PGC464" || this.SetChip == "PFC460" || this.SetChip == "MGU100" || this.SetChip == "PMS161")
                            {
                                Sen = "150";
                            }
                            else
                            {
                                Sen = "180";
                            }
                            str.Append("\tConst_SEN_T_Key" + TouchPinItemList[i].PinName.Substring(2, 2).Trim() + "\t\t=>\t" + TouchPinItemList[i].Sen + "\t//Touch sensitivity setting, the greater the value, the higher the sensitivity;Option value: 0-210 default: " + Sen + "\r\n");
                        }
                        else
                        {
                            str.Append("\tConst_SEN_T_Key" + TouchPinItemList[i].PinName.Substring(2, 2).Trim() + "\t\t=>\t" + TouchPinItemList[i].Sen + "\r\n");
                        }
                    }
                    str.Append("//-----------------------------------\r\n");
                }


                // The slider section is emitted only when SetSlider is true; when it is false the
                // slider wake flags above can still add wake-up lines.
                if (ArgumentList.SetSlider)
                {
                    str.Append("//------------------------------------\r\n");
                    str.Append("\t//Slider setting section\r\n");
                    str.Append("Touch_Slider_Set:\r\n");
                    str.Append("\tConst_En_Slider_A\t=>\t1\t//6Key slider enable\r\n");

                    // Direction_switch is emitted only when SetSliderType is false; when true the
                    // line is left out rather than written as 0.
                    if (!ArgumentList.SetSliderType)
                    {
                        str.Append("\tDirection_switch\t=>\t1\t//Slider direction judgment switch can be used as direction slider\r\n");
                    }

                    if (ArgumentList.EnableSliderRank1)
                    {
                        // Each enabled rank writes its rank string with the last six characters
                        // removed, wrapped in single quotes. Rank strings must be at least six
                        // characters long or Remove throws. The Slider_T_KeyN number follows the
                        // rank position, not the channel.
                        str.Append("\tSlider_T_Key1\t=>\t'" + ArgumentList.SetSliderRank1.Remove(ArgumentList.SetSliderRank1.Length - 6, 6) + "';\r\n");
                    }
                    if (ArgumentList.EnableSliderRank2)
                    {
                        str.Append("\tSlider_T_Key2\t=>\t'" + ArgumentList.SetSliderRank2.Remove(ArgumentList.SetSliderRank2.Length - 6, 6) + "';\r\n");
                    }
                    if (ArgumentList.EnableSliderRank3)
                    {
                        str.Append("\tSlider_T_Key3\t=>\t'" + ArgumentList.SetSliderRank3.Remove(ArgumentList.SetSliderRank3.Length - 6, 6) + "';\r\n");
                    }
                    if (ArgumentList.EnableSliderRank4)
                    {
                        str.Append("\tSlider_T_Key4\t=>\t'" + ArgumentList.SetSliderRank4.Remove(ArgumentList.SetSliderRank4.Length - 6, 6) + "';\r\n");
                    }
                    if (ArgumentList.EnableSliderRank5)
                    {
                        str.Append("\tSlider_T_Key5\t=>\t'" + ArgumentList.SetSliderRank5.Remove(ArgumentList.SetSliderRank5.Length - 6, 6) + "';\r\n");
                    }
                    if (ArgumentList.EnableSliderRank6)
                    {
                        str.Append("\tSlider_T_Key6\t=>\t'" + ArgumentList.SetSliderRank6.Remove(ArgumentList.SetSliderRank6.Length - 6, 6) + "';\r\n");
                    }
                    if (ArgumentList.EnableSliderRank7)
                    {
                        str.Append("\tSlider_T_Key7\t=>\t'" + ArgumentList.SetSliderRank7.Remove(ArgumentList.SetSliderRank7.Length - 6, 6) + "';\r\n");
                    }
                    if (ArgumentList.EnableSliderRank8)
                    {
                        str.Append("\tSlider_T_Key8\t=>\t'" + ArgumentList.SetSliderRank8.Remove(ArgumentList.SetSliderRank8.Length - 6, 6) + "';\r\n");
                    }
                    if (ArgumentList.EnableSliderRank9)
                    {
                        str.Append("\tSlider_T_Key9\t=>\t'" + ArgumentList.SetSliderRank9.Remove(ArgumentList.SetSliderRank9.Length - 6, 6) + "';\r\n");
                    }
                    if (ArgumentList.EnableSliderRank10)
                    {
                        str.Append("\tSlider_T_Key10\t=>\t'" + ArgumentList.SetSliderRank10.Remove(ArgumentList.SetSliderRank10.Length - 6, 6) + "';\r\n");
                    }
                    if (ArgumentList.EnableSliderRank11)
                    {
                        str.Append("\tSlider_T_Key11\t=>\t'" + ArgumentList.SetSliderRank11.Remove(ArgumentList.SetSliderRank11.Length - 6, 6) + "';\r\n");
                    }
                    if (ArgumentList.EnableSliderRank12)
                    {
                        str.Append("\tSlider_T_Key12\t=>\t'" + ArgumentList.SetSliderRank12.Remove(ArgumentList.SetSliderRank12.Length - 6, 6) + "';\r\n");
                    }
                    // The slider sensitivity is copied as-is; the emitted comment gives 0 to 210
                    // with 180 as default.
                    str.Append("\tConst_SEN_Slider_A=>\t" + ArgumentList.SetSliderSen + "    //Set the slider sensitivity, Max=210,Min=0, the sensitivity should be set, the greater the value, the higher the sensitivity\r\n");
                    str.Append("\t\t\t\t\t\t\t\t////0: least sensitive 210: most sensitive default:180\r\n");


                    str.Append("//------------------------------------\r\n");
                }

                // When the chip is the one tested here and the trigger model is the second entry
                // (index 1, edge touch release mode per the trigger line below), the press-fix
                // block is skipped; every other combination writes it.
                if (SetChip == "PMS161" && (ArgumentList.TriggerModelList.IndexOf(ArgumentList.SetTriggerModel) == 1))
                { }
                else
                {
                    if (TouchPinItemList.Count > 0)
                    {
                        str.Append("\t//Whether to continue to modify the environment value after touching the button//0: continue;\t1: close\r\n");
                        for (int i = 0; i < TouchPinItemList.Count; i++)
                        {
                            // Modify true writes 0 (keep correcting the environment value while
                            // touched) and false writes 1 (stop correcting), following the 0/1
                            // meaning stated in the emitted comment.
                            if (TouchPinItemList[i].Modify)
                            {
                                str.Append("\tConst_Press_Fix_T_Key" + TouchPinItemList[i].PinName.Substring(2, 2).Trim() + "\t=>\t0\r\n");
                            }
                            else
                            {
                                str.Append("\tConst_Press_Fix_T_Key" + TouchPinItemList[i].PinName.Substring(2, 2).Trim() + "\t=>\t1\r\n");
                            }
                        }
                        str.Append("//-------------------------------------\r\n");
                    }
                }

                str.Append("\t//Actual touch key Settings\r\n");

                // The touch hardware block differs per chip group. Chips matched by none of the
                // four branches get only the "Actual touch key Settings" heading and no hardware
                // lines.
                if (this.SetChip == "PMS164" || this.SetChip == "PFC161" || this.SetChip == "YFC1614")
                {
                    // The list index is offset by 2 so the first list entry maps to register value
                    // 2 (IHRC/4), skipping the two reserved codes; a value not in the list gives
                    // IndexOf -1 and so writes 1.
                    str.Append("\tConst_Touch_Source_CLK\t=>\t" + (ArgumentList.SourceClkList.IndexOf(ArgumentList.SetSourceClk) + 2) + ";\t//Touch clock selection\r\n");
                    str.Append("\t\t\t\t\t\t\t\t\t//0:reserved, 1:reserved, 2:IHRC/4, 3:IHRC/8,\r\n");
                    str.Append("\t\t\t\t\t\t\t\t\t//4:IHRC/16, 5:IHRC/32, 6:IHRC/64, 7:IHRC/128, 8:ILRC\r\n");
                    str.Append("\t\t\t\t\t\t\t\t\t//default:3\r\n");


                    // The VRef code is written in reverse of the list order: index 0 writes 3, 1
                    // writes 2, 2 writes 1, and anything else, including -1 for a value not in the
                    // list, writes 0.
                    if (ArgumentList.VRefList.IndexOf(ArgumentList.SetVRef) == 0)
                    {
                        str.Append("\tConst_Touch_VRef\t\t=>\t3;\t//0:0.5*VCC, 1:0.4*VCC, 2:0.3*VCC, 3:0.2*VCC\r\n");
                    }
                    else if (ArgumentList.VRefList.IndexOf(ArgumentList.SetVRef) == 1)
                    {
                        str.Append("\tConst_Touch_VRef\t\t=>\t2;\t//0:0.5*VCC, 1:0.4*VCC, 2:0.3*VCC, 3:0.2*VCC\r\n");
                    }
                    else if (ArgumentList.VRefList.IndexOf(ArgumentList.SetVRef) == 2)
                    {
                        str.Append("\tConst_Touch_VRef\t\t=>\t1;\t//0:0.5*VCC, 1:0.4*VCC, 2:0.3*VCC, 3:0.2*VCC\r\n");
                    }
                    else
                    {
                        str.Append("\tConst_Touch_VRef\t\t=>\t0;\t//0:0.5*VCC, 1:0.4*VCC, 2:0.3*VCC, 3:0.2*VCC\r\n");
                    }
                    str.Append("\t\t\t\t\t\t\t\t\t//CS capacitance reference voltage setting 0.2VCC-0.5VCC\r\n");
                    str.Append("\t\t\t\t\t\t\t\t\t//It has an effect on CS capacitance and touch sensitivity\r\n");
                    str.Append("\t\t\t\t\t\t\t\t\t//Raise here to reduce the external reference capacitance\r\n");
                    str.Append("\t\t\t\t\t\t\t\t\t//default:0\r\n");

                    // Index plus one skips the reserved code 0, so the first discharge entry
                    // writes 1 (CLK_32) and the third writes 3 (CLK_128); a value not in the list
                    // writes 0.
                    str.Append("\tConst_Touch_Discharge\t=>\t" + (ArgumentList.DisChargeList.IndexOf(ArgumentList.SetDisCharge) + 1) + ";\t//Touch before CS discharge time selection, the longer the time, the cleaner the discharge\r\n");
                    str.Append("\t\t\t\t\t\t\t\t\t//0:reserved, 1:CLK_32, 2:CLK_64, 3:CLK_128\r\n");
                    str.Append("\t\t\t\t\t\t\t\t\t//default: 3\r\n");

                    str.Append("\tConst_Touch_Discharge2\t=>\t" + ArgumentList.SetDisCharge2 + ";\t//Before touching the CS discharge time expansion option, when CS is too large, the discharge CLK_128 still cannot fully discharge/charge, can be turned on this option, CS forced discharge/charge\r\n");
                    str.Append("\t\t\t\t\t\t\t\t\t//Higher discharge/charging efficiency than a Const_Touch_Discharge (US), ranging from 0 to 1000 us\r\n");
                    str.Append("\t\t\t\t\t\t\t\t\t//default: 50\r\n");
                }
                else if (this.SetChip == "PMS161")
                {
                    // For this chip, list index 0 is written as 0 and any higher index is shifted
                    // up by one, so code 1 is never produced: index 1 writes 2 and index 2 writes
                    // 3. A value not in the list gives -1, which passes the less-than-one test and
                    // is written as -1.
                    if (ArgumentList.SourceClkList.IndexOf(ArgumentList.SetSourceClk) < 1)
                    {
                        str.Append("\tConst_Touch_Source_CLK\t=>\t" + ArgumentList.SourceClkList.IndexOf(ArgumentList.SetSourceClk) + "\t//Touch counter clock selection, value 0-3\r\n");
                    }
                    else
                    {
                        str.Append("\tConst_Touch_Source_CLK\t=>\t" + (ArgumentList.SourceClkList.IndexOf(ArgumentList.SetSourceClk) + 1) + "\t//Touch counter clock selection, value 0-3\r\n");
                    }
                    str.Append("\t\t\t\t\t\t\t\t\t//Option value：0:IHRC/16, 1:IHRC/2, 2:IHRC/4, 3:IHRC/8\r\n");
                    str.Append("\t\t\t\t\t\t\t\t\t//default:3\r\n");

                    // For this chip the VRef list index is written directly, in the same order as
                    // the options listed in the emitted comment.
                    str.Append("\tConst_Touch_VRef\t\t=>\t" + ArgumentList.VRefList.IndexOf(ArgumentList.SetVRef) + ";\t//The selection of CS capacitor reference voltage has an impact on the performance of touch sensitivity and the selection of CS capacitor size. The higher the theoretical voltage, the more sensitive it is\r\n");
                    str.Append("\t\t\t\t\t\t\t\t\t//Option value:0:0.8*Touch Power(TP), 1:0.7*TP, 2:0.6*TP, 3:0.5*TP, 4:0.4*TP, 5:0.3*TP, 6:0.2*TP\r\n");
                    str.Append("\t\t\t\t\t\t\t\t\t//default:0\r\n");

                    str.Append("\tConst_Touch_Discharge\t=>\t" + (ArgumentList.DisChargeList.IndexOf(ArgumentList.SetDisCharge) + 1) + ";\t//Touch before CS discharge time selection, the longer the time, the cleaner the discharge\r\n");
                    str.Append("\t\t\t\t\t\t\t\t\t//0:reserved, 1:CLK_32, 2:CLK_64, 3:CLK_128\r\n");
                    str.Append("\t\t\t\t\t\t\t\t\t//default: 1\r\n");

                    str.Append("\tConst_Touch_Discharge2\t=>\t" + ArgumentList.SetDisCharge2 + ";\t//Before touching the CS discharge time expansion option, when CS is too large, the discharge CLK_128 still cannot fully discharge/charge, can be turned on this option, CS forced discharge/charge\r\n");
                    str.Append("\t\t\t\t\t\t\t\t\t//Higher discharge/charging efficiency than a Const_Touch_Discharge (US), ranging from 0 to 1000 us\r\n");
                    str.Append("\t\t\t\t\t\t\t\t\t//default: 50\r\n");

                    // Const_TK_Mode is the index of the chosen CS mode, so the first entry writes
                    // 0 and the second writes 1.
                    str.Append("\tConst_TK_Mode  \t\t\t=>  " + ArgumentList.CsModeList.IndexOf(ArgumentList.SetCsMode) + "\t// 0:LDO 1:VDD    0:CS Pin Connect GND，1： CS Pin Connect VDD\r\n");
                }
                else if (this.SetChip == "PMS163")
                {
                    // Same shift as the branch above: index 0 stays 0 and higher indexes are
                    // shifted up by one, skipping code 1, which the emitted comment marks
                    // reserved. Index 2 therefore writes 3 (IHRC/8).
                    if (ArgumentList.SourceClkList.IndexOf(ArgumentList.SetSourceClk) == 0)
                    {
                        str.Append("\tConst_Touch_Source_CLK\t=>\t" + ArgumentList.SourceClkList.IndexOf(ArgumentList.SetSourceClk) + ";\t//Touch clock selection\r\n");
                    }
                    else
                    {
                        str.Append("\tConst_Touch_Source_CLK\t=>\t" + (ArgumentList.SourceClkList.IndexOf(ArgumentList.SetSourceClk) + 1) + ";\t//Touch clock selection\r\n");
                    }
                    str.Append("\t\t\t\t\t\t\t\t\t//Option value: 0:ILRC, 1:IHRC/2, 2:IHRC/4, 3:IHRC/8, 4:IHRC/16, 5:IHRC/32, 6:IHRC/64, 7:IHRC/128 (1:reserved)\r\n");
                    str.Append("\t\t\t\t\t\t\t\t\t//default:3\r\n");


                    str.Append("\tConst_Touch_VRef\t\t=>\t" + ArgumentList.VRefList.IndexOf(ArgumentList.SetVRef) + ";\t//The selection of touch reference voltage has an impact on the performance of touch sensitivity and the selection of CS capacitance. The greater the theoretical reference voltage is, the higher the sensitivity will be\r\n");
                    str.Append("\t\t\t\t\t\t\t\t\t//Option value:0:0.8*Touch Power(TP), 1:0.7*TP, 2:0.6*TP, 3:0.5*TP, 4:0.4*TP, 5:0.3*TP, 6:0.2*TP\r\n");
                    str.Append("\t\t\t\t\t\t\t\t\t//default: 0\r\n");

                    str.Append("\tConst_Touch_Discharge\t=>\t" + (ArgumentList.DisChargeList.IndexOf(ArgumentList.SetDisCharge) + 1) + ";\t//Touch before CS discharge time selection, the longer the time, the cleaner the discharge\r\n");
                    str.Append("\t\t\t\t\t\t\t\t\t//0:reserved, 1:CLK_32, 2:CLK_64, 3:CLK_128\r\n");
                    str.Append("\t\t\t\t\t\t\t\t\t//default: 1\r\n");

                    str.Append("\tConst_Touch_Discharge2\t=>\t" + ArgumentList.SetDisCharge2 + ";\t//Before touching the CS discharge time expansion option, when CS is too large, the discharge CLK_128 still cannot fully discharge/charge, can be turned on this option, CS forced discharge/charge\r\n");
                    str.Append("\t\t\t\t\t\t\t\t\t//Higher discharge/charging efficiency than a Const_Touch_Discharge (US), ranging from 0 to 1000 us\r\n");
                    str.Append("\t\t\t\t\t\t\t\t\t//default: 50\r\n");

                    str.Append("\tConst_TK_Mode  \t\t\t=>  " + ArgumentList.CsModeList.IndexOf(ArgumentList.SetCsMode) + "\t// 0:LDO 1:VDD    0:CS Pin Connect GND，1： CS Pin Connect VDD\r\n");
                }
                else if (this.SetChip == "PGC464" || this.SetChip == "PFC460" || this.SetChip == "MGU100")
                {
                    // This chip group uses the same clock-index shift as the branch above. It
                    // differs only in the default shown in the emitted VRef comment.
                    if (ArgumentList.SourceClkList.IndexOf(ArgumentList.SetSourceClk) == 0)
                    {
                        str.Append("\tConst_Touch_Source_CLK\t=>\t" + ArgumentList.SourceClkList.IndexOf(ArgumentList.SetSourceClk) + ";\t//Touch clock selection\r\n");
                    }
                    else
                    {
                        str.Append("\tConst_Touch_Source_CLK\t=>\t" + (ArgumentList.SourceClkList.IndexOf(ArgumentList.SetSourceClk) + 1) + ";\t//Touch clock selection\r\n");
                    }
                    str.Append("\t\t\t\t\t\t\t\t\t//Option value: 0:ILRC, 1:IHRC/2, 2:IHRC/4, 3:IHRC/8, 4:IHRC/16, 5:IHRC/32, 6:IHRC/64, 7:IHRC/128 (1:reserved)\r\n");
                    str.Append("\t\t\t\t\t\t\t\t\t//default:3\r\n");

                    str.Append("\tConst_Touch_VRef\t\t=>\t" + ArgumentList.VRefList.IndexOf(ArgumentList.SetVRef) + ";\t//The selection of touch reference voltage has an impact on the performance of touch sensitivity and the selection of CS capacitance. The greater the theoretical reference voltage is, the higher the sensitivity will be\r\n");
                    str.Append("\t\t\t\t\t\t\t\t\t//Option value:0:0.8*Touch Power(TP), 1:0.7*TP, 2:0.6*TP, 3:0.5*TP, 4:0.4*TP, 5:0.3*TP, 6:0.2*TP\r\n");
                    str.Append("\t\t\t\t\t\t\t\t\t//default: 1\r\n");

                    str.Append("\tConst_Touch_Discharge\t=>\t" + (ArgumentList.DisChargeList.IndexOf(ArgumentList.SetDisCharge) + 1) + ";\t//Touch before CS discharge time selection, the longer the time, the cleaner the discharge\r\n");
                    str.Append("\t\t\t\t\t\t\t\t\t//0:reserved, 1:CLK_32, 2:CLK_64, 3:CLK_128\r\n");
                    str.Append("\t\t\t\t\t\t\t\t\t//default: 1\r\n");

                    str.Append("\tConst_Touch_Discharge2\t=>\t" + ArgumentList.SetDisCharge2 + ";\t//Before touching the CS discharge time expansion option, when CS is too large, the discharge CLK_128 still cannot fully discharge/charge, can be turned on this option, CS forced discharge/charge\r\n");
                    str.Append("\t\t\t\t\t\t\t\t\t//Higher discharge/charging efficiency than a Const_Touch_Discharge (US), ranging from 0 to 1000 us\r\n");
                    str.Append("\t\t\t\t\t\t\t\t\t//default: 50\r\n");

                    str.Append("\tConst_TK_Mode  \t\t\t=>  " + ArgumentList.CsModeList.IndexOf(ArgumentList.SetCsMode) + "\t// 0:LDO 1:VDD    0:CS Pin Connect GND，1： CS Pin Connect VDD\r\n");
                }


                str.Append("//------Touch environment correction and anti-interference Settings-----\r\n");
                str.Append("Touch_Ref_and_Noise_Set:\r\n");

                // The trigger logic value is the list index of the chosen trigger model; the
                // emitted comment names 0 as normal and 1 as edge release mode.
                str.Append("\tConst_Touch_Trigger_Logic_Selection\t=>\t" + ArgumentList.TriggerModelList.IndexOf(ArgumentList.SetTriggerModel) + "\t//0: normal touch release mode. 1:  edge touch release mode\r\n");

                // Sleep environment repair mode, scan early-end mode, smoothing rank and release
                // margin are written from the argument list without range checks; only the emitted
                // comments state their ranges.
                str.Append("\tSleeping_EnvFix_Mode \t=>  " + ArgumentList.SleepEnvFixList.IndexOf(ArgumentList.SetSleepEnvFix) + "\t//Repair mode for environmental values in sleep mode\r\n");
                str.Append("\t\t\t\t\t\t\t\t\t//0: Only correct the touch channel that opens the wake-up channel\r\n");
                str.Append("\t\t\t\t\t\t\t\t\t//1: After awakening, forcibly correct the environment values for channels that have not been set up with wake-up\r\n");
                str.Append("\t\t\t\t\t\t\t\t\t//2: Correction of environmental values during sleep, but without wake-up function\r\n");
                str.Append("\t\t\t\t\t\t\t\t\t//default:1\r\n");

                str.Append("\tIs_TkScan_EarlyEnd      =>  " + ArgumentList.ScanModeList.IndexOf(ArgumentList.SetScanMode) + "\t//0:Touch requires all channels to be scanned before responding\r\n");
                str.Append("\t\t\t\t\t\t\t\t\t//1: The single touch channel will respond immediately when touched\r\n");
                str.Append("\t\t\t\t\t\t\t\t\t//default:0\r\n");

                str.Append("\tConst_T_Key_Smooth_Rank\t=>\t" + ArgumentList.SetSmoothRank + "\t//Tk sampling filter level, the larger the value, the smoother the filter, and the longer the sampling time\r\n");
                str.Append("\t\t\t\t\t\t\t\t\t//Option value: 1:4 times, 2:6 times, 3:10 times, 4:18 times, 5:34 times, 6:66 times,\r\n");
                str.Append("\t\t\t\t\t\t\t\t\t//default:3\r\n");

                str.Append("\tT_Key_Release_Margin \t=> \t" + ArgumentList.SetReleaseMargin + "\t//Tk release margin. When Tk triggers, the touch value is considered to be released only when the touch value is recalled to a certain value below the trigger threshold (Tk release margin)\r\n");
                str.Append("\t\t\t\t\t\t\t\t\t//Professional parameters, carefully adjusted, if the margin is set too large, may lead to TK triggered, unable to release\r\n");
                str.Append("\t\t\t\t\t\t\t\t\t//Option value:0-20\r\n");
                str.Append("\t\t\t\t\t\t\t\t\t//default:10\r\n");

                // When environment correction is off, only Const_Env_Fix => 0 is written and all
                // its dependent counters are left out.
                if (ArgumentList.SetEnvFix)
                {
                    str.Append("\tConst_Env_Fix\t\t\t=>\t1\t//Environmental value correction enable\r\n");
                    str.Append("\t\t\t\t\t\t\t\t\t//Option value:0:close，1:open\r\n");
                    str.Append("\t\t\t\t\t\t\t\t\t//default:1\r\n");

                    // The same chip and edge-trigger test as for the press-fix block selects the
                    // alternative down-fix counter, taken from SetEnvFixCnt with range 1 to 255.
                    // All other cases write the fast-recover switch and the counter from
                    // SetEnvDwFixCnt with range 10 to 10000.
                    if (this.SetChip == "PMS161" && (ArgumentList.TriggerModelList.IndexOf(ArgumentList.SetTriggerModel) == 1))
                    {
                        str.Append("\tConst_Env_Dw_Fix_Cnt\t=>\t" + ArgumentList.SetEnvFixCnt + "\t//The larger the value is, the slower the correction will be. A value of 100 means that at least 100 samples will be taken before the environment value will be adjusted\r\n");
                        str.Append("\t\t\t\t\t\t\t\t\t//Option value:1 - 255\r\n");
                        str.Append("\t\t\t\t\t\t\t\t\t//default:10\r\n");
                    }
                    else
                    {

                        if (ArgumentList.SetFastRecover)
                        {
                            str.Append("\tConst_Fast_Recover\t\t=>\t1\t//Touch button quick recovery switch (quick recovery of environment value after key release)\r\n");
                        }
                        else
                        {
                            str.Append("\tConst_Fast_Recover\t\t=>\t0\t//Touch button quick recovery switch (quick recovery of environment value after key release)\r\n");
                        }
                        str.Append("\t\t\t\t\t\t\t\t\t//Option value:1:open 0:close\r\n");
                        str.Append("\t\t\t\t\t\t\t\t\t//default:1\r\n");

                        str.Append("\tConst_Env_Dw_Fix_Cnt\t=>\t" + ArgumentList.SetEnvDwFixCnt + "\t//The larger the value, the slower the correction. A value of 100 means that at least 100 samples of small data will be sampled before it starts to be reduced by 1\r\n");
                        str.Append("\t\t\t\t\t\t\t\t\t//Option value:10 - 10000\r\n");
                        str.Append("\t\t\t\t\t\t\t\t\t//default:10\r\n");
                    }
                }
                else
                {
                    str.Append("\tConst_Env_Fix\t\t\t=>\t0\t//Environmental value correction enable\r\n");
                    str.Append("\t\t\t\t\t\t\t\t\t//Option value:0:close，1:open\r\n");
                    str.Append("\t\t\t\t\t\t\t\t\t//default:1\r\n");
                }

                // Double_SEN is written only when high sensitivity is on; there is no 0 line for
                // the off case.
                if (ArgumentList.SetHighSen)
                {
                    str.Append("\tDouble_SEN\t\t\t\t=>\t1;\t//High sensitivity enable\r\n");
                }
                if (ArgumentList.SetTriggerAgain)
                {
                    str.Append("\tConst_TriggerAgain_Env_Fix =>1\t//When the touch is effective, and there is another effective touch on this basis, the environment value repair is enabled\r\n");
                }
                else
                {
                    str.Append("\tConst_TriggerAgain_Env_Fix =>0\t//When the touch is effective, and there is another effective touch on this basis, the environment value repair is enabled\r\n");
                }

                str.Append("\t\t\t\t\t\t\t\t\t//Option value: 0:close，1:open\r\n");
                str.Append("\t\t\t\t\t\t\t\t\t//default: 0\r\n");
                str.Append("//-------------------------------------\r\n");

                // When the noise strategy is enabled, the strategy value is always written as 2;
                // no other strategy number is produced here.
                if (ArgumentList.SetNoiseStrategy)
                {
                    str.Append("\t//Anti - noise reference key setting\r\n");
                    str.Append("\tConst_Touch_Noise_Strategy\t=>\t2\t//It mainly deals with power interference\r\n");
                    str.Append("\t\t\t\t\t\t\t\t\t\t//Option value：0-3\tCorrespond to off and on anti-noise strategy 1- on anti-noise strategy 3 respectively\r\n");
                    str.Append("\t\t\t\t\t\t\t\t\t\t//Anti-noise strategy 1\tReserved\r\n");
                    str.Append("\t\t\t\t\t\t\t\t\t\t//Anti-noise strategy 2\tThe response strategy for CS testing requires 1 or 2 reference channels\r\n");
                    str.Append("\t\t\t\t\t\t\t\t\t\t//Anti-noise strategy 3\tReserved\r\n");


                    if (ArgumentList.NoiseRef1 && !string.IsNullOrEmpty(ArgumentList.SetNoiseRef1))
                    {
                        // A noise reference is written only when its flag is set and its string is
                        // non-empty; the first four characters, trimmed, become the quoted channel
                        // name. A non-empty string shorter than four characters makes Substring
                        // throw.
                        str.Append("\tConst_T_Key_Noise_Ref_1\t=>\t'" + ArgumentList.SetNoiseRef1.Substring(0, 4).Trim() + "'\r\n");
                    }
                    if (ArgumentList.NoiseRef2 && !string.IsNullOrEmpty(ArgumentList.SetNoiseRef2))
                    {
                        str.Append("\tConst_T_Key_Noise_Ref_2\t=>\t'" + ArgumentList.SetNoiseRef2.Substring(0, 4).Trim() + "'\r\n");
                    }

                    // The usage notes appear if either reference flag is set, even when the
                    // matching string was empty and no reference line was written.
                    if (ArgumentList.NoiseRef1 || ArgumentList.NoiseRef2)
                    {
                        str.Append("\t\t\t\t\t\t\t\t\t    //When the interference is large, please open at least one reference channel, and open it in order :Const_T_Key_Noise_Ref_1>Const_T_Key_Noise_Ref_2\r\n");
                        str.Append("\t\t\t\t\t\t\t\t\t    //Note: The reference channel set here does not generate touch signal. Do not mix it with the use of the touch channel\r\n");
                    }

                    // For this chip group, the noise VRef uses the same reversed mapping as
                    // Const_Touch_VRef (index 0 writes 3, through to anything else writing 0) and
                    // is skipped when SetNoiseVRef is the empty string.
                    if (this.SetChip == "PMS164" || this.SetChip == "PFC161" || this.SetChip == "YFC1614")
                    {
                        if (ArgumentList.SetNoiseVRef != "")
                        {
                            if (ArgumentList.NoiseVRefList.IndexOf(ArgumentList.SetNoiseVRef) == 0)
                            {

                                str.Append("\tConst_Touch_Noise_VRef\t\t=>\t3;\t//Refer to key level\r\n");
                            }
                            else if (ArgumentList.NoiseVRefList.IndexOf(ArgumentList.SetNoiseVRef) == 1)
                            {
                                str.Append("\tConst_Touch_Noise_VRef\t\t=>\t2;\t//Refer to key level\r\n");
                            }
                            else if (ArgumentList.NoiseVRefList.IndexOf(ArgumentList.SetNoiseVRef) == 2)
                            {
                                str.Append("\tConst_Touch_Noise_VRef\t\t=>\t1;\t//Refer to key level\r\n");
                            }
                            else
                            {
                                str.Append("\tConst_Touch_Noise_VRef\t\t=>\t0;\t//Refer to key level\r\n");
                            }
                            str.Append("\t\t\t\t\t\t\t\t\t    //Because the reference key is usually hidden in the IC interior or unused TK foot, so the value is relatively high, in order to prevent overflow, so it is necessary to reduce the level to prevent overflow\r\n");
                            str.Append("\t\t\t\t\t\t\t\t\t    //Generally lower than the voltage set by Const_Touch_VRef\r\n");
                            str.Append("\t\t\t\t\t\t\t\t\t    //Option value：0:0.5*VCC, 1:0.4*VCC, 2:0.3*VCC, 3:0.2*VCC\r\n");
                            str.Append("\t\t\t\t\t\t\t\t\t    //default:1\r\n");
                        }
                    }
                    else if (this.SetChip == "PMS161")
                    {
                        // For this single chip, the noise VRef list index is written directly,
                        // with no check for an empty selection.
                        str.Append("\tConst_Touch_Noise_VRef\t\t=>\t" + ArgumentList.NoiseVRefList.IndexOf(ArgumentList.SetNoiseVRef) + ";\t//Refer to key level\r\n");
                        str.Append("\t\t\t\t\t\t\t\t\t    //Because the reference key is usually hidden in the IC interior or unused TK foot, so the value is relatively high, in order to prevent overflow, so it is necessary to reduce the level to prevent overflow\r\n");
                        str.Append("\t\t\t\t\t\t\t\t\t    //Generally lower than the voltage set by Const_Touch_VRef\r\n");
                        str.Append("\t\t\t\t\t\t\t\t\t    //Option value：0:1.6V, 1:1.4V, 2:1.2V, 3:1.0V, 4:0.8V, 5:0.6V, 6:0.4V\r\n");
                        str.Append("\t\t\t\t\t\t\t\t\t    //default:1\r\n");
                    }
                    else if (this.SetChip == "PMS163" || this.SetChip == "PGC464" || this.SetChip == "PFC460" || this.SetChip == "MGU100")
                    {
                        // These four chips also write the list index directly; they differ from
                        // the branch above only in the emitted default of 2.
                        str.Append("\tConst_Touch_Noise_VRef\t\t=>\t" + ArgumentList.NoiseVRefList.IndexOf(ArgumentList.SetNoiseVRef) + ";\t//The selection of touch reference voltage has an impact on the performance of touch sensitivity and the selection of CS capacitance. The greater the theoretical reference voltage is, the higher the sensitivity will be\r\n");
                        str.Append("\t\t\t\t\t\t\t\t\t    //Because the reference key is usually hidden in the IC interior or unused TK foot, so the value is relatively high, in order to prevent overflow, so it is necessary to reduce the level to prevent overflow\r\n");
                        str.Append("\t\t\t\t\t\t\t\t\t    //Generally lower than the voltage set by Const_Touch_VRef\r\n");
                        str.Append("\t\t\t\t\t\t\t\t\t    //Option value：0:1.6V, 1:1.4V, 2:1.2V, 3:1.0V, 4:0.8V, 5:0.6V, 6:0.4V\r\n");
                        str.Append("\t\t\t\t\t\t\t\t\t    //default:2\r\n");

                    }

                    // The noise fix count line is left out when SetNoiseFixCn is the empty string.
                    if (ArgumentList.SetNoiseFixCn != "")
                    {
                        str.Append("\tConst_T_Key_Noise_Fix_Cn=>\t" + ArgumentList.SetNoiseFixCn + "\t    //Modify the cardinality of the environment value with the anti-noise button\r\n");
                        str.Append("\t\t\t\t\t\t\t\t\t    //Option value:1-6\r\n");
                        str.Append("\t\t\t\t\t\t\t\t\t    //default:1\r\n");
                    }
                }

                // Anti-jam and long-touch release options are emitted only for the four chips in
                // this test, which is not the same group as the earlier three-chip branches. The
                // closing separator is written for these chips even when both options are off.
                if (this.SetChip == "PMS164" || this.SetChip == "PMS161" || this.SetChip == "PFC161" || this.SetChip == "PMS163")
                {
                    if (ArgumentList.SetAntiJamEnable)
                    {
                        str.Append("//-------------------------------------\r\n");
                        str.Append("//Anti-interference parameter setting\r\n");
                        str.Append("ANTIJAM_Enable\t\t\t\t=> 1\t\t//Anti-jamming countermeasure switch  1:Enable  0:Disable\r\n");

                        if (ArgumentList.AntiJamRef1 && !string.IsNullOrEmpty(ArgumentList.SetAntiJamRef1))
                        {
                            // As with the noise references, the anti-jam reference name is the
                            // first four characters of the selected string, trimmed and quoted.
                            str.Append("Const_T_Key_Antijam_Ref_1  \t=> '" + ArgumentList.SetAntiJamRef1.Substring(0, 4).Trim() + "'\r\n");
                        }
                        if (ArgumentList.AntiJamRef2 && !string.IsNullOrEmpty(ArgumentList.SetAntiJamRef2))
                        {
                            str.Append("Const_T_Key_Antijam_Ref_2  \t=> '" + ArgumentList.SetAntiJamRef2.Substring(0, 4).Trim() + "'\r\n");
                        }

                        str.Append("CK_Fix_Count     \t\t\t=> " + ArgumentList.SetCkFixSpeed + "\t\t//Environmental restoration rate,Range:0-255\r\n");
                        str.Append("Antijam_Fix_Speed\t\t\t=> " + ArgumentList.SetAntiJamFixRatio + "\t\t//Environment value repair ratio, the environment value to the actual value at a rate of 1/(2^n) difference\r\n");
                        str.Append("ANTIJAM_REFERENCE_VALUE \t=> " + ArgumentList.SetAntiJamReferenceValue + "\t\t//Refer to setting the jitter threshold of the channel\r\n");

                        str.Append("\r\n");
                        // Per-pin anti-jam sensitivity lines are written only for pins with
                        // AntiJamSence set, numbered by the same character-2-and-3 cut of the pin
                        // name.
                        for (int i = 0; i < TouchPinItemList.Count; i++)
                        {
                            if (TouchPinItemList[i].AntiJamSence)
                            {
                                str.Append("ANTIJAM_REFERENCE_SNECE" + TouchPinItemList[i].PinName.Substring(2, 2).Trim() + " \t=> " + TouchPinItemList[i].SetAntiJamSence + "\r\n");
                            }
                        }

                        str.Append("\r\n");
                    }
                    // The long-touch release block is written only when enabled; it carries its
                    // own separator and a trailing blank line.
                    if (ArgumentList.SetExtenLongTouchReleaseEnable)
                    {
                        str.Append("//-------------------------------------\r\n");
                        str.Append("//超长触摸释放对策\r\n");
                        str.Append("LongLong_Touch_Release_Enable   => 1\t\t//Ultra long touch release is enabled\r\n");
                        str.Append("LongLong_Touch_Fix_Count\t\t=> " + ArgumentList.SetExtenLongTouchFixSpeed + "\t\t//Abnormal key release detection rate\r\n");
                        str.Append("LongLong_Touch_Fix_Sensi\t\t=> " + ArgumentList.SetExtenLongTouchFixSensi + "\t\t//Abnormal key release detection the greater the sensitivity, the more sensitive, too large easy to mistakenly release,Recommended values[1-4]\r\n");
                        str.Append("\r\n");
                    }
                    str.Append("//-------------------------------------\r\n");
                }

                // The host-computer UART section is written only when SetTWatch is true; the
                // enable line is always written as 1 inside it.
                if (ArgumentList.SetTWatch)
                {
                    str.Append("//-------Parameter setting of upper computer---------------\r\n");
                    str.Append("T_Watch_Set:\r\n");
                    str.Append("\tConst_EN_Uart\t\t=>\t1\t\t//Uart Enable, 0:Uart Disable\t1:Uart Enable\r\n");
                    str.Append("\t\t\t\t\t\t\t\t\t//When you need to connect to the computer, please put Const_EN_Uart on the power, please divide the power without the upper computer\r\n");
                    str.Append("\t\t\t\t\t\t\t\t\t//The parameters of the upper computer are invalid except for energy\r\n");
                    str.Append("\t\t\t\t\t\t\t\t\t//default:0\r\n");

                    // The wake model list index picks the output. Index 0 writes mode 0, index 1
                    // writes mode 1, and index 2 writes a direct-send switch plus a GPIO_UART_TX
                    // define from the wake pin, formatted with Insert(2, ".") so "PA5" becomes
                    // "PA.5". Any other index writes none of these.
                    if (ArgumentList.WakeTWatchModelList.IndexOf(ArgumentList.SetTWatchWakeModel) == 0)
                    {
                        str.Append("\tConst_Uart_Wakeup_Mode=>0\t\t//Upper computer wake-up mode: 0: low level wake-up (> 0.5S) 1: upper computer T-watch wake-up\r\n");
                        str.Append("\t\t\t\t\t\t\t\t\t//default:1\r\n");
                    }
                    else if (ArgumentList.WakeTWatchModelList.IndexOf(ArgumentList.SetTWatchWakeModel) == 1)
                    {
                        str.Append("\tConst_Uart_Wakeup_Mode=>1\t\t//Upper computer wake-up mode: 0: low level wake-up (> 0.5S) 1: upper computer T-watch wake-up\r\n");
                        str.Append("\t\t\t\t\t\t\t\t\t//default:1\r\n");
                    }
                    else if (ArgumentList.WakeTWatchModelList.IndexOf(ArgumentList.SetTWatchWakeModel) == 2)
                    {
                        str.Append("\tConst_Uart_Send_Directly => 1\t//1: Uart sends data directly when powered on\r\n");
                        str.Append("\t#define\tGPIO_UART_TX  " + ArgumentList.SetWakeTWatchPin.Insert(2, ".") + "\t\t//When Uart sends data directly, please note that IO needs to be unused, otherwise it may cause timing errors\r\n");
                    }
                    // Without SetMultiPro the baud rate is always 38400. With it, the PMode index
                    // picks the rate: 0, 1 and 3 give 38400, 2 and 4 give 19200, 5 gives 9600, and
                    // any other index, including -1 for a value not in the list, gives 19200.
                    if (!ArgumentList.SetMultiPro)
                    {
                        str.Append("\tUART_BaudRate\t\t=>\t38400\t//UART Baudrate:9600-56000\r\n");
                    }
                    else
                    {
                        if (ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 0)
                        {
                            str.Append("\tUART_BaudRate\t\t=>\t38400\t//UART Baudrate:9600-56000\r\n");
                        }
                        else if (ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 1)
                        {
                            str.Append("\tUART_BaudRate\t\t=>\t38400\t//UART Baudrate:9600-56000\r\n");
                        }
                        else if (ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 2)
                        {
                            str.Append("\tUART_BaudRate\t\t=>\t19200\t//UART Baudrate:9600-56000\r\n");
                        }
                        else if (ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 3)
                        {
                            str.Append("\tUART_BaudRate\t\t=>\t38400\t//UART Baudrate:9600-56000\r\n");
                        }
                        else if (ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 4)
                        {
                            str.Append("\tUART_BaudRate\t\t=>\t19200\t//UART Baudrate:9600-56000\r\n");
                        }
                        else if (ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 5)
                        {
                            str.Append("\tUART_BaudRate\t\t=>\t9600\t//UART Baudrate:9600-56000\r\n");
                        }
                        else
                        {
                            str.Append("\tUART_BaudRate\t\t=>\t19200\t//UART Baudrate:9600-56000\r\n");
                        }
                    }
                    str.Append("\t\t\t\t\t\t\t\t\t//default:38400\r\n");

                    // The Interrupt_Uart selection is attempted only when a wake pin string is
                    // set.
                    if (ArgumentList.SetWakeTWatchPin != "")
                    {
                        if (this.SetChip == "PMS164" || this.SetChip == "PMS161" || this.SetChip == "PFC161" || this.SetChip == "YFC1614")
                        {

                            // Each chip group maps pin names to its own interrupt numbers. A pin
                            // not listed in the switch writes no Interrupt_Uart line, but the
                            // option comments below are still appended.
                            switch (ArgumentList.SetWakeTWatchPin)
                            {
                                case "PA0":
                                    str.Append("\tInterrupt_Uart\t\t=>\t0\t\t//UART interrupt and transport port selection\r\n");
                                    break;
                                case "PA5":
                                    str.Append("\tInterrupt_Uart\t\t=>\t1\t\t//UART interrupt and transport port selection\r\n");
                                    break;
                                case "PB0":
                                    str.Append("\tInterrupt_Uart\t\t=>\t2\t\t//UART interrupt and transport port selection\r\n");
                                    break;
                            }
                            str.Append("\t\t\t\t\t\t\t\t\t//0:PA0 interrupt  1:PA5 interrupt\t2:PB0 interrupt \tdefault:0\r\n");
                            str.Append("\t\t\t\t\t\t\t\t\t//Note: PA5 and PB0 interrupts are not supported during emulation\r\n");
                            str.Append("\t\t\t\t\t\t\t\t\t//PA5 is recommended for actual IC burning\r\n");
                        }
                        else if (this.SetChip == "PGC464" || this.SetChip == "PFC460" || this.SetChip == "MGU100")
                        {
                            // This group accepts eight pins, numbered 0 to 7 in the order listed
                            // in the emitted option comments.
                            switch (ArgumentList.SetWakeTWatchPin)
                            {
                                case "PA0":
                                    str.Append("\tInterrupt_Uart\t\t=>\t0\t\t//UART interrupt and transport port selection\r\n");
                                    break;
                                case "PB5":
                                    str.Append("\tInterrupt_Uart\t\t=>\t1\t\t//UART interrupt and transport port selection\r\n");
                                    break;
                                case "PA2":
                                    str.Append("\tInterrupt_Uart\t\t=>\t2\t\t//UART interrupt and transport port selection\r\n");
                                    break;
                                case "PA7":
                                    str.Append("\tInterrupt_Uart\t\t=>\t3\t\t//UART interrupt and transport port selection\r\n");
                                    break;
                                case "PB0":
                                    str.Append("\tInterrupt_Uart\t\t=>\t4\t\t//UART interrupt and transport port selection\r\n");
                                    break;
                                case "PA4":
                                    str.Append("\tInterrupt_Uart\t\t=>\t5\t\t//UART interrupt and transport port selection\r\n");
                                    break;
                                case "PA3":
                                    str.Append("\tInterrupt_Uart\t\t=>\t6\t\t//UART interrupt and transport port selection\r\n");
                                    break;
                                case "PB6":
                                    str.Append("\tInterrupt_Uart\t\t=>\t7\t\t//UART interrupt and transport port selection\r\n");
                                    break;
                            }

                            str.Append("\t\t\t\t\t\t\t\t\t//0:PA0  1:PB5  2:PA2  3:PA7\r\n");
                            str.Append("\t\t\t\t\t\t\t\t\t//4:PB0  5:PA4  6:PA3  7:PB6\r\n");
                        }
                        else if (this.SetChip == "PMS163")
                        {
                            // This chip accepts four pins, numbered 0 to 3 in the order listed in
                            // the emitted option comments.
                            switch (ArgumentList.SetWakeTWatchPin)
                            {
                                case "PA0":
                                    str.Append("\tInterrupt_Uart\t\t=>\t0\t\t//UART中断及传输端口选择\r\n");
                                    break;
                                case "PB5":
                                    str.Append("\tInterrupt_Uart\t\t=>\t1\t\t//UART中断及传输端口选择\r\n");
                                    break;
                                case "PB0":
                                    str.Append("\tInterrupt_Uart\t\t=>\t2\t\t//UART中断及传输端口选择\r\n");
                                    break;
                                case "PA4":
                                    str.Append("\tInterrupt_Uart\t\t=>\t3\t\t//UART中断及传输端口选择\r\n");
                                    break;
                            }

                            str.Append("\t\t\t\t\t\t\t\t\t//0:PA0  1:PB5\r\n");
                            str.Append("\t\t\t\t\t\t\t\t\t//2:PB0  3:PA4\r\n");
                        }
                    }
                }

                // The debug switches are always written as commented-out lines, so they take no
                // effect until someone edits the generated file.
                str.Append("//--------Touch test switch--------------\r\n");
                str.Append("//\tT_Key_Debug\t\t\t=>\t1\t\t//Open to see the open channel touch signal in the Log\r\n");
                str.Append("//\tContinuous_Debugging=>\t1\t\t//On continuous output measurement signal, when off only signal jump will output measurement signal to the LOG window (such as touch)\r\n");
                str.Append("//\tDisable_Debug_Var\t=>\t1\t\t//When T_KEY_DEBUG is 1, if the variable memory allocation failed (i.e., insufficient RAM), you can open DISABLE_DEBUG_VAR to release part of RAM to solve the problem default:0\r\n");

                // The Free_ROM hint is added, commented out, only for the one chip tested here.
                if (this.SetChip == "PMS161")
                {
                    str.Append("//\tFree_ROM\t=>\t1;\t\t\t\t//Free part of the ROM used by the touch library\r\n");
                }
                str.Append("//-------------------------------------------------\r\n");


                str.Append("Lib_H_Bottom:\r\n");
                str.Append("//***********************************///\r\n");
                str.Append("//\tDescription of main functions in the library\r\n");
                str.Append("//***********************************//\r\n");
                // The EOSCR usage note is added only for the one chip tested here; everything else
                // in the bottom section is fixed text.
                if (this.SetChip == "PFC460")
                {
                    str.Append("// __EOSCR Enable,1MHZ;\t\t//If the user operates the EOSCR register\r\n");
                    str.Append("\t\t\t\t\t\t\t\t//Use this syntax. For details, refer to EOSCR register BIT[7:0] and bit 0 in INC file \r\n");
                    str.Append("\t\t\t\t\t\t\t\t//But the comma between parameters cannot be omitted\r\n");
                }
                str.Append("//T_Key_Channel_Setting\tT_Keyx\t//Manual T_KEY port setting, X denotes constant\r\n");
                str.Append("//Env_Fix\tT_Keyx\t\t\t\t//Force the repair environment value to the current actual value, where x represents a constant\r\n");
                str.Append("//void\tTK_Init_Auto(void);\t\t//Automatically initialize the T_KEY_VREF and Const_EN_CH_T_KEYX registers\r\n");
                str.Append("\t\t\t\t\t\t\t\t//If you change channels halfway, use the T_KEY_SCAN_REG register, and the corresponding Const_EN_CH_T_KEYX should be set to 1\r\n");
                str.Append("//void\tT_Key_Scan(void);\t\t//T_KEY scan function (non-blocking step-by-step polling)\r\n");
                str.Append("//void\tT_Key_Data_Ref_Initial(void);\t//Initializes the first touch environment modifier\r\n");
                str.Append("//void\tGet_T_Key_Signal(void);\t//According to the TK scan results, the key is determined and the key signal is given T_Key1_Signal - T_Key12_Signal\r\n");
                str.Append("//void\tUart_Auto(void);\t\t//UART is automatically initialized\r\n");
                str.Append("//void\tSleep_Mode(void);\t\t//Sleep mode, wake according to Const_Wakeup_CH_T_Keyx and Const_EN_CH_T_Keyx\r\n");
                str.Append("//T_Key_Scan_Reg\t\t\t\t//TK scan register (16 bits) \r\n");
                str.Append("//T_Key_Signal\t\t\t\t\t//Key flag register (16 bits) \r\n");
                str.Append("//----------------------------------*/\r\n");
                // Encoding.Default is the process default encoding (the system ANSI code page on
                // .NET Framework, UTF-8 on .NET Core and later). Because the output contains
                // Chinese text, its bytes depend on the runtime, and this single write is the only
                // point where the file gets content.
                byte[] _Lib_H = Encoding.Default.GetBytes(str.ToString());
                Fs.Write(_Lib_H, 0, _Lib_H.Length);
            }
        }
        #endregion
    }
}
