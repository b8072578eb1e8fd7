/*
 * Generates two English-language firmware source files for a touch-key project from the view
 * model's current chip, package, register strings and option flags. Create_user_function_File_En
 * writes the user-editable file with IO setup, an optional slider handler, one handler per touch
 * pin, sleep and wake hooks and an interrupt routine. Create_touch_demo_file_En writes the main
 * file, which includes "User_Function.C" and calls IO_Init, Variable_Init, T_Key_Function,
 * User_other_Func, Slider_Function, Pre_sleep_set and After_wakeup_set from its loop, so names
 * emitted by one method must match calls emitted by the other. Both build text in a StringBuilder,
 * then encode and write it into a file opened with FileMode.Create.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.IO;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using AlvaRix.Common;
using AlvaRix.Model;
using System.Security.Cryptography;
using Newtonsoft.Json;
using System.Windows.Documents;

namespace AlvaRix.ViewModel
{
    public partial class MainViewModel : NotifyBase
    {
        #region functions
        /// <summary>
        /// Builds the user function file at outputfile from SetChip, SetPack, the Reg_* strings,
        /// ArgumentList flags and TouchPinItemList. The stream is opened before any text is built
        /// and written only at the end, so an existing file is truncated at once, and an exception
        /// while building leaves it empty.
        /// </summary>
        private void Create_user_function_File_En(string outputfile) {
            StringBuilder strBld = new StringBuilder();
            //以写方式打开或创建一个文件
            using (FileStream fs = new FileStream(outputfile, FileMode.Create)) {
                strBld.Append("/**************************************************************\r\n");
                strBld.Append("\tFilename:\tUser_Function\r\n");
                // DateTime.Now.ToString() uses the current culture's format, so the header stamp
                // differs from one machine locale to another.
                strBld.Append("\tData\t:\t" + System.DateTime.Now.ToString() + "\r\n");
                strBld.Append("\tFunction:\tUsers can add their own program features\r\n");
                strBld.Append("**************************************************************/\r\n");
                strBld.Append("//\tEn_Interrupt;\t//Turn on global interrupt\t//Use this notation to break an interrupt when using UART\r\n");
                strBld.Append("//\tDis_Interrupt;\t//close\tinterrupt\t//Use this way of writing when using UART\r\n");
                strBld.Append("//***************************************************//\r\n");
                strBld.Append("UserFile_TOP:\r\n");
                strBld.Append("//***************************************************//\r\n");
                strBld.Append("//User's Variable Define\r\n");
                strBld.Append("Variable_Define:\r\n");
                strBld.Append("//Insert variable define Code\r\n\r\n");
                strBld.Append("//User's variable initialization Settings.\r\n");
                strBld.Append("void\tVariable_Init(void)\r\n");
                strBld.Append("{\r\n");
                strBld.Append("\t//Insert variable Initial Code\r\n");
                strBld.Append("}\r\n\r\n");
                strBld.Append("//IO Settings, part of IO p-touch has been set\r\n");
                strBld.Append("void\tIO_Init(void)\r\n");
                strBld.Append("{\r\n");
                strBld.Append("\t//----------------------------\r\n");
                strBld.Append("\tPA\t\t=\t0b0000_0000;\r\n");
                // The Reg_* values are inserted into the output as they are, with no formatting or
                // checking here, so their text becomes the register's right-hand side.
                strBld.Append("\tPAC\t\t=\t" + Reg_PAC + ";\t//1:output   0:input\r\n");
                strBld.Append("\tPAPH\t=\t" + Reg_PAPH + ";\t//1:pull high 0:not pull high\r\n");
                // PAPL is left out for PMS164 and PFC161 only; for example, SetChip "PMS164" skips
                // this line but still writes the port B lines below.
                if (SetChip!= "PMS164" && SetChip!= "PFC161") {
                    strBld.Append("\tPAPL\t=\t" + Reg_PAPL + ";\t//1:pull low 0:not pull low\r\n");
                }
                // Port B is written for every chip except PMS161 and PMS160; PBPL is further
                // skipped for PMS164, PFC161 and YFC1614.
                if ((SetChip!= "PMS161") && (SetChip!= "PMS160")) {
                    strBld.Append("\tPB\t\t=\t0b0000_0000;\r\n");
                    strBld.Append("\tPBC\t\t=\t" + Reg_PBC + ";\r\n");
                    strBld.Append("\tPBPH\t=\t" + Reg_PBPH + ";\r\n");
                    if (SetChip!= "PMS164" && SetChip!= "PFC161" && SetChip!= "YFC1614") {
                        strBld.Append("\tPBPL\t=\t" + Reg_PBPL + ";\r\n");
                    }
                }
                // Ports C and D exist in the output only for PGC464, PFC460 and MGU100, and only
                // for the exact, case-sensitive package strings listed; any other package text
                // writes none of them.
                if (SetChip== "PGC464" || SetChip== "PFC460" || SetChip== "MGU100") {
                    if (SetPack== "S20/H20/T20" || SetPack== "S24" || SetPack== "S28/T28") {
                        strBld.Append("\tPC\t\t=\t0b0000_0000;\r\n");
                        strBld.Append("\tPCC\t\t=\t" + Reg_PCC + ";\r\n");
                        strBld.Append("\tPCPH\t=\t" + Reg_PCPH + ";\r\n");
                        // PCPL is written as a comment line, so the generated code does not assign
                        // it unless the user removes the slashes.
                        strBld.Append("//\tPCPL\t=\t0b0000_0000;\r\n");
                    }
                    if (SetPack== "S28/T28") {
                        // Every port D register line is written commented out, while PDDIER below
                        // is written as live code for the same chip and package.
                        strBld.Append("//\tPD\t\t=\t0b0000_0000;\r\n");
                        strBld.Append("//\tPDC\t\t=\t" + Reg_PDC + ";\r\n");
                        strBld.Append("//\tPDPH\t=\t" + Reg_PDPH + ";\r\n");
                        strBld.Append("//\tPDPL\t=\t0b0000_0000;\r\n");
                    }
                }
                strBld.Append("\r\n");


                // The digital input enable lines follow the same chip and package tests as the
                // port lines above, so each DIER register appears only for a port that was
                // written.
                strBld.Append("\tPADIER\t=\t" + Reg_PADIER + ";\t//CS pin and corresponding T_key are set to analog I/O(set to 0), and UART_IO is set to digital I/O(set to 1) when using host computer.\r\n");
                if ((SetChip!= "PMS161") && (SetChip!= "PMS160")) {
                    strBld.Append("\tPBDIER\t=\t" + Reg_PBDIER + ";\r\n");
                }
                if (SetChip== "PGC464" || SetChip== "PFC460" || SetChip== "MGU100") {

                    if (SetPack== "S20/H20/T20" || SetPack== "S24" || SetPack== "S28/T28") {
                        strBld.Append("\tPCDIER\t=\t" + Reg_PCDIER + ";\r\n");
                    }
                    if (SetPack== "S28/T28") {
                        strBld.Append("\tPDDIER\t=\t" + Reg_PDDIER + ";\r\n");
                    }
                }
                strBld.Append("\r\n");
                // The TPS assignment is added only when the chip is PMS164 and the EMI option is
                // set; any other chip ignores SetEMI.
                if (SetChip== "PMS164" && ArgumentList.SetEMI) {
                    strBld.Append("\tTPS = 0b00_00_11_10;\t//EMI Enable\r\n");
                }
                strBld.Append("\t//----------------------------\r\n");
                strBld.Append("\t//User's Other IO Define\r\n");
                strBld.Append("\t//----------------------------\r\n");
                strBld.Append("}\r\n");
                // outb is assigned only after the whole text is built, just before the single
                // write.
                Byte[] outb;
                // The slider handler is written only when SetSlider is true; the main file calls
                // Slider_Function under the same flag, so both stay in step.
                if (ArgumentList.SetSlider) {
                    strBld.Append("Void\tSlider_Function(void)\r\n");
                    strBld.Append("{\r\n");
                    // When SetSliderType is false, a direction test block comes before the gear
                    // switch; when true, only the switch is written.
                    if (!ArgumentList.SetSliderType) {
                        strBld.Append("\tif(Slide_Positive_shift)\t//The slider moves in the positive direction\r\n");
                        strBld.Append("\t{\r\n");
                        strBld.Append("\t\t//User's Code\r\n");
                        strBld.Append("\t}\r\n");
                        strBld.Append("\telseif(Slide_Negative_shift)//The slider moves in the opposite direction\r\n");
                        strBld.Append("\t{\r\n");
                        strBld.Append("\t\t//User's Code\r\n");
                        strBld.Append("\t}\r\n");
                        strBld.Append("\telse\r\n");
                        strBld.Append("\t{\r\n");
                        strBld.Append("\t}\r\n\r\n");
                    }

                    // The gear value is masked to its low six bits for PFC460 and its low five
                    // bits for every other chip before the switch.
                    if (SetChip== "PFC460") {
                        strBld.Append("\tbyte\tshift\t=\tSliderA_Gear_Range & 0x3f;\r\n");
                    } else {
                        strBld.Append("\tbyte\tshift\t=\tSliderA_Gear_Range & 0x1f;\r\n");
                    }

                    strBld.Append("\tswitch(shift)\t\t//Actions are generated according to the gear signal\r\n");
                    strBld.Append("\t{\r\n");
                    // MaxRankView takes the highest enabled rank, testing 12 down to 1 and
                    // stopping at the first true flag; it stays 0 if none is set.
                    int MaxRankView = 0;
                    if (ArgumentList.EnableSliderRank12) { MaxRankView = 12; } else if (ArgumentList.EnableSliderRank11) { MaxRankView = 11; } else if (ArgumentList.EnableSliderRank10) {
                        MaxRankView = 10;
                    } else if (ArgumentList.EnableSliderRank9) {
                        MaxRankView = 9;
                    } else if (ArgumentList.EnableSliderRank8) {
                        MaxRankView = 8;
                    } else if (ArgumentList.EnableSliderRank7) {
                        MaxRankView = 7;
                    } else if (ArgumentList.EnableSliderRank6) {
                        MaxRankView = 6;
                    } else if (ArgumentList.EnableSliderRank5) {
                        MaxRankView = 5;
                    } else if (ArgumentList.EnableSliderRank4) {
                        MaxRankView = 4;
                    } else if (ArgumentList.EnableSliderRank3) {
                        MaxRankView = 3;
                    } else if (ArgumentList.EnableSliderRank2) {
                        MaxRankView = 2;
                    } else if (ArgumentList.EnableSliderRank1) { MaxRankView = 1; }
                    // Writes cases 1 to 2*MaxRankView-1; for example, MaxRankView 4 gives cases 1
                    // through 7. With MaxRankView 0 the bound is -1 and no numbered case is
                    // written, leaving only default and case 0.
                    for (int i = 1; i <= ((MaxRankView * 2) - 1); i++) {
                        strBld.Append("\tcase " + i.ToString() + ":\r\n");
                        strBld.Append("\t\t//User's Code\r\n");
                        strBld.Append("\t\tbreak;\r\n");
                    }
                    // default and case 0 share one body, so any gear value without its own case
                    // runs the release code.
                    strBld.Append("\tdefault:\r\n");
                    strBld.Append("\tcase 0:\t//Release the slider\r\n");
                    strBld.Append("\t\t//User's Code\r\n");
                    strBld.Append("\t\tbreak;\r\n");
                    strBld.Append("\t}\r\n");
                    strBld.Append("}\r\n");
                }
                strBld.Append("//***************************************************/\r\n\r\n");
                // Each pin's suffix comes from PinName.Substring(2, 2).Trim(), for example "xx12"
                // gives "12" and T_Key12_Func. A PinName shorter than four characters throws
                // ArgumentOutOfRangeException, and since the stream is already open the file is
                // left empty.
                if (TouchPinItemList.Count > 0) {
                    for (int i = 0; i < TouchPinItemList.Count; i++) {
                        strBld.Append("void\tT_Key" + TouchPinItemList[i].PinName.Substring(2, 2).Trim() + "_Func(void)\r\n");
                        strBld.Append("{\r\n");
                        // The generated handler runs the user block once per press: it clears
                        // Pre_T_KeyN_Release on entry and sets it back to 1 only when the signal
                        // returns to 0.
                        strBld.Append("\tif(T_Key" + TouchPinItemList[i].PinName.Substring(2, 2).Trim() + "_Signal==1 && Pre_T_Key" + TouchPinItemList[i].PinName.Substring(2, 2).Trim() + "_Release==1)\r\n");
                        strBld.Append("\t{\r\n");
                        strBld.Append("\t\tPre_T_Key" + TouchPinItemList[i].PinName.Substring(2, 2).Trim() + "_Release\t=\t0;\r\n");
                        strBld.Append("\t//-----------------------------------------//\r\n\r\n");
                        strBld.Append("\t\t//User can add code\r\n\r\n");
                        strBld.Append("\t//-----------------------------------------//\r\n");
                        strBld.Append("\t}\r\n");
                        strBld.Append("\telseif(T_Key" + TouchPinItemList[i].PinName.Substring(2, 2).Trim() + "_Signal==0)\r\n");
                        strBld.Append("\t{\r\n");
                        strBld.Append("\t\tPre_T_Key" + TouchPinItemList[i].PinName.Substring(2, 2).Trim() + "_Release\t=\t1;\r\n");
                        strBld.Append("\t}\r\n");
                        strBld.Append("}\r\n\r\n");
                    }
                }
                // T_Key_Function calls each per-pin handler in list order, using the same
                // substring expression so the calls match the definitions above; with no pins its
                // body is empty.
                strBld.Append("void\tT_Key_Function(void)\t//Touch keys set up after command\r\n");
                strBld.Append("{\r\n");
                if (TouchPinItemList.Count > 0) {
                    for (int i = 0; i < TouchPinItemList.Count; i++) {
                        strBld.Append("\tT_Key" + TouchPinItemList[i].PinName.Substring(2, 2).Trim() + "_Func();\r\n");
                    }
                }
                strBld.Append("}\r\n\r\n");
                strBld.Append("void\tUser_other_Func(void)\r\n");
                strBld.Append("{\r\n");
                strBld.Append("\t//User's Code\r\n");
                strBld.Append("}\r\n\r\n");



                strBld.Append("//Enter Power Saving Mode Conditions\r\n");
                // Sleep_Condition is written as 1, and the main file's mode 2 sleep test reads it,
                // so by default sleep depends only on the key signals.
                strBld.Append("#define\tSleep_Condition\t(1)\t\t\t//For example (pa.0 ==0 & variable T = 100) 1 represents unconditional\r\n");
                strBld.Append("//Action before entering power saving mode\r\n");
                strBld.Append("void\tPre_sleep_set(void)\r\n");
                strBld.Append("{\r\n");
                strBld.Append("\tnop;\r\n");
                strBld.Append("\t//Action before entering power saving mode, such as turning off lights, etc\r\n");
                strBld.Append("\t//The wake condition is set in pt_lib.h\r\n");
                strBld.Append("}\r\n\r\n");
                strBld.Append("//Wake up action\r\n");
                strBld.Append("void\tAfter_wakeup_set(void)\r\n");
                strBld.Append("{\r\n");
                strBld.Append("\tif(Wakeup_Signal==1)\r\n");
                strBld.Append("\t{\r\n");
                // Clearing Wakeup_Signal in the generated code matters because the main loop's
                // next sleep cycle reads it again after waking.
                strBld.Append("\t\tWakeup_Signal = 0;\t//Clear it in time, otherwise it will affect the next power-saving mode\r\n");
                strBld.Append("\t\t\t\t\t\t\t//Touch wake-up, which channel can be read by Pre_T_Key_Signal if necessary\r\n");
                strBld.Append("\t}\r\n");
                strBld.Append("\telse\r\n");
                strBld.Append("\t{\r\n");
                strBld.Append("\t\t//IO Wake up\r\n");
                strBld.Append("\t}\r\n");
                strBld.Append("}\r\n");


                strBld.Append("//-------------------------------------\r\n");

                // The interrupt routine saves and restores with pushaf and popaf around its body;
                // the T16 branch clears Intrq.T16 so the same request is not handled again.
                strBld.Append("void\tInterrupt (void)\r\n");
                strBld.Append("{\r\n");
                strBld.Append("\tpushaf;\r\n\r\n\r\n");

                // The #if block is copied into the output as text; Const_EN_Uart is evaluated by
                // the firmware toolchain, not by this method.
                strBld.Append("#if\tConst_EN_Uart==1\r\n");
                strBld.Append("\tAuto_Scan_Twatch();\t//You can automatically scan the Twatch by calling it directly here, and use it with Uart_Auto()\r\n");
                strBld.Append("\t\t\t\t\t\t//Note, do not turn off global interrupt when using this function, otherwise the upper computer cannot be detected\r\n");
                strBld.Append("\t\t\t\t\t\t//When the upper computer is detected or the UART is awakened at a low level, this function fails. UART will automatically send data to the upper computer and call Uart_Auto() in the main program\r\n\r\n");
                strBld.Append("#endif\r\n");
                strBld.Append("\tif (Intrq.T16 && Inten.T16)\r\n");
                strBld.Append("\t{\t//\tT16 Trig\r\n");
                strBld.Append("\t\t//\tUser can add code\r\n");

                strBld.Append("\t\tIntrq.T16\t=\t0;\r\n");
                strBld.Append("\t\t//...\r\n");
                strBld.Append("\t}\r\n\r\n");
                strBld.Append("\tpopaf;\r\n");
                strBld.Append("}\r\n");
                // Encoding.Default depends on the runtime: the system ANSI code page on .NET
                // Framework and UTF-8 on .NET Core, which matters only for non-ASCII text.
                outb = System.Text.Encoding.Default.GetBytes(strBld.ToString());
                fs.Write(outb, 0, outb.Length);
            }
        }
        /// <summary>
        /// Builds the main program file at outputfile; as in the user file method, the file is
        /// created or truncated first and filled in one write at the end.
        /// </summary>
        private void Create_touch_demo_file_En(string outputfile) {
            StringBuilder strBld = new StringBuilder();
            //以写方式打开或创建一个文件
            using (FileStream fs = new FileStream(outputfile, FileMode.Create)) {
                strBld.Append("/*****************************************************\r\n");
                // ProjectName, chip-package and AlvaRixVersion are written into the header comment
                // as they are, with no escaping.
                strBld.Append("\tProject :\t" + ProjectName + "\r\n");
                strBld.Append("\tCHIP\t:\t" + SetChip + "-" + SetPack + "\r\n");
                strBld.Append("    Version :   " + AlvaRixVersion + "\r\n\r\n");
                strBld.Append("\tData\t:\t" + System.DateTime.Now.ToString() + "\r\n");
                strBld.Append("Instructions:\r\n");
                strBld.Append("\tMain program mode select constants:Const_Work_Mode\r\n");
                strBld.Append("\t1\t:\tmode 1\tNormal mode : Touch sensitive, no dormancy, can be added timer\r\n");
                strBld.Append("\t2\t:\tmode 2\tPower saving mode : With sleep, can wake up, can be timed before sleep, more energy saving than Mode 1\r\n");
                strBld.Append("******************************************************/\r\n");

                strBld.Append("MainFile_TOP:\r\n");
                // The include names are fixed here, so the main file compiles only alongside a
                // user function file reachable as "User_Function.C".
                strBld.Append("#include\t\"PT_Lib.SRT\"\r\n");
                strBld.Append("#include\t\"User_Function.C\"\r\n");
                strBld.Append("//---------------------------------------\r\n");
                strBld.Append("//-------Main program mode selection------------------\r\n");
                // GeneralModel true writes mode 1 and false writes mode 2; the else-if test is
                // always true when reached, so one of the two is always written.
                if (ArgumentList.GeneralModel) {
                    strBld.Append("Const_Work_Mode\t=>\t1\t//Range 1-2\r\n");
                    strBld.Append("\t\t\t\t\t\t//1\t:\tmode 1\tNormal mode : Touch sensitive, no dormancy, can be added timer\r\n");
                    strBld.Append("\t\t\t\t\t\t//2\t:\tmode 2\tPower saving mode : With sleep, can wake up, can use the timer\r\n");
                    strBld.Append("//---------------------------------------\r\n");
                }
                else if (!ArgumentList.GeneralModel) {
                    strBld.Append("Const_Work_Mode\t=>\t2\t//Range 1-2\r\n");
                    strBld.Append("\t\t\t\t\t\t//1\t:\tmode 1\tNormal mode : Touch sensitive, no dormancy, can be added timer\r\n");
                    strBld.Append("\t\t\t\t\t\t//2\t:\tmode 2\tPower saving mode : With sleep, can wake up, can use the timer\r\n");
                    strBld.Append("//---------------------------------------\r\n");
                }
                strBld.Append("void\tFPPA0 (void)\r\n");
                strBld.Append("{\r\n");
                // Picks the .ADJUST_IC line: PMS164 in packages 2N06, U06, 2N08 or EY10B, and
                // PFC161 in U06 or 2N08, add Run=Add_Run:200uS; PMS160 gets VDD=5V; for example,
                // PFC161 in any other package falls to the final VDD=4V line.
                if (SetChip== "PMS164") {
                    if (SetPack== "2N06" || SetPack== "U06" || SetPack== "2N08" || SetPack== "EY10B") {
                        strBld.Append("\t.ADJUST_IC\tSYSCLK=IHRC/System_DIV, IHRC=16MHz, VDD=4V,Init_RAM,Run=Add_Run:200uS;\r\n");
                    }
                    else {
                        strBld.Append("\t.ADJUST_IC\tSYSCLK=IHRC/System_DIV, IHRC=16MHz, VDD=4V,Init_RAM;\r\n");
                    }
                }
                else if (SetChip== "PFC161" && (SetPack== "U06" || SetPack== "2N08"))
                {
                    strBld.Append("\t.ADJUST_IC\tSYSCLK=IHRC/System_DIV, IHRC=16MHz, VDD=4V,Init_RAM,Run=Add_Run:200uS;\r\n");
                }
                else if (SetChip== "PMS160") {
                    strBld.Append("\t.ADJUST_IC\tSYSCLK=IHRC/System_DIV, IHRC=16MHz, VDD=5V,Init_RAM;\r\n");
                }
                else {
                    strBld.Append("\t.ADJUST_IC\tSYSCLK=IHRC/System_DIV, IHRC=16MHz, VDD=4V,Init_RAM;\r\n");
                }
                strBld.Append("\r\n");

                // pmode and fppen are written only when both HaveMultiPro and SetMultiPro are
                // true, the same test that later adds the extra FPPA functions.
                if (ArgumentList.HaveMultiPro && ArgumentList.SetMultiPro) {
                    strBld.Append("\tpmode\tProgram_Mode;\t\t\t//\tif has more FPPAs than 2\r\n");
                    strBld.Append("\tfppen\t=\t0xFF;\r\n");
                    strBld.Append("\r\n");
                }

                // Fast_Wake_Up is written for the eight chips listed; PMS164, for example, does
                // not get it.
                if ((SetChip== "PMS161") || (SetChip== "PFC161") || (SetChip== "YFC1614") || (SetChip == "PGC464")||(SetChip == "PFC460")|| (SetChip== "MGU100") || (SetChip == "PMS163") || (SetChip == "PMS160")) {
                    strBld.Append("\t$ MISC\tFast_Wake_Up;\r\n");
                }
                strBld.Append("\tIO_Init();\t\t//IO Initial\r\n");
                strBld.Append("\tVariable_Init();\r\n");
                strBld.Append("\t//\tInsert Initial Code\r\n");
                strBld.Append("#if\tConst_EN_Uart==1\r\n");
                strBld.Append("\tUart_Auto();\t//Call this function,UART automatically detect the upper computer and send and receive data, do not use the upper computer please ignore\r\n");
                strBld.Append("\t\t\t\t\t//Used in conjunction with Auto_Scan_Twatch()\r\n");
                strBld.Append("#endif\r\n");
                strBld.Append("//\tEn_Interrupt;\t//Turn on global interrupt\t//Use this notation to break an interrupt when using UART\r\n");
                strBld.Append("//\tDis_Interrupt;\t//Close the interrupt\t\t//Use this way of writing when using UART\r\n");
                // TK_Init_Auto is called after IO_Init and Variable_Init in the generated start-up
                // order, so the IO direction and input settings from the user file are applied
                // first.
                strBld.Append("\tTK_Init_Auto();\t//Initializes Tk and automatically configures the register according to the default constant Const_EN_CH_T_Keyx\r\n");
                strBld.Append("\t\t\t\t\t//If you change channels halfway, use the T_KEY_SCAN_REG register, and the corresponding Const_EN_CH_T_KEYX should be set to 1\r\n\r\n");
                strBld.Append("\twhile (1)\r\n");
                strBld.Append("\t{\r\n");
                strBld.Append("//\t\t.wdreset;\r\n");
                strBld.Append("\t\tT_Key_Scan();\t\t\t//Scan T_Key\r\n");
                strBld.Append("\t\tif(T_Key_Scan_End)\t\t//Touch key polling is over\r\n");
                strBld.Append("\t\t{\r\n");
                strBld.Append("\t\t\tT_Key_Process();\t\t//Process the TKEY data and determine the touch status (if the slider is open, determine the slider status together)\r\n");
                strBld.Append("\t\t\tT_Key_Function();\t\t//Touch keys set up after command\r\n\r\n");

                // The slider block calls Slider_Function only when SliderA_Gear_Range differs from
                // its saved copy, then saves the current value for the next pass.
                if (ArgumentList.SetSlider) {
                    strBld.Append("\t\t\tbyte\tSliderA_Gear_Range_BK;\t//Back up the last slider state\r\n");
                    strBld.Append("\t\t\tif(SliderA_Gear_Range!=SliderA_Gear_Range_BK)\r\n");
                    strBld.Append("\t\t\t{\r\n");
                    strBld.Append("\t\t\t\tSlider_Function();\r\n");
                    strBld.Append("\t\t\t}\r\n");
                    strBld.Append("\t\t\tSliderA_Gear_Range_BK\t=\tSliderA_Gear_Range;\r\n");

                }
                strBld.Append("\t\t\t//----------------------\r\n");
                strBld.Append("\t\t\tUser_other_Func();\t//The user's function is called here.\r\n");
                strBld.Append("\t\t\t//----------------------\r\n");


                // Uart_Auto is called in the loop only when SetTWatch is true; the start-up call
                // above is always written inside its #if block.
                if (ArgumentList.SetTWatch) {
                    strBld.Append("\t\t\tUart_Auto();\t//Connect to the host computer automatic UART transceiver, do not use the host computer, please set the Const_EN_Uart to 0\r\n");
                }
                // The sleep block is always written but compiled by the target only when
                // Const_Work_Mode is 2, the value chosen from GeneralModel above.
                strBld.Append("\t\t\t#if\tConst_Work_Mode==2\r\n");
                strBld.Append("\t\t\tif(T_Key_Signal==0 && Pre_T_Key_Signal==0 && Sleep_Condition)\t//No keys and no need to connect UART to send data automatically into the power-saving mode\r\n");
                strBld.Append("\t\t\t{\t\t\t\t\t\t//Other restrictions can be added,Like to turn off the lights: if(T_Key_Signal==0 && LED==0)\r\n");
                strBld.Append("\t\t\t\tPre_sleep_set();//First turn off PWM and other power consumption items\r\n");
                strBld.Append("\t\t\t\tSleep_Mode();\t//This is blocked sleep, only to wake up to jump out of sleep\r\n");
                strBld.Append("\t\t\t\tAfter_wakeup_set();//First turn off PWM and other power consumption items\r\n");
                strBld.Append("\t\t\t}\r\n");
                strBld.Append("\t\t\t#Endif\r\n");
                strBld.Append("\t\t}\r\n");
                strBld.Append("\t\t//------------------------------------------------------------------------------------//\r\n");
                strBld.Append("//\t\t...\r\n");
                strBld.Append("//\t\twdreset;\r\n\r\n");
                strBld.Append("\t}\r\n");
                strBld.Append("}\r\n");


                Byte[] outb;
                // selectPro comes from SetPMode's index in PModeList: index 0 gives 1, index 1 or
                // 2 gives 2, and any other index, including -1 when not found, gives 3. The loop
                // then writes FPPA1 through FPPAselectPro, for example FPPA1 and FPPA2 for index
                // 2.
                if (ArgumentList.HaveMultiPro && ArgumentList.SetMultiPro) {
                    strBld.Append("\r\n");
                    //----select PModeView
                    int selectPro = 0;
                    if (ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 0) { selectPro = 1; } else if (ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 1 || ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 2) {
                        selectPro = 2;
                    } else {
                        selectPro = 3;
                    }
                    if (selectPro >= 1) {
                        for (int i = 1; i <= selectPro; i++) {
                            strBld.Append("void\tFPPA" + i.ToString() + " (void)\r\n");
                            strBld.Append("{\r\n");
                            strBld.Append("\twhile(1)\r\n");
                            strBld.Append("\t{\r\n");
                            strBld.Append("\t\t//User can add code\r\n");
                            strBld.Append("\t}\r\n");
                            strBld.Append("}\r\n");
                            strBld.Append("\r\n\r\n");
                        }
                    }
                }
                // The whole text is encoded and written once, after the optional FPPA functions,
                // so nothing reaches the file until building succeeds.
                outb = System.Text.Encoding.Default.GetBytes(strBld.ToString());
                fs.Write(outb, 0, outb.Length);
            }
        }
        #endregion functions

        /// <summary>
        /// Both generators read their option flags from this object; the setter raises DoNotify on
        /// every assignment, even of the same instance, but changes to the object's own members do
        /// not pass through here.
        /// </summary>
        public ArgumentList ArgumentList {
            get { return _argumentList; }
            set {
                _argumentList = value;
                DoNotify("ArgumentList");
            }
        }
  
        /// <summary>
        /// Replacing the chip list raises no change notification, unlike ArgumentList, so anything
        /// bound to it does not learn of a new list from this setter.
        /// </summary>
        public List<ChipInfo> ChipInfo {
            get { return _chipInfo; }
            set {
                _chipInfo = value ;
            }
        }

        /// <summary>
        /// HideChips is a plain get and set over hideChips with no change notification.
        /// </summary>
        public List<string> HideChips {
            get { return hideChips ; }
            set { hideChips = value; }
        }
    }
}
