/*
 * Generates the text of three firmware source files for a touch-key, slider and slip-ring
 * controller from this view model's pin lists (TouchPinList, DrawSlipList, SlipRingList), its
 * register strings and the ArgsList settings. Each method appends lines to a StringBuilder,
 * encodes the whole text with Encoding.Default and writes it to a FileStream opened with
 * FileMode.Create, which overwrites any existing file. The three outputs refer to each other: the
 * header declares Reload_T16 and Timer16_Init, which the main program uses, and the user-function
 * file defines Sleep_Condition, Pre_sleep_set and After_wakeup_set, which the main loop calls.
 * ArgsList.GeneralModel acts as one switch across all three: when it is false, every sleep,
 * wake-up and 10 ms sleep-timer part is emitted. The methods only read shared state and can run in
 * any order.
 */
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AlvaRix.Common;
using AlvaRix.TouchSliderSample.Model;

namespace AlvaRix.TouchSliderSample.ViewModel
{
    public partial class TouchSliderViewModel : NotifyBase
    {
        /// <summary>
        /// Writes the configuration header: an #IFNDEF/#DEFINE guard, then one section each for
        /// touch keys, sliders and slip rings, only for lists that have entries. After those come
        /// wake-up settings, an optional IO wake condition, general touch settings, optional UART
        /// debug settings and two Extern declarations. Every emitted line ends in CRLF.
        /// </summary>
        private void Create_touch_slider_h_file_En(string outputFile)
        {
            StringBuilder Create_Module_Content = new StringBuilder();
            // The file is created or truncated as soon as it is opened, before any text is built,
            // so an exception while building the text leaves an empty file behind.
            using (FileStream FS = new FileStream(outputFile, FileMode.Create))
            {
                Create_Module_Content.Append("\r\n");
                // The guard opened here is closed by the #ENDIF appended last, so every section
                // must be appended between the two.
                Create_Module_Content.Append("#IFNDEF\tTOUCH_SLIDER_H\r\n");
                Create_Module_Content.Append("#DEFINE\tTOUCH_SLIDER_H\r\n");
                Create_Module_Content.Append("TOUCH_SLIDER_TOP:\r\n");

                // With no touch keys the whole T_Keyx_Set block, including its ENUM, is left out
                // and not written as an empty block.
                if (TouchPinList.Count > 0)
                {
                    Create_Module_Content.Append("//----------------------------------------\r\n");
                    Create_Module_Content.Append("T_Keyx_Set:\t\t\t//Touch key (T_Keyx) setting\r\n");
                    // Accumulates one directive line that lists the pins. Each pin is shown by the
                    // last three characters of its PinName, joined by commas, and the trailing
                    // note comes after the last pin only.
                    string Send_KeyPin = ".C_T_Keyx\t";
                    for (int i = 0; i < TouchPinList.Count; i++)
                    {
                        // Every pin except the last is followed by a comma. For three pins whose
                        // names end in PA3, PA4 and PB0 the line becomes ".C_T_Keyx\tPA3,PA4,PB0"
                        // followed by tabs and the note.
                        if (i != TouchPinList.Count - 1)
                        {
                            // Substring(Length - 3, 3) takes the last three characters; a PinName
                            // shorter than three characters makes Substring throw
                            // ArgumentOutOfRangeException.
                            Send_KeyPin = Send_KeyPin +  TouchPinList[i].PinName.Substring(TouchPinList[i].PinName.Length - 3, 3) + ",";
                        }
                        else
                        {
                            Send_KeyPin = Send_KeyPin +  TouchPinList[i].PinName.Substring(TouchPinList[i].PinName.Length - 3, 3) + "\t\t//Independent touch keys, up to 15 touch keys can be selected";
                        }

                    }
                    Create_Module_Content.Append(Send_KeyPin +"\r\n");
                    Create_Module_Content.Append("ENUM\r\n");
                    Create_Module_Content.Append("{\r\n");
                    Create_Module_Content.Append("\t//Touch key (T_Keyx)Sensitivity setting\r\n");
                    // Sensitivity constants are numbered from 1 by list position (C_Sen_T_Key1,
                    // C_Sen_T_Key2, …). Only the first carries the range note, and each Sen value
                    // is written as it is, without a range check.
                    for (int i = 0; i < TouchPinList.Count; i++)
                    {
                        if (i == 0)
                        {
                            Create_Module_Content.Append("\tC_Sen_T_Key" + (i + 1) + "\t=\t" + TouchPinList[i].Sen + ",\t\t\t\t//Touch sensitivity, the smaller the value,the higher the sensitivity; Range (10 ~ 255)\r\n");
                        }
                        else
                        {
                            Create_Module_Content.Append("\tC_Sen_T_Key" + (i + 1) + "\t=\t" + TouchPinList[i].Sen + ",\r\n");
                        }
                    }
                    // The forced-release time is copied straight from ArgsList.KeyForceRelease;
                    // the 2 to 220 range in the emitted note is not enforced here.
                    Create_Module_Content.Append("\tC_Compulsory_release_K\t\t=\t" + ArgsList.KeyForceRelease + ",\t//Touch key forced release time (* 0.1s), must be enabled for applications that require partition or casing. Range: 2-220, default: 30\r\n");
                    // Only pins with Modify set get an entry, but the number still comes from the
                    // pin's position in the full list. If only the second pin is marked, the entry
                    // is Disable_Press_Fix_T_Key2, and the explanatory note appears only when the
                    // first pin is marked.
                    for (int i = 0; i < TouchPinList.Count; i++)
                    {
                        if (TouchPinList[i].Modify)
                        {
                            if (i == 0)
                            {
                                Create_Module_Content.Append("\tDisable_Press_Fix_T_Key" + (i + 1) + "\t=\t1,\t//When enabled, the close button triggers repair, often used for long touch\r\n");
                            }
                            else
                            {
                                Create_Module_Content.Append("\tDisable_Press_Fix_T_Key" + (i + 1) + "\t=\t1,\r\n");
                            }
                        }
                    }
                    Create_Module_Content.Append("}\t;\r\n");
                }
                // The slider section mirrors the touch-key section (pin list line, then an ENUM of
                // sensitivities) and then adds the slider-wide resolution, lubrication and
                // forced-release values from ArgsList.
                if (DrawSlipList.Count > 0)
                {
                    Create_Module_Content.Append("//----------------------------------------\r\n");
                    Create_Module_Content.Append("Draw_Slip_Set:\t//DrawSlip setting\r\n");
                    string Send_KeyPin = ".C_Draw_Slip\t";
                    for (int i = 0; i < DrawSlipList.Count; i++)
                    {
                        if (i != DrawSlipList.Count - 1)
                        {
                            Send_KeyPin = Send_KeyPin + DrawSlipList[i].PinName.Substring(DrawSlipList[i].PinName.Length - 3, 3) + ",";
                        }
                        else
                        {
                            Send_KeyPin = Send_KeyPin + DrawSlipList[i].PinName.Substring(DrawSlipList[i].PinName.Length - 3, 3) + "\t//DrawSlip setting";
                        }
                    }
                    Create_Module_Content.Append(Send_KeyPin + "\r\n");
                    Create_Module_Content.Append("ENUM\r\n");
                    Create_Module_Content.Append("{\r\n");
                    Create_Module_Content.Append("\t//DrawSlip Sensitivity setting\r\n");
                    for (int i = 0; i < DrawSlipList.Count; i++)
                    {
                        if (i == 0)
                        {
                            Create_Module_Content.Append("\tC_Sen_Draw_Slip_T" + (i + 1) + "\t=\t" + DrawSlipList[i].Sen + ",\t\t//Touch slider sensitivity, the smaller the value, the higher the sensitivity;Range (10 ~ 255)\r\n");
                        }
                        else
                        {
                            Create_Module_Content.Append("\tC_Sen_Draw_Slip_T" + (i + 1) + "\t=\t" + DrawSlipList[i].Sen + ",\r\n");
                        }
                    }
                    Create_Module_Content.Append("\t//-----------------------\r\n");
                    // DrawSlipResolution is written as it is here; the user-function file converts
                    // the same value to an int to decide how many switch cases to generate, so the
                    // two files stay consistent.
                    Create_Module_Content.Append("\tC_Draw_Slip_Resolution=\t" + ArgsList.DrawSlipResolution + ",\t//Slider resolution\r\n");
                    Create_Module_Content.Append("\tC_Draw_Slip_Libe\t\t\t=\t" + ArgsList.DrawSlipLibe + ",\t//Connection lubrication treatment, low resolution can be set to 0\r\n");
                    Create_Module_Content.Append("\tC_Compulsory_release_D=\t" + ArgsList.DrawSlipForceRelease + ",\t//DrawSlip forced release time * 0.1s. For applications that require partition or casing, this option must be enabled. Range: 2-220, default: 30\r\n");
                    Create_Module_Content.Append("\t//-----------------------\r\n");

                    Create_Module_Content.Append("}\t;\r\n");
                }
                // The slip-ring section follows the same pattern as the slider section but reads
                // the SlipRing values from ArgsList.
                if (SlipRingList.Count > 0)
                {
                    Create_Module_Content.Append("//----------------------------------------\r\n");
                    Create_Module_Content.Append("Slip_Ring_Set:\t//SlipRing setting\r\n");
                    string Send_KeyPin = ".C_Slip_Ring\t";
                    for (int i = 0; i < SlipRingList.Count; i++)
                    {
                        if (i != SlipRingList.Count - 1)
                        {
                            Send_KeyPin = Send_KeyPin + SlipRingList[i].PinName.Substring(SlipRingList[i].PinName.Length - 3, 3) + ",";
                        }
                        else
                        {
                            Send_KeyPin = Send_KeyPin + SlipRingList[i].PinName.Substring(SlipRingList[i].PinName.Length - 3, 3) + "\t//SlipRing touch keys can be selected. A maximum of 6 keys can be selected. A 4 keys is recommended";
                        }
                    }
                    Create_Module_Content.Append(Send_KeyPin + "\r\n");
                    Create_Module_Content.Append("ENUM\r\n");
                    Create_Module_Content.Append("{\r\n");
                    Create_Module_Content.Append("\t//SlipRing Sensitivity setting\r\n");
                    for (int i = 0; i < SlipRingList.Count; i++)
                    {
                        if (i == 0)
                        {
                            Create_Module_Content.Append("\tC_Sen_Slip_Ring_T" + (i + 1) + "\t=\t" + SlipRingList[i].Sen + ",\t\t//SlipRing sensitivity, the smaller the value, the higher the sensitivity;Range (10 ~ 255)\r\n");
                        }
                        else
                        {
                            Create_Module_Content.Append("\tC_Sen_Slip_Ring_T" + (i + 1) + "\t=\t" + SlipRingList[i].Sen + ",\r\n");
                        }
                    }
                    Create_Module_Content.Append("\t//-----------------------\r\n");
                    Create_Module_Content.Append("\tC_Slip_Ring_Resolution=\t" + ArgsList.SlipRingResolution + ",\t//SlipRing resolution\r\n");
                    Create_Module_Content.Append("\tC_Slip_Ring_Libe\t\t\t=\t" + ArgsList.SlipRingLibe + ",\t//Connection lubrication treatment, low resolution can be set to 0\r\n");
                    Create_Module_Content.Append("\tC_Compulsory_release_R=\t" + ArgsList.SlipRingForceRelease + ",\t//SlipRing forced release time * 0.1s. For applications that require partition or casing, this option must be enabled. Range: 2-220, default: 30\r\n");
                    Create_Module_Content.Append("\t//-----------------------\r\n");
                    Create_Module_Content.Append("}\t;\r\n");
                }
                Create_Module_Content.Append("//----------------------------------------\r\n");
                // The Wakeup_Set label and the per-pin wake lists are emitted only when
                // GeneralModel is false, matching the sleep code the other two methods add under
                // the same condition.
                if (ArgsList.GeneralModel == false)
                {
                    Create_Module_Content.Append("Wakeup_Set:\r\n");
                    // The have_data flag tells whether any pin is marked Wake yet. The first match
                    // is appended without a comma and later ones with a leading comma, so wake
                    // pins ending in PA3 and PB1 produce "PA3,PB1".
                    bool have_data = false;
                    string Wake_Key_Pin = ".C_WakeUp_T_Keyx\t\t";
                    for (int i = 0; i < TouchPinList.Count; i++)
                    {
                        if (TouchPinList[i].Wake)
                        {
                            if (have_data == false)
                            {
                                Wake_Key_Pin = Wake_Key_Pin + TouchPinList[i].PinName.Substring(TouchPinList[i].PinName.Length - 3, 3);
                                have_data = true;
                            }
                            else
                            {
                                Wake_Key_Pin = Wake_Key_Pin + "," + TouchPinList[i].PinName.Substring(TouchPinList[i].PinName.Length - 3, 3);
                            }
                            have_data = true;
                        }
                    }
                    // A wake directive line is written only if at least one pin in that list has
                    // Wake set, so no line with an empty pin list appears.
                    if (have_data == true)
                    {
                        Create_Module_Content.Append(Wake_Key_Pin + "\t//Touch the button to wake up, power saving mode can be opened\r\n");
                    }
                    // The flag is cleared before each list so that a wake pin found among the
                    // touch keys does not cause a comma to be put before the first slider or ring
                    // pin.
                    have_data = false;
                    string Wake_Draw_Pin = ".C_WakeUp_Draw_Slip\t";
                    for (int i = 0; i < DrawSlipList.Count; i++)
                    {
                        if (DrawSlipList[i].Wake)
                        {
                            if (have_data == false)
                            {
                                Wake_Draw_Pin = Wake_Draw_Pin + DrawSlipList[i].PinName.Substring(DrawSlipList[i].PinName.Length - 3, 3);
                                have_data = true;
                            }
                            else
                            {
                                Wake_Draw_Pin = Wake_Draw_Pin + "," + DrawSlipList[i].PinName.Substring(DrawSlipList[i].PinName.Length - 3, 3);
                            }
                        }
                    }
                    if (have_data == true)
                    {
                        Create_Module_Content.Append(Wake_Draw_Pin + "\t//Touch the slider to wake up, parameters with the slider\r\n");
                    }
                    have_data = false;
                    string Wake_Ring_Pin = ".C_WakeUp_Slip_Ring\t";
                    for (int i = 0; i < SlipRingList.Count; i++)
                    {
                        if (SlipRingList[i].Wake)
                        {
                            if (have_data == false)
                            {
                                Wake_Ring_Pin = Wake_Ring_Pin + SlipRingList[i].PinName.Substring(SlipRingList[i].PinName.Length - 3, 3);
                                have_data = true;
                            }
                            else
                            {
                                Wake_Ring_Pin = Wake_Ring_Pin + "," + SlipRingList[i].PinName.Substring(SlipRingList[i].PinName.Length - 3, 3);
                            }
                        }
                    }
                    if (have_data == true)
                    {
                        Create_Module_Content.Append(Wake_Ring_Pin + "\t//Touch the slider to wake up, parameters with the slider\r\n");
                    }
                }
                // The IO wake condition is built whether GeneralModel is true or false. Each
                // checked entry becomes one comparison, and the comparisons are joined with " ||
                // ".
                int num = 0;
                string wake_io_val = "";
                foreach (IoWakePin tmp_io in ArgsList.IoWakeLists)
                {
                    if (tmp_io.IsChecked)
                    {
                        if (num == 0)
                        {
                            // A WakeType of "VIL" compares the pin with 0; any other WakeType,
                            // including null, compares it with 1.
                            if (tmp_io.WakeType == "VIL")
                            {
                                // Insert(2, ".") puts a dot after the first two characters, so a
                                // WakePin of "PA3" becomes "PA.3" and a VIL entry gives "PA.3==0".
                                // A WakePin shorter than two characters makes Insert throw.
                                wake_io_val = wake_io_val + tmp_io.WakePin.Insert(2, ".") + "==0";
                            }
                            else
                            {
                                wake_io_val = wake_io_val + tmp_io.WakePin.Insert(2, ".") + "==1";
                            }

                        }
                        else
                        {
                            if (tmp_io.WakeType == "VIL")
                            {
                                wake_io_val = wake_io_val + " || " + tmp_io.WakePin.Insert(2, ".") + "==0";
                            }
                            else
                            {
                                wake_io_val = wake_io_val + " || " + tmp_io.WakePin.Insert(2, ".") + "==1";
                            }
                        }
                        num++;
                    }
                }
                // The Wakeup_Other macro is emitted only when at least one IO wake pin is checked;
                // otherwise the header contains no other-wake condition at all.
                if (num > 0 && wake_io_val != "")
                {
                    Create_Module_Content.Append("#define\tWakeup_Other\t(" + wake_io_val + ")\t\t//Other wake up condition Settings,Such as(PA.3==1 || PA.5==0)\r\n");
                }
                // The sleep-timing ENUM pairs with the sleep code in the other two files and is
                // left out in GeneralModel mode.
                if (ArgsList.GeneralModel == false)
                {
                    Create_Module_Content.Append("ENUM\r\n");
                    Create_Module_Content.Append("{\r\n");
                    Create_Module_Content.Append("\t//-----------------------\r\n");
                    Create_Module_Content.Append("\tGoto_Sleep_Timing=" + ArgsList.GotoSleepTiming + ",\t//No touch how long it takes to enter sleep, in ms, not defined or defined to 0 does not use this feature,range:100~65530\r\n");
                    Create_Module_Content.Append("\tC_Wakeup_Timing\t=\t" + ArgsList.SetInterval + ",\t//Interval of scanning during sleep, unit ms(Note: there is a large temperature difference and pressure difference at this time, and the error is large)\r\n");
                    Create_Module_Content.Append("\t//-----------------------\r\n");
                    Create_Module_Content.Append("};\r\n");
                }
                Create_Module_Content.Append("General_Set:\t//General setting\r\n");
                Create_Module_Content.Append("ENUM\r\n");
                Create_Module_Content.Append("{\r\n");
                Create_Module_Content.Append("\t//-----------------------\r\n");

                // The emitted clock code is the selected item's index in SourceClkList, except
                // that every index above 0 is increased by one so that code 1 is skipped. List
                // index 0 gives 0 and index 3 gives 4.
                if (ArgsList.SourceClkList.IndexOf(ArgsList.SetSourceClk) == 0)
                {
                    Create_Module_Content.Append("\tC_Touch_Source_CLK=\t" + ArgsList.SourceClkList.IndexOf(ArgsList.SetSourceClk) + ",\t\t\t//Touch clock selection\r\n");
                }
                else
                {
                    // If SetSourceClk is not in the list, IndexOf returns -1 and this branch
                    // writes -1 + 1 = 0.
                    Create_Module_Content.Append("\tC_Touch_Source_CLK=\t" + (ArgsList.SourceClkList.IndexOf(ArgsList.SetSourceClk) + 1) + ",\t\t\t//Touch clock selection\r\n");
                }
                Create_Module_Content.Append("\t\t\t\t\t\t\t\t\t//Value range: 0:ILRC, 1:IHRC/2, 2:IHRC/4, 3:IHRC/8, 4:IHRC/16, 5:IHRC/32, 6:IHRC/64, 7:IHRC/128 (1:reserved)\r\n");
                Create_Module_Content.Append("\t\t\t\t\t\t\t\t\t//Default: 4\r\n");
                // The reference-voltage code is the selected item's index in VRefList, used
                // directly, so the list order must match the 0 to 6 table in the note below.
                Create_Module_Content.Append("\tC_Touch_VRef\t\t\t=\t" + ArgsList.VRefList.IndexOf(ArgsList.SetVRef) + ",\t//The selection of touch reference voltage has an impact on the performance of touch sensitivity and the selection of CS capacitance. The higher the theoretical reference voltage is, the higher the sensitivity is\r\n");
                Create_Module_Content.Append("\t\t\t\t\t\t\t\t\t//Value range: 0:0.8*Touch Power(TP), 1:0.7*TP, 2:0.6*TP, 3:0.5*TP, 4:0.4*TP, 5:0.3*TP, 6:0.2*TP\r\n");
                Create_Module_Content.Append("\t\t\t\t\t\t\t\t\t//Default: 0\r\n");
                // The discharge code is the list index plus one, so the reserved code 0 is never
                // produced from a listed item: index 0 gives 1 and index 2 gives 3. An unlisted
                // value gives 0.
                Create_Module_Content.Append("\tC_Touch_Discharge\t=\t" + (ArgsList.DisChargeList.IndexOf(ArgsList.SetDisCharge) + 1) + ",\t//CS discharge time selection before touch, the longer the time, the cleaner the discharge\r\n");
                Create_Module_Content.Append("\t\t\t\t\t\t\t\t//0:reserved, 1:CLK_32, 2:CLK_64, 3:CLK_128\r\n");
                Create_Module_Content.Append("\t\t\t\t\t\t\t\t//Default: 3\r\n");
                // The power-mode and busy-mode codes are also plain list indexes, so reordering
                // CsModeList or ScanBusyModeList changes the emitted numbers.
                Create_Module_Content.Append("\tC_Touch_PowerMode\t=\t" + ArgsList.CsModeList.IndexOf(ArgsList.SetCsMode) + ",\t//Touch power mode selection: 0: ByPass 1: LDO 0: CS pin connected to VDD, 0: CS pin connected to GND\r\n");
                Create_Module_Content.Append("\t\t\t\t\t\t\t\t//Default:ByPass\r\n");
                // The smoothing rank and the shake range are copied as entered. By the formula in
                // the emitted note, a rank of 2 means 2^2 + 2 = 6 filter samples.
                Create_Module_Content.Append("\tC_Smooth_Rank\t=\t" + ArgsList.SetSmoothRank + ",\t\t//Filter rating，Number of filter = 2^Filter rating + 2\r\n");
                Create_Module_Content.Append("\tC_Shake_Rang\t=\t" + ArgsList.SetShakeRang + ",\t\t//Jitter allowed range, beyond the range and below the sensitivity, the environment value will start to correct\r\n");
                Create_Module_Content.Append("\tC_TKScan_BusyMode\t\t=\t" + ArgsList.ScanBusyModeList.IndexOf(ArgsList.SetScanBusyMode) + ",\t\t//Touch scan when busy action 0: Only scan modules that have been triggered 1: 1/2 Intermittent scan of modules that have not been triggered 2: Scan all modules\r\n");
                Create_Module_Content.Append("\t//-----------------------\r\n");
                Create_Module_Content.Append("}\t;\r\n");
                // The Debug_Set ENUM and the UART_Out bit definition are emitted only when UART
                // output is enabled; the main program adds the Uart_Auto calls under the same
                // flag.
                if (ArgsList.SetUartEnable)
                {
                    Create_Module_Content.Append("//----------------------------------------\r\n");
                    Create_Module_Content.Append("Debug_Set:\t//Debug/debug Settings\r\n");
                    Create_Module_Content.Append("ENUM\r\n");
                    Create_Module_Content.Append("{\r\n");
                    Create_Module_Content.Append("\t//-----------------------\r\n");
                    Create_Module_Content.Append("\t//C_Debug_printf\t=\t1,\t//Debug printf Touch the slider/slip ring value\r\n");
                    Create_Module_Content.Append("\t//-----------------------\r\n");
                    // The system clock is mapped from its position in SystemClockList: index 0
                    // gives 8000000 and index 1 gives 4000000. Any other index, including -1 for
                    // an unlisted value, gives 2000000.
                    if (ArgsList.SystemClockList.IndexOf(ArgsList.SystemClock) == 0)
                    {
                        Create_Module_Content.Append("\tSystem_Clock\t=\t" + 8000000 + ",\t//\tSYSCLK,Used at UART\r\n");

                    }
                    else if (ArgsList.SystemClockList.IndexOf(ArgsList.SystemClock) == 1)
                    {
                        Create_Module_Content.Append("\tSystem_Clock\t=\t" + 4000000 + ",\t//\tSYSCLK,Used at UART\r\n");
                    }
                    else
                    {
                        Create_Module_Content.Append("\tSystem_Clock\t=\t" + 2000000 + ",\t//\tSYSCLK,Used at UART\r\n");
                    }
                    Create_Module_Content.Append("\tEn_Uart\t\t=\t1,\r\n");
                    Create_Module_Content.Append("\tFPPA\t\t\t=\t" + ArgsList.UartFPPA + ",\t\t\t\t\t\t//\tFPPA where Uart is located\r\n");
                    Create_Module_Content.Append("\tBaud_Rate\t=\t" + ArgsList.BaudRate + ",\t\t\t\t//\tUart baud rate\r\n");
                    Create_Module_Content.Append("\t//-----------------------\r\n");
                    Create_Module_Content.Append("}\t;\r\n");
                    // The UART port name gets a dot after its first two characters in the same way
                    // as the IO wake pins.
                    Create_Module_Content.Append("UART_Out\t\tBIT\t" + ArgsList.SetUartPort.Insert(2, ".") + "\r\n");
                }
                Create_Module_Content.Append("//----------------------------------------\r\n");
                Create_Module_Content.Append("//----------------------------------------\r\n");
                // These Extern declarations let the main program call Timer16_Init and reload
                // Timer16 from Reload_T16 inside its interrupt routine.
                Create_Module_Content.Append("Extern\tWord\tReload_T16;\r\n");
                Create_Module_Content.Append("Extern\tVoid\tTimer16_Init(void);\r\n");
                Create_Module_Content.Append("//----------------------------------------\r\n");
                Create_Module_Content.Append("TOUCH_SLIDER_Bottom:\r\n");
                Create_Module_Content.Append("#ENDIF\r\n");
                // Encoding.Default is the platform's default encoding, so the bytes written depend
                // on the machine that runs the generator.
                byte[] main_content = Encoding.Default.GetBytes(Create_Module_Content.ToString());
                FS.Write(main_content, 0, main_content.Length);
            }
        }

        /// <summary>
        /// Writes the main program file: a header block with the project, chip and timestamp, then
        /// the FPPA0 entry routine that runs initialisation and an endless loop. For
        /// multi-processor builds it adds one stub routine per extra FPPA, and it ends with an
        /// interrupt routine driven by Timer16. GeneralModel, SetUartEnable, SetMultiPro and
        /// HaveMultiPro decide which calls and blocks are included.
        /// </summary>
        private void Create_touch_slider_c_file_En(string outputFile)
        {
            StringBuilder Create_Module_Content = new StringBuilder();
            using (FileStream FS = new FileStream(outputFile, FileMode.Create))
            {
                Create_Module_Content.Append("/*--------------------------------------\r\n");
                Create_Module_Content.Append("Project name\t:" + ProjectName + "\r\n");
                Create_Module_Content.Append("Chip\t:" + SetChip + "\r\n");
                // DateTime.Now is turned into text with the current culture's default format, so
                // the header differs between runs and machines.
                Create_Module_Content.Append("Date\t:" + DateTime.Now + "\r\n");
                Create_Module_Content.Append("--------------------------------------*/\r\n");
                Create_Module_Content.Append("#include\tHeader/Extern.H\r\n");
                Create_Module_Content.Append("#include\tUser_Function.C\r\n");
                Create_Module_Content.Append("#include\tLibrary/Uart.SRT\r\n");
                Create_Module_Content.Append("void\tFPPA0 (void)\r\n");
                Create_Module_Content.Append("{\r\n");
                // The SYSCLK value is inserted as the selected SystemClock text, while the header
                // file turns the same setting into a frequency in Hz from its list index.
                Create_Module_Content.Append("\t.ADJUST_IC\tSYSCLK=" + ArgsList.SystemClock + ", IHRC=16MHz, VDD=5V,init_RAM;\r\n");
                Create_Module_Content.Append("\t//\tInsert Initial Code\r\n");
                // Fast wake-up, Timer16_Init and the sleep block in the loop are all tied to
                // GeneralModel being false, because the 10 ms Timer16 tick counts down the sleep
                // timer.
                if (ArgsList.GeneralModel == false)
                {
                    Create_Module_Content.Append("\t$ MISC\tFast_Wake_Up;\r\n");
                }
                Create_Module_Content.Append("\t//EOSCR_\tEnable,4MHZ\t\t//EOSC Enable\r\n");
                Create_Module_Content.Append("\tIO_Init();\r\n");
                // Uart_Auto is called once during initialisation whenever UART output is enabled,
                // in addition to any per-loop call placed in the FPPA chosen by UartFPPA.
                if (ArgsList.SetUartEnable)
                {
                    Create_Module_Content.Append("\tUart_Auto();\r\n");
                }
                Create_Module_Content.Append("\tTK_Init_Auto();\r\n");
                if (ArgsList.GeneralModel == false)
                {
                    Create_Module_Content.Append("\tTimer16_Init();\r\n");
                }
                Create_Module_Content.Append("\r\n");

                //Packageing of multi-mcu section
                if (ArgsList.HaveMultiPro && ArgsList.SetMultiPro)
                {
                    // The program-mode and FPPA-enable lines are emitted only when the chip
                    // supports multiple processors and that mode is also selected.
                    Create_Module_Content.Append("\tpmode\tProgram_Mode;\t\t\t//\tif has more FPPAs than 2\r\n");
                    Create_Module_Content.Append("\tfppen\t=\t0xFF;\r\n");
                }
                Create_Module_Content.Append("\r\n");
                Create_Module_Content.Append("\t//\tCLKMD.En_WatchDog\t=\t1;\t\t// WatchDog Enable\r\n");
                Create_Module_Content.Append("\twhile (1)\r\n");
                Create_Module_Content.Append("\t{\r\n");
                // With SetMultiPro false, the loop scans and handles keys on every pass. With it
                // true, the same work runs only while T_Key_Scan_End is 0 and then writes 0 to
                // that variable, even when HaveMultiPro is false.
                if (ArgsList.SetMultiPro == false)
                {
                    Create_Module_Content.Append("\t\tT_Key_Scan();\r\n");
                    if (ArgsList.SetUartEnable)
                    {
                        // A per-loop Uart_Auto goes into FPPA0 only when UartFPPA converts to 0;
                        // for other values the call is placed in the matching extra FPPA routine
                        // further down.
                        if (Convert.ToInt32(ArgsList.UartFPPA) == 0)
                        {
                            Create_Module_Content.Append("\t\tUart_Auto();\r\n");
                        }
                    }
                    Create_Module_Content.Append("\t\tT_Key_Function();\r\n");
                }
                else
                {
                    Create_Module_Content.Append("\t\tif(T_Key_Scan_End==0)\r\n");
                    Create_Module_Content.Append("\t\t{\r\n");
                    Create_Module_Content.Append("\t\t\tT_Key_Scan();\r\n");
               
                    if (ArgsList.SetUartEnable)
                    {
                        if (Convert.ToInt32(ArgsList.UartFPPA) == 0)
                        {
                            Create_Module_Content.Append("\t\t\tUart_Auto();\r\n");
                        }
                    }
                    Create_Module_Content.Append("\t\t\tT_Key_Function();\r\n");
                    Create_Module_Content.Append("\t\t\tT_Key_Scan_End\t=\t0;\r\n");
                    Create_Module_Content.Append("\t\t}\r\n");
                }
                // The sleep entry is guarded by all three press flags being 0 and by
                // Sleep_Condition, the macro that the user-function file defines from Sleep_Flag.
                if (ArgsList.GeneralModel == false)
                {
                    Create_Module_Content.Append("\t\tif(Tkey_Press==0 && Draw_Slip_Press==0 && Slip_Ring_Press==0 && Sleep_Condition)\r\n");
                    Create_Module_Content.Append("\t\t{\r\n");
                    Create_Module_Content.Append("\t\t\tPre_sleep_set();\r\n");
                    Create_Module_Content.Append("\t\t\tSleep_Mode();\r\n");
                    Create_Module_Content.Append("\t\t\tAfter_wakeup_set();\r\n");
                    Create_Module_Content.Append("\t\t}\r\n");
                }
                Create_Module_Content.Append("\t\t//\t\t...\r\n");
                Create_Module_Content.Append("\t\twdreset;\r\n");
                Create_Module_Content.Append("\t}\r\n");
                Create_Module_Content.Append("}\r\n");
                Create_Module_Content.Append("\r\n");

                //Packaging of multi-mcu section
                if (ArgsList.HaveMultiPro && ArgsList.SetMultiPro)
                {
                    // The number of extra FPPA routines comes from the position of SetPMode in
                    // PModeList: index 0 gives 1, index 1 or 2 gives 2, and any other index,
                    // including -1, gives 3.
                    int mode_num = 0;
                    if (ArgsList.PModeList.IndexOf(ArgsList.SetPMode) == 0)
                    {
                        mode_num = 1;
                    }
                    else if (ArgsList.PModeList.IndexOf(ArgsList.SetPMode) == 1 || ArgsList.PModeList.IndexOf(ArgsList.SetPMode) == 2)
                    {
                        mode_num = 2;
                    }
                    else
                    {
                        mode_num = 3;
                    }
                    if (mode_num >= 1)
                    {
                        // Routines are numbered FPPA1 up to mode_num; with mode_num 2 this
                        // produces FPPA1 and FPPA2, each an endless loop for user code.
                        for (int i = 1; i <= mode_num; i++)
                        {
                            Create_Module_Content.Append("void\tFPPA" + (i) + " (void)\r\n");
                            Create_Module_Content.Append("{\r\n");
                            Create_Module_Content.Append("\twhile(1)\r\n");
                            Create_Module_Content.Append("\t{\r\n");
                            Create_Module_Content.Append("\t\t//User can add code\r\n");
                            // An extra FPPA routine gets the Uart_Auto call only when UART is
                            // enabled and UartFPPA equals that routine's number.
                            if (ArgsList.SetUartEnable && Convert.ToInt32(ArgsList.UartFPPA) == i)
                            {
                                Create_Module_Content.Append("\t\tUart_Auto();\r\n");
                            }
                            Create_Module_Content.Append("\t}\r\n");
                            Create_Module_Content.Append("}\r\n");
                            Create_Module_Content.Append("\r\n\r\n");
                        }
                    }
                }
                // The interrupt routine reloads Timer16 from Reload_T16, clears the T16 request,
                // counts Sleep_Timer_10ms down towards 0 when sleep support is on, and calls
                // Run_10ms_Func on each tick.
                Create_Module_Content.Append("void\tInterrupt (void)\r\n");
                Create_Module_Content.Append("{\r\n");
                Create_Module_Content.Append("\tpushaf;\r\n");
                Create_Module_Content.Append("\r\n");
                Create_Module_Content.Append("\tif (Intrq.T16)\r\n");
                Create_Module_Content.Append("\t{\t//T16 Trig cycle：10ms\r\n");
                Create_Module_Content.Append("\t\tSTT16\tReload_T16;\r\n");
                Create_Module_Content.Append("\t\tIntrq.T16 = 0;\r\n");
                // This countdown is what lets the user-function code set Sleep_Flag once the timer
                // reaches 0.
                if (ArgsList.GeneralModel == false)
                {
                    Create_Module_Content.Append("\t\tif(Sleep_Timer_10ms)\r\n");
                    Create_Module_Content.Append("\t\tSleep_Timer_10ms--;\r\n");
                    Create_Module_Content.Append("\t\t//定时时间到：10ms\r\n");
                }
                Create_Module_Content.Append("\t\tRun_10ms_Func();\r\n");
                Create_Module_Content.Append("\t\t//User can add code\r\n");
                Create_Module_Content.Append("\t}\r\n");
                Create_Module_Content.Append("\tpopaf;\r\n");
                Create_Module_Content.Append("}\r\n");
                // Encoded with Encoding.Default in the same way as the header file.
                byte[] main_content = Encoding.Default.GetBytes(Create_Module_Content.ToString());
                FS.Write(main_content, 0, main_content.Length);
            }
        }

        /// <summary>
        /// Writes the user-function file. IO_Init is filled from the register strings for each
        /// port, and the C and D ports appear only for certain chips and packages. T_Key_Function
        /// gets one empty branch per touch key and one switch case per slider or slip-ring
        /// position. Unless GeneralModel is set, the file also gets the sleep flag, the
        /// Sleep_Condition macro and the pre-sleep and post-wake hooks.
        /// </summary>
        private void Create_user_function_c_file_En(string outputFile)
        {
            StringBuilder Create_Module_Content = new StringBuilder();
            using (FileStream FS = new FileStream(outputFile, FileMode.Create))
            {
                Create_Module_Content.Append("/*--------------------------------\r\n");
                Create_Module_Content.Append("File name: User_Function.c\r\n");
                Create_Module_Content.Append("Function\t: User-defined functions\r\n");
                Create_Module_Content.Append("/*-------------------------------*/\r\n");
                Create_Module_Content.Append("\r\n");
                // Sleep_Flag is declared here because T_Key_Function sets it, Pre_sleep_set clears
                // it, and Sleep_Condition tests it.
                if (ArgsList.GeneralModel == false)
                {
                    Create_Module_Content.Append("BIT\t\tSleep_Flag;\r\n");
                }

                Create_Module_Content.Append("Void\tIO_Init(void)\r\n");
                Create_Module_Content.Append("{\r\n");

                Create_Module_Content.Append("\tPA\t\t=\t0b0000_0000;\r\n");
                // The Reg_ values are inserted as they are, so they must already be in the
                // compiler's literal form, as the port data lines are with 0b0000_0000.
                Create_Module_Content.Append("\tPAC\t\t=\t" + Reg_PAC + ";\t//1:output   0:input\r\n");
                Create_Module_Content.Append("\tPAPH\t=\t" + Reg_PAPH + ";\t//1:pull high 0:not pull high\r\n");
                Create_Module_Content.Append("\tPAPL\t=\t" + Reg_PAPL + ";\t//1:pull low 0:not pull low\r\n");
                Create_Module_Content.Append("\tPB\t\t=\t0b0000_0000;\r\n");
                Create_Module_Content.Append("\tPBC\t\t=\t" + Reg_PBC + ";\r\n");
                Create_Module_Content.Append("\tPBPH\t=\t" + Reg_PBPH + ";\r\n");
                Create_Module_Content.Append("\tPBPL\t=\t" + Reg_PBPL + ";\r\n");
                // Port C registers are written only for the PFC460 and MGU100 chips in the
                // S20/H20/T20, S24 or S28/T28 packages, and port D only in S28/T28. Any other chip
                // gets ports A and B only, whatever its package.
                if (SetChip == "PFC460" || SetChip == "MGU100")
                {
                    if (SetPack == "S20/H20/T20" || SetPack == "S24" || SetPack == "S28/T28")
                    {
                        Create_Module_Content.Append("\tPC\t\t=\t0b0000_0000;\r\n");
                        Create_Module_Content.Append("\tPCC\t\t=\t" + Reg_PCC + ";\r\n");
                        Create_Module_Content.Append("\tPCPH\t=\t" + Reg_PCPH + ";\r\n");
                        Create_Module_Content.Append("\tPCPL\t=\t" + Reg_PCPL + ";\r\n");
                    }
                    if (SetPack == "S28/T28")
                    {
                        Create_Module_Content.Append("\tPD\t\t=\t0b0000_0000;\r\n");
                        Create_Module_Content.Append("\tPDC\t\t=\t" + Reg_PDC + ";\r\n");
                        Create_Module_Content.Append("\tPDPH\t=\t" + Reg_PDPH + ";\r\n");
                        Create_Module_Content.Append("\tPDPL\t=\t" + Reg_PDPL + ";\r\n");
                    }
                }
                Create_Module_Content.Append("\r\n");
                // The digital-input enable registers follow the same chip and package rules as the
                // port registers above, so the two lists of ports always match.
                Create_Module_Content.Append("\tPADIER\t=\t" + Reg_PADIER + ";\t//CS pin and corresponding T_Key are set to analog IO(set to 0), UART_IO is set to digital IO(set to 1).\r\n");
                Create_Module_Content.Append("\tPBDIER\t=\t" + Reg_PBDIER + ";\r\n");
                if (SetChip == "PFC460" || SetChip == "MGU100")
                {
                    if (SetPack == "S20/H20/T20" || SetPack == "S24" || SetPack == "S28/T28")
                    {
                        Create_Module_Content.Append("\tPCDIER\t=\t" + Reg_PCDIER + ";\r\n");
                    }
                    if (SetPack == "S28/T28")
                    {
                        Create_Module_Content.Append("\tPDDIER\t=\t" + Reg_PDDIER + ";\r\n");
                    }
                }

                Create_Module_Content.Append("}\r\n");
                Create_Module_Content.Append("\r\n");
                // T_Key_Function is generated as a skeleton: empty branches for the user to fill
                // in, one group for each pin category that has entries.
                Create_Module_Content.Append("void\tT_Key_Function(void)\t//Touch key set up after the command\r\n");
                Create_Module_Content.Append("{\r\n");
                if (TouchPinList.Count > 0)
                {
                    Create_Module_Content.Append("\tif(T_Key_Signal)\t//T_Key_Signal.1~T_Key_Signal.15\tUsed to store key signal\r\n");
                    Create_Module_Content.Append("\t{\r\n");
                    for (int i = 0; i < TouchPinList.Count; i++)
                    {
                        // Signal bits are numbered from 1 by list position, matching the
                        // C_Sen_T_Key numbering in the header, so key 3 tests T_Key_Signal.3.
                        Create_Module_Content.Append("\t\tif(T_Key_Signal." + (i + 1) + ")\t//Key" + (i + 1) + " trigger\r\n");
                        Create_Module_Content.Append("\t\t{\r\n");
                        Create_Module_Content.Append("\t\t}\r\n");
                        Create_Module_Content.Append("\t\telse\t//release\r\n");
                        Create_Module_Content.Append("\t\t{\r\n");
                        Create_Module_Content.Append("\t\t}\r\n");
                    }
                    Create_Module_Content.Append("\t}\r\n");
                    Create_Module_Content.Append("\telse\t\t\t//All key release\r\n");
                    Create_Module_Content.Append("\t{\r\n");
                    Create_Module_Content.Append("\t}\r\n");
                    Create_Module_Content.Append("\r\n");
                }
                if (DrawSlipList.Count > 0)
                {
                    Create_Module_Content.Append("\tif(Draw_Slip_Press)\t\t\t//The slider triggers the flag\r\n");
                    Create_Module_Content.Append("\t{\r\n");
                    Create_Module_Content.Append("\t\tswitch(Draw_Slip_Shift)\r\n");
                    Create_Module_Content.Append("\t\t{\r\n");
                    // One case is generated for each slider position from 1 to the resolution; a
                    // resolution of 4 gives Case 1 to Case 4 plus Default. A value of 0 or less
                    // leaves only Default, and a non-numeric value makes Convert.ToInt32 throw.
                    for (int i = 0; i < Convert.ToInt32(ArgsList.DrawSlipResolution); i++)
                    {
                        Create_Module_Content.Append("\t\tCase " + (i + 1) + ": NULL;\r\n");
                        Create_Module_Content.Append("\t\t\tbreak;\r\n");
                    }
                    Create_Module_Content.Append("\t\tDefault: NULL;\r\n");
                    Create_Module_Content.Append("\t\t\tbreak;\r\n");
                    Create_Module_Content.Append("\t\t}\r\n");
                    Create_Module_Content.Append("\t}\r\n");
                    Create_Module_Content.Append("\telse\t//Release the slider\r\n");
                    Create_Module_Content.Append("\t{\r\n");
                    Create_Module_Content.Append("\t\tNULL;\r\n");
                    Create_Module_Content.Append("\t}\r\n");
                }
                if (SlipRingList.Count > 0)
                {
                    Create_Module_Content.Append("\tif(Slip_Ring_Press)\t\t\t//Slip ring trigger mark\r\n");
                    Create_Module_Content.Append("\t{\r\n");
                    Create_Module_Content.Append("\t\tswitch(Slip_Ring_Shift)\r\n");
                    Create_Module_Content.Append("\t\t{\r\n");
                    // Slip-ring cases follow the same rule, using SlipRingResolution.
                    for (int i = 0; i < Convert.ToInt32(ArgsList.SlipRingResolution); i++)
                    {
                        Create_Module_Content.Append("\t\tCase " + (i + 1) + ": NULL;\r\n");
                        Create_Module_Content.Append("\t\t\tbreak;\r\n");
                    }
                    Create_Module_Content.Append("\t\tDefault: NULL;\r\n");
                    Create_Module_Content.Append("\t\t\tbreak;\r\n");
                    Create_Module_Content.Append("\t\t}\r\n");
                    Create_Module_Content.Append("\t}\r\n");
                    Create_Module_Content.Append("\telse\t//SlipRing release\r\n");
                    Create_Module_Content.Append("\t{\r\n");
                    Create_Module_Content.Append("\t\tNULL;\r\n");
                    Create_Module_Content.Append("\t}\r\n");
                }
                // Sleep_Flag is set only when the interrupt countdown has reached 0 and
                // Goto_Sleep_Timing from the header is nonzero, so defining that timing as 0
                // disables sleep entry.
                if (ArgsList.GeneralModel == false)
                {
                    Create_Module_Content.Append("\tif((!Sleep_Timer_10ms)&&Goto_Sleep_Timing)\t//Enter Sleep mode after 3S without touch\r\n");
                    Create_Module_Content.Append("\t{\r\n");
                    Create_Module_Content.Append("\t\tSleep_Flag\t=\t1;\r\n");
                    Create_Module_Content.Append("\t}\r\n");
                }
                Create_Module_Content.Append("}\r\n");

                // The remaining sleep pieces (the condition macro and the two hooks that the main
                // loop calls around Sleep_Mode) are emitted only when GeneralModel is false, the
                // same condition under which the main program calls them.
                if (ArgsList.GeneralModel == false)
                {
                    Create_Module_Content.Append("//The power saving mode condition setting\r\n");
                    // The trailing "&& 1" leaves room for extra user conditions; the main loop
                    // combines this macro with the three press flags being 0.
                    Create_Module_Content.Append("#define\tSleep_Condition\t(Sleep_Flag==1 && 1)\t\t\t//Behind can be with their own conditions,such as LED==0(close LED)\r\n");
                    Create_Module_Content.Append("//Action before entering power saving mode\r\n");
                    Create_Module_Content.Append("void\tPre_sleep_set(void)\r\n");
                    Create_Module_Content.Append("{\r\n");
                    Create_Module_Content.Append("\tSleep_Flag\t=\t0;\r\n");
                    Create_Module_Content.Append("\t//Action before entering power saving mode, such as turning off lights\r\n");
                    Create_Module_Content.Append("\t//The wakeup condition is set in touch_slider.h\r\n");
                    Create_Module_Content.Append("}\r\n\r\n");
                    Create_Module_Content.Append("//Actions after awakening\r\n");
                    Create_Module_Content.Append("void\tAfter_wakeup_set(void)\r\n");
                    Create_Module_Content.Append("{\r\n");
                    // After wake-up, Wakeup_Signal being 1 marks a touch wake-up and is cleared so
                    // that it does not carry into the next sleep; any other value falls into the
                    // IO wake-up branch.
                    Create_Module_Content.Append("\tif(Wakeup_Signal==1)\r\n");
                    Create_Module_Content.Append("\t{\r\n");
                    Create_Module_Content.Append("\t\tWakeup_Signal = 0;\t//Clear in time; otherwise, the next power saving mode will be affected\r\n");
                    Create_Module_Content.Append("\t}\r\n");
                    Create_Module_Content.Append("\telse\r\n");
                    Create_Module_Content.Append("\t{\r\n");
                    Create_Module_Content.Append("\t\t//IO WakeUp\r\n");
                    Create_Module_Content.Append("\t}\r\n");
                    // Loading 10 into the sleep timer keeps the device awake for at least 10 ticks
                    // of the 10 ms interrupt, that is 100 ms, before Sleep_Flag can be set again.
                    Create_Module_Content.Append("\tSleep_Timer_10ms\t=\t10;\t//Work 100ms after wake up\r\n");
                    Create_Module_Content.Append("}\r\n");
                }
                // Written with the same default-encoding step as the other two files.
                byte[] main_content = Encoding.Default.GetBytes(Create_Module_Content.ToString());
                FS.Write(main_content, 0, main_content.Length);
            }
        }
    }
}
