/*
 * Generates the text of a touch-key firmware project for the selected chip and package and writes
 * it to disk: a user function source, a main program source and a project file, plus a routine
 * that fills the register strings those sources embed. Each generator builds its whole text in a
 * StringBuilder from SetChip, SetPack, ProjectName and the ArgumentList options, then writes it in
 * one call. RegisterCheck resets and recomputes the Reg_ port register strings from the touch-key
 * list, package pins, host-link, slider, noise and wake-IO selections. Create_user_function_File
 * only reads those fields, so RegisterCheck has to run first for IO_Init to reflect the current
 * choices. The main file calls functions that the user function file defines, so both should be
 * generated from the same options.
 */
using AlvaRix_002.Common;
using AlvaRix_002.Model;
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace AlvaRix_002.ViewModel
{
    public partial class MainViewModel : NotifyBase
    {
        /// <summary>
        /// Writes the user function source that the main file includes. It contains a header,
        /// IO_Init with one assignment per port register that exists for the chip and package,
        /// optional EMI and slider code, one handler per touch key plus a dispatcher, optional
        /// sleep hooks and the interrupt routine. Register values are copied verbatim from the Reg_
        /// fields, so the output shows whatever RegisterCheck last left there.
        /// </summary>
        private void Create_user_function_File(string outputfile)
        {
            StringBuilder sBcontent = new StringBuilder();
            // FileMode.Create creates the file, or truncates an existing one, as soon as the
            // stream opens, before any text is built; if building throws, the file is left empty.
            using (FileStream fileStream = new FileStream(outputfile, FileMode.Create))
            {
                // The header stamps the current local time with DateTime.Now.ToString(), so the
                // stamp's format follows the current culture.
                sBcontent.Append("/**************************************************************\r\n"
                 + "\tFilename:\tUser_Function\r\n"
                 + "\tData\t:\t" + System.DateTime.Now.ToString() + "\r\n"
                 + "\tFunction:\tUsers can add their own program features\r\n"
                 + "**************************************************************/\r\n"
                 + "//\tEn_Interrupt;\t//开启全局中断\t//用UART时请使用这种写法开中断\r\n"
                 + "//\tDis_Interrupt;\t//关闭中断\t\t//用UART时请使用这种写法关中断\r\n"
                 + "//***************************************************//\r\n"
                 + "UserFile_TOP:\r\n"
                 + "//***************************************************//\r\n"
                 + "//User's Variable Define\r\n"
                 + "Variable_Define:\r\n"
                 + "//Insert variable define Code\r\n\r\n"
                 + "//User's variable initialization Settings.\r\n"
                 + "void\tVariable_Init(void)\r\n"
                 + "{\r\n"
                 + "\t//Insert variable Initial Code\r\n"
                 + "}\r\n\r\n"
                 + "//IO设置，部分IO P-Touch已经设置\r\n"
                 + "void\tIO_Init(void)\r\n"
                 + "{\r\n"
                 + "\t//----------------------------\r\n"
                 + "\tPA\t\t=\t0b0000_0000;\r\n"
                 + "\tPAC\t\t=\t" + Reg_PAC + ";\t//1:输出   0:输入\r\n"
                 + "\tPAPH\t=\t" + Reg_PAPH + ";\t//1:加上拉 0:不加上拉\r\n"
                );
                // PAPL is written for every chip except PMS164 and PFC161; for example, PMS161
                // gets PA, PAC, PAPH and PAPL and no port B lines.
                if (this.SetChip != "PMS164" && this.SetChip != "PFC161")
                {
                    sBcontent.Append("\tPAPL\t=\t" + Reg_PAPL + ";\t//1:加下拉 0:不加下拉\r\n");
                }
                // Port B lines are skipped only for PMS161; every other chip, including names not
                // tested anywhere here, gets PB, PBC and PBPH.
                if (this.SetChip != "PMS161")
                {
                    sBcontent.Append("\tPB\t\t=\t0b0000_0000;\r\n"
                        + "\tPBC\t\t=\t" + Reg_PBC + ";\r\n"
                        + "\tPBPH\t=\t" + Reg_PBPH + ";\r\n"
                    );
                    // Within port B only PBPL is chip-gated: it appears for PFC161 and PGC464
                    // alone, so PMS164 and PMS163 get port B without a pull-down line.
                    if (this.SetChip == "PFC161"|| this.SetChip == "PGC464")
                    {
                        sBcontent.Append( "\tPBPL\t=\t" + Reg_PBPL + ";\r\n");
                    }
                }
                // Ports C and D are written only for PGC464 and depend on the package: S20/H20 and
                // S24/D24 add port C, S28/D28 adds both C and D, and any other PGC464 package
                // stops at port B.
                if (this.SetChip == "PGC464")
                {
                    if (this.SetPack == "S20/H20" || this.SetPack == "S24/D24" || this.SetPack == "S28/D28")
                    {
                        sBcontent.Append("\tPC\t\t=\t0b0000_0000;\r\n"
                        + "\tPCC\t\t=\t" + Reg_PCC + ";\r\n"
                        + "\tPCPH\t=\t" + Reg_PCPH + ";\r\n"
                        + "\tPCPL\t=\t" + Reg_PCPL + ";\r\n"
                        );
                    }
                    if (this.SetPack == "S28/D28")
                    {
                        sBcontent.Append("\tPD\t\t=\t0b0000_0000;\r\n"
                        + "\tPDC\t\t=\t" + Reg_PDC + ";\r\n"
                        + "\tPDPH\t=\t" + Reg_PDPH + ";\r\n"
                        + "\tPDPL\t=\t" + Reg_PDPL + ";\r\n"
                        );
                    }
                }
                // PADIER is unconditional; the digital-input lines below follow the same chip and
                // package gating as the port blocks above, so each port that got data lines also
                // gets its DIER line.
                sBcontent.Append("\r\n"
                + "\tPADIER\t=\t" + Reg_PADIER + ";\t//CS脚及对应T_Key设置为模拟IO(设为0),用上位机时UART_IO设置为数字IO(设为1)\r\n");
                if (this.SetChip != "PMS161")
                {
                    sBcontent.Append("\tPBDIER\t=\t" + Reg_PBDIER + ";\t//CS脚及对应T_Key设置为模拟IO(设为0),用上位机时UART_IO设置为数字IO(设为1)\r\n\r\n");
                }
                if (this.SetChip == "PGC464")
                {
                    if (this.SetPack == "S20/H20" || this.SetPack == "S24/D24" || this.SetPack == "S28/D28")
                    {
                        sBcontent.Append("\tPCDIER\t=\t" + Reg_PCDIER + ";\t//CS脚及对应T_Key设置为模拟IO(设为0),用上位机时UART_IO设置为数字IO(设为1)\r\n\r\n");
                    }
                    if (this.SetPack == "S28/D28")
                    {
                        sBcontent.Append("\tPDDIER\t=\t" + Reg_PDDIER + ";\t//CS脚及对应T_Key设置为模拟IO(设为0),用上位机时UART_IO设置为数字IO(设为1)\r\n\r\n");
                    }
                }
                //开启EMI功能             
                if (this.SetChip == "PMS164" && ArgumentList.EnableList.IndexOf(ArgumentList.SetEMI) == 0)
                {
                    // Written only for PMS164 when SetEMI is the first entry of EnableList;
                    // IndexOf returns -1 when SetEMI is not in the list, which leaves the line
                    // out.
                    sBcontent.Append("\tTPS = 0b00_00_11_10;\t//EMI Enable\r\n");
                }

                // This closes the IO_Init body after the optional EMI line, so any further IO_Init
                // content has to be appended before this string.
                sBcontent.Append("\t//----------------------------\r\n"
                + "\t//User's Other IO Define\r\n"
                + "\t//----------------------------\r\n"
                + "}\r\n");
                // Slider_Function is generated only with the slider enabled; the main file calls
                // it under the same SetSlider flag, so the two stay in step when both files come
                // from the same ArgumentList.
                if (ArgumentList.SetSlider == true)
                {
                    sBcontent.Append("Void\tSlider_Function(void)\r\n"
                    + "{\r\n");
                    // The positive and negative shift branches are added only when SetSliderType
                    // is the second entry of SliderTypeList; every other type gets just the gear
                    // switch below.
                    if (ArgumentList.SliderTypeList.IndexOf(ArgumentList.SetSliderType) == 1)
                    {
                        sBcontent.Append( "\tif(Slide_Positive_shift)\t//滑条正移\r\n"
                        + "\t{\r\n"
                        + "\t\t//User's Code\r\n"
                        + "\t}\r\n"
                        + "\telseif(Slide_Negative_shift)//滑条负移\r\n"
                        + "\t{\r\n"
                        + "\t\t//User's Code\r\n"
                        + "\t}\r\n"
                        + "\telse\r\n"
                        + "\t{\r\n"
                        + "\t}\r\n\r\n");
                    }
                    // The generated switch keys on the low four bits of SliderA_Gear_Range.
                    sBcontent.Append("\tbyte\tshift\t=\tSliderA_Gear_Range & 0x0f;\r\n"
                    + "\tswitch(shift)\t\t//根据档位信号产生动作\r\n"
                    + "\t{\r\n");
                    // Emits one case per gear value from 1 to SliderValue*2-1: SliderValue 3
                    // yields cases 1 to 5, SliderValue 1 yields only case 1, and SliderValue 0 or
                    // less yields none, leaving just the default/0 label.
                    for (int i = 1; i <= ((ArgumentList.SliderValue) * 2 - 1); i++)
                    {
                        sBcontent.Append("\tcase " + i + ":\r\n"
                        + "\t\t//User's Code\r\n"
                        + "\t\tbreak;\r\n");
                    }
                    // default falls into case 0, so any gear value without its own case is handled
                    // as a slider release.
                    sBcontent.Append("\tdefault:\r\n"
                    + "\tcase 0:\t//滑条释放\r\n"
                    + "\t\t//User's Code\r\n"
                    + "\t\tbreak;\r\n"
                    + "\t}\r\n"
                    + "}\r\n");
                }
                sBcontent.Append("//***************************************************/\r\n\r\n");

                // Each touch key gets its own handler. The key number taken from Pin is derived
                // again in the dispatcher loop below, so both loops must compute tk_num the same
                // way or the calls will not match the definitions.
                if (tk_Items.Count > 0)
                {
                    for (int i = 0; i < tk_Items.Count; i++)
                    {
                        // Takes characters 2 and 3 of Pin and trims them, so a Pin whose third and
                        // fourth characters are '5 ' gives '5' and names T_Key5_Func. A Pin
                        // shorter than four characters makes Substring throw.
                        string tk_num = tk_Items[i].Pin.Substring(2, 2).Trim();

                        // The emitted handler is edge-triggered: it runs the user block once when
                        // the key signal is 1 and the release flag is set, clears the flag, and
                        // re-arms it only after the signal returns to 0.
                        sBcontent.Append("void\tT_Key" + tk_num + "_Func(void)\r\n"
                        + "{\r\n"
                        + "\tif(T_Key" + tk_num + "_Signal==1 && Pre_T_Key" + tk_num + "_Release==1)\r\n"
                        + "\t{\r\n"
                        + "\t\tPre_T_Key" + tk_num + "_Release\t=\t0;\r\n"
                        + "\t//-----------------------------------------//\r\n\r\n"
                        + "\t\t//User can add code\r\n\r\n"
                        + "\t//-----------------------------------------//\r\n"
                        + "\t}\r\n"
                        + "\telseif(T_Key" + tk_num + "_Signal==0)\r\n"
                        + "\t{\r\n"
                        + "\t\tPre_T_Key" + tk_num + "_Release\t=\t1;\r\n"
                        + "\t}\r\n"
                        + "}\r\n\r\n");
                    }
                }
                // T_Key_Function is always written, even with no touch keys, because both
                // main-loop variants call it unconditionally; with an empty list its body is
                // empty.
                sBcontent.Append("void\tT_Key_Function(void)\t//触摸按键成立后命令\r\n"
                + "{\r\n");
                if (tk_Items.Count > 0)
                {
                    for (int i = 0; i < tk_Items.Count; i++)
                    {
                        string tk_num = tk_Items[i].Pin.Substring(2, 2).Trim();
                        // The calls are emitted in tk_Items order, matching the order of the
                        // handler definitions above.
                        sBcontent.Append("\tT_Key" + tk_num + "_Func();\r\n");
                    }
                }
                // User_other_Func is likewise always written, since both main-loop variants call
                // it.
                sBcontent.Append("}\r\n\r\n"
                + "void\tUser_other_Func(void)\r\n"
                + "{\r\n"
                + "\t//User's Code\r\n"
                + "}\r\n\r\n");
                // Index 1 of ModelList selects power-saving mode. Only then are Sleep_Condition,
                // Pre_sleep_set and After_wakeup_set written, and the sleep branch of the main
                // file calls them. The choice here must agree with Create_touch_demo_file's.
                if (ArgumentList.ModelList.IndexOf(ArgumentList.SetWorkModel) == 1)
                {
                    // Sleep_Condition is emitted as 1, so until the user edits it the sleep branch
                    // in the main loop is gated only by the key signals.
                    sBcontent.Append("//进入省电模式条件设置\r\n"
                    + "#define\tSleep_Condition\t(1)\t\t\t//如(PA.0==0 && 变量T = 100) 1代表无条件\r\n"
                    + "//进入省电模式前动作\r\n"
                    + "void\tPre_sleep_set(void)\r\n"
                    + "{\r\n"
                    + "\tnop;\r\n"
                    + "\t//进入省电模式前动作，如关灯等\r\n"
                    + "\t//唤醒条件在PT_Lib.h中设置\r\n"
                    + "}\r\n\r\n"
                    + "//唤醒后动作\r\n"
                    + "void\tAfter_wakeup_set(void)\r\n"
                    + "{\r\n"
                    + "\tif(Wakeup_Signal==1)\r\n"
                    + "\t{\r\n"
                    + "\t\tWakeup_Signal = 0;\t//及时清零，否则影响下次进入省电模式\r\n"
                    + "\t\t\t\t\t\t\t//触摸唤醒，如有必要可由Pre_T_Key_Signal读出是哪个通道唤醒\r\n"
                    + "\t}\r\n"
                    + "\telse\r\n"
                    + "\t{\r\n"
                    + "\t\t//IO唤醒\r\n"
                    + "\t}\r\n"
                    + "}\r\n");
                }
                // The interrupt routine wraps all inserted code between pushaf and popaf, so
                // optional interrupt blocks have to be appended between these two strings.
                sBcontent.Append("//-------------------------------------\r\n"
                + "void\tInterrupt (void)\r\n"
                + "{\r\n"
                + "\tpushaf;\r\n\r\n\r\n"
                );
                // Auto_Scan_Twatch is placed in the interrupt only with SetTWatch on, matching the
                // Uart_Auto calls that the main file adds under the same flag.
                if (ArgumentList.SetTWatch == true)
                {
                    sBcontent.Append("\tAuto_Scan_Twatch();\t//直接在此调用即可自动扫描Twatch,配合Uart_Auto()使用\r\n"
                    + "\t\t\t\t\t\t//注意,使用此功能时请勿关闭全局中断,否则无法检测上位机\r\n"
                    + "\t\t\t\t\t\t//检测到上位机后或低电平唤醒UART后此函数失效,Uart会自动发送数据到上位机,主程序中调用Uart_Auto()即可\r\n\r\n");
                }
                // The T16 block checks both the request and enable flags and clears the request
                // bit before leaving, so the same event does not trigger the block again.
                sBcontent.Append("\tif (Intrq.T16 && Inten.T16)\r\n"
                + "\t{\t//\tT16 Trig\r\n"
                + "\t\t//\tUser can add code\r\n"
                + "\t\tIntrq.T16\t=\t0;\r\n"
                + "\t\t//...\r\n"
                + "\t}\r\n\r\n"
                + "\tpopaf;\r\n"
                + "}\r\n");
                // Encoding.Default is the runtime's default encoding, so the bytes written for the
                // Chinese comment text depend on that setting rather than on a fixed code page.
                byte[] bytes = Encoding.Default.GetBytes(sBcontent.ToString());
                fileStream.Write(bytes, 0, bytes.Length);
                fileStream.Close();
            }
        }
        /// <summary>
        /// Writes the main program source. It contains a header naming the project, chip and
        /// package, includes of the library and of User_Function.C, and the Const_Work_Mode
        /// constant. It then writes FPPA0 with a chip-specific .ADJUST_IC line, the initialisation
        /// calls and the endless scan loop. The loop variant follows the work-mode index, and every
        /// function the loop calls has to exist in the user function file generated from the same
        /// options.
        /// </summary>
        private void Create_touch_demo_file(string outputfile)
        {
            StringBuilder sBcontent = new StringBuilder();

            using (FileStream fileStream = new FileStream(outputfile, FileMode.Create))
            {
                // The include names User_Function.C literally, so the user function source has to
                // be saved under that name for this file to find it.
                sBcontent.Append("/*****************************************************\r\n"
                 + "\tFileName:\t" + ProjectName + "\r\n"
                 + "\tCHIP\t:\t" + SetChip + "-" + SetPack + "\r\n"
                 + "\tIDE\t\t:\t0.91 and later\r\n\r\n"
                 + "\tData\t:\t" + System.DateTime.Now.ToString() + "\r\n"
                 + "说明:\r\n"
                 + "\t主程序模式选择常量:Const_Work_Mode\r\n"
                 + "\t1\t:\tmode 1\t正常模式 : 触摸灵敏，无休眠，可加定时器\r\n"
                 + "\t2\t:\tmode 2\t省电模式 : 带睡眠，可唤醒，睡眠前可加定时,比Mode 1更省电\r\n"
                 + "******************************************************/\r\n"
                 + "MainFile_TOP:\r\n"
                 + "#include\t\"PT_Lib_1.6C.SRT\"\r\n"
                 + "#include\t\"User_Function.C\"\r\n"
                 + "//---------------------------------------\r\n"
                 + "//-------主程序模式选择------------------\r\n"
                );
                // Index 0 of ModelList writes Const_Work_Mode 1 and index 1 writes 2; any other
                // index, including -1 when SetWorkModel is not in the list, writes no constant
                // line.
                if (ArgumentList.ModelList.IndexOf(ArgumentList.SetWorkModel) == 0)
                {
                    sBcontent.Append("Const_Work_Mode\t=>\t1\t//取值范围1-2\r\n"
                                     + "\t\t\t\t\t\t//1\t:\tmode 1\t正常模式 : 触摸灵敏，无休眠，可使用定时器\r\n"
                                     + "\t\t\t\t\t\t//2\t:\tmode 2\t省电模式 : 带睡眠，可唤醒，可使用定时器\r\n"
                                     + "//---------------------------------------\r\n");
                }
                else if (ArgumentList.ModelList.IndexOf(ArgumentList.SetWorkModel) == 1)
                {
                    sBcontent.Append("Const_Work_Mode\t=>\t2\t//取值范围1-2\r\n"
                                     + "\t\t\t\t\t\t//1\t:\tmode 1\t正常模式 : 触摸灵敏，无休眠，可使用定时器\r\n"
                                     + "\t\t\t\t\t\t//2\t:\tmode 2\t省电模式 : 带睡眠，可唤醒，可使用定时器\r\n"
                                     + "//---------------------------------------\r\n");
                }

                sBcontent.Append("void\tFPPA0 (void)\r\n"
                + "{\r\n");
                // Only PMS164 can receive the Add_Run variant; every other chip gets the plain
                // .ADJUST_IC line.
                if (this.SetChip == "PMS164")
                {
                    // This package list matches the one in RegisterCheck that also configures PA6 for
                    // PMS164. Only these packages get the Add_Run option, so change both places
                    // together.
                    if (this.SetPack == "2N06" || this.SetPack == "U06" || this.SetPack == "2N08" || this.SetPack == "EY10B")
                    {
                        sBcontent.Append("\t.ADJUST_IC\tSYSCLK=IHRC/8, IHRC=16MHz, VDD=4V,Init_RAM,Run=Add_Run:200uS;\r\n");
                    }
                    else
                    {
                        sBcontent.Append("\t.ADJUST_IC\tSYSCLK=IHRC/8, IHRC=16MHz, VDD=4V,Init_RAM;\r\n");
                    }
                }
                else
                {
                    sBcontent.Append("\t.ADJUST_IC\tSYSCLK=IHRC/8, IHRC=16MHz, VDD=4V,Init_RAM;\r\n");
                }
                sBcontent.Append("\r\n");

                // Fast_Wake_Up is emitted only for PMS161, PFC161 and PGC464; PMS164 and PMS163
                // get no MISC line.
                if (this.SetChip == "PMS161" || this.SetChip == "PFC161" || this.SetChip == "PGC464")
                {
                    sBcontent.Append("\t$ MISC\tFast_Wake_Up;\r\n");
                }

                // IO_Init and Variable_Init are emitted before the touch initialisation and the
                // loop, so the user's IO and variable setup runs first at startup.
                sBcontent.Append("\tIO_Init();\t\t//IO Initial\r\n"
                + "\tVariable_Init();\r\n"
                + "\t//\tInsert Initial Code\r\n");

                // With host-link on, Uart_Auto is emitted once here and again inside the loop
                // after each finished scan pass.
                if (ArgumentList.SetTWatch == true)
                {
                    sBcontent.Append("\tUart_Auto();\t//调用此函数,UART自动检测上位机和收发数据,不用上位机请忽略\r\n"
                                     + "\t\t\t\t\t//结合Auto_Scan_Twatch()使用\r\n");
                }
                sBcontent.Append("//\tEn_Interrupt;\t//开启全局中断\t//用UART时请使用这种写法开中断\r\n"
                + "//\tDis_Interrupt;\t//关闭中断\t\t//用UART时请使用这种写法关中断\r\n"
                + "\tTK_Init_Auto();\t//初始化Tk并自动根据预设常量Const_EN_CH_T_Keyx配置寄存器\r\n"
                + "\t\t\t\t\t//如若中途改变通道请使用T_Key_Scan_Reg寄存器,对应Const_EN_CH_T_Keyx应置1\r\n\r\n"
                + "\twhile (1)\r\n"
                + "\t{\r\n"
                + "//\t\t.wdreset;\r\n");
                // Index 0 selects the normal loop. Every other index, not only 1, takes the else
                // branch and emits the power-saving loop, which references Sleep_Condition,
                // Pre_sleep_set and After_wakeup_set.
                if (ArgumentList.ModelList.IndexOf(ArgumentList.SetWorkModel) == 0)
                {
                    // Both loop variants share the scan, process and T_Key_Function sequence;
                    // processing and callbacks run only once T_Key_Scan_End reports a finished
                    // scan pass, and the if block is left open for the closing string below.
                    sBcontent.Append("\t\t//-----------------------------------------------------------//\r\n"
                    + "\t\t//mode 1\t正常模式 : 无休眠功能\r\n"
                    + "\t\tT_Key_Scan();\t\t\t//扫描T_Key\r\n"
                    + "\t\tif(T_Key_Scan_End)\t\t//触摸按键轮询结束\r\n"
                    + "\t\t{\r\n"
    		        + "\t\t\tT_Key_Process();\t\t//处理Tkey数据并判断触摸状态(如果滑条开启,一同判断滑条状态)\r\n"
                    + "\t\t\tT_Key_Function();\t\t//触摸按键成立后命令\r\n\r\n");
                        // The slider block declares a backup byte, calls Slider_Function only when
                        // the gear value differs from it, then stores the current value. It is
                        // emitted only with SetSlider, matching where Slider_Function is
                        // generated.
                        if (ArgumentList.SetSlider == true)
                        {
                            sBcontent.Append("\t\t\tbyte\tSliderA_Gear_Range_BK;\t//备份上次滑条状态\r\n"
                                             + "\t\t\tif(SliderA_Gear_Range!=SliderA_Gear_Range_BK)\r\n"
                                             + "\t\t\t{\r\n"
                                             + "\t\t\t\tSlider_Function();\r\n"
                                             + "\t\t\t}\r\n"
                                             + "\t\t\tSliderA_Gear_Range_BK\t=\tSliderA_Gear_Range;\r\n");
                        }
                    sBcontent.Append("\t\t\t//----------------------\r\n"
                    + "\t\t\tUser_other_Func();\t//The user's function is called here.\r\n"
                    + "\t\t\t//----------------------\r\n");
                    if (ArgumentList.SetTWatch == true)
                    {
                        sBcontent.Append("\t\t\tUart_Auto();\t//接上位机自动Uart收发,不用上位机请将Const_EN_Uart置0\r\n");
                    }
                }
                else
                {
                    sBcontent.Append("\t\t//-----------------------------------------------------------//\r\n"
                    + "\t\t//mode 2\t省电模式 : 需设置唤醒\r\n"
                    + "\t\tT_Key_Scan();\t\t\t//扫描T_Key\r\n"
                    + "\t\tif(T_Key_Scan_End)\t\t//触摸按键轮询结束\r\n"
                    + "\t\t{\r\n"
    		        + "\t\t\tT_Key_Process();\t\t//处理Tkey数据并判断触摸状态(如果滑条开启,一同判断滑条状态)\r\n"
                    + "\t\t\tT_Key_Function();\t\t//触摸按键成立后命令\r\n\r\n");
                        // This is the same slider block as in the normal loop, so an edit to one
                        // needs the same edit here.
                        if (ArgumentList.SetSlider == true)
                        {
                            sBcontent.Append("\t\t\tbyte\tSliderA_Gear_Range_BK;\t//备份上次滑条状态\r\n"
                                             + "\t\t\tif(SliderA_Gear_Range!=SliderA_Gear_Range_BK)\r\n"
                                             + "\t\t\t{\r\n"
                                             + "\t\t\t\tSlider_Function();\r\n"
                                             + "\t\t\t}\r\n"
                                             + "\t\t\tSliderA_Gear_Range_BK\t=\tSliderA_Gear_Range;\r\n");
                        }
                    sBcontent.Append("\t\t\t//----------------------\r\n"
                    + "\t\t\tUser_other_Func();\t//The user's function is called here.\r\n"
                    + "\t\t\t//----------------------\r\n");
                    if (ArgumentList.SetTWatch == true)
                    {
                        sBcontent.Append("\t\t\tUart_Auto();\t//接上位机自动Uart收发,不用上位机请将Const_EN_Uart置0\r\n");
                    }
                    // Sleep is entered only when the key signal and the previous key signal are
                    // both 0 and Sleep_Condition holds. Pre_sleep_set, the blocking Sleep_Mode and
                    // After_wakeup_set then run in that order.
                    sBcontent.Append("\t\t\tif(T_Key_Signal==0 && Pre_T_Key_Signal==0 && Sleep_Condition)\t//无按键且无需连Uart发送数据时自动进入省电模式\r\n"
                    + "\t\t\t{\t\t\t\t\t\t//可加入其他限制条件，如关灯 if(T_Key_Signal==0 && LED==0)等\r\n"
                    + "\t\t\t\tPre_sleep_set();//先关闭PWM等其他耗电项\r\n"
                    + "\t\t\t\tSleep_Mode();\t//此处阻塞式睡眠，有唤醒才跳出睡眠\r\n"
                    + "\t\t\t\tAfter_wakeup_set();//先关闭PWM等其他耗电项\r\n"
                    + "\t\t\t}\r\n");
                }
                // Closes the T_Key_Scan_End block, the while loop and FPPA0; these brace counts
                // rely on both loop variants leaving the if block open.
                sBcontent.Append("\t\t}\r\n"
                + "\t\t//------------------------------------------------------------------------------------//\r\n"
                + "//\t\t...\r\n"
                + "//\t\twdreset;\r\n\r\n"
                + "\t}\r\n"
                + "}\r\n");
                //将内容按系统默认编码写入文件
                byte[] bytes = Encoding.Default.GetBytes(sBcontent.ToString());
                fileStream.Write(bytes, 0, bytes.Length);
                fileStream.Close();
            }
        }
        /// <summary>
        /// Writes the project file. It holds fixed [INI], [LINKS], breakpoint and control sections,
        /// a [HEAD] list with a chip-specific library header, and [DEPEND] and [PRE] lists that
        /// name files after ProjectName. The breakpoint and control values are fixed text,
        /// independent of any option.
        /// </summary>
        private void Create_prj_file(string outputFile)
        {
            StringBuilder sBcontent = new StringBuilder();
            using (FileStream fileStream = new FileStream(outputFile, FileMode.Create))
            {
                sBcontent.Append("[INI]\r\n"
                + "PROJECT=PRE_FILE\r\n"
                + "[LINKS]\r\n"
                + "~" + ProjectName + ".C\r\n"
                + "[Ram_Break]\r\n"
                + "Break1=No 0000\r\n"
                + "Break2=No 0000\r\n"
                + "Break3=No 0000\r\n"
                + "Break4=No 0000\r\n"
                + "[Stack_Break]\r\n"
                + "Break1=Au 0000 00FF\r\n"
                + "Break2=Au 0000 00FF\r\n"
                + "Break3=Au 0000 00FF\r\n"
                + "Break4=Au 0000 00FF\r\n"
                + "Break5=Au 0000 00FF\r\n"
                + "Break6=Au 0000 00FF\r\n"
                + "Break7=Au 0000 00FF\r\n"
                + "Break8=Au 0000 00FF\r\n"
                + "[Ctrl_Break]\r\n"
                + "Mark=51 1\r\n"
                + "ICE=0 6 2 1388\r\n"
                + "[HEAD]\r\n"
                + "~Head\\extern.h\r\n");
                // Each chip tested here gets exactly one library header; a chip outside this chain
                // gets no header line, and the list goes straight on to User_Function.C.
                if (this.SetChip == "PGC464")
                {
                    sBcontent.Append("~Head\\PT_Lib_2606.h\r\n");
                }
                else if (this.SetChip == "PFC161")
                {
                    sBcontent.Append("~Head\\PT_Lib_2407.h\r\n");
                }
                else if (this.SetChip == "PMS164")
                {
                    sBcontent.Append("~Head\\PT_Lib_2031.h\r\n");
                }
                else if (this.SetChip == "PMS161")
                {
                    sBcontent.Append("~Head\\PT_Lib_2048.h\r\n");
                }
                else if (this.SetChip == "PMS163")
                {
                    sBcontent.Append("~Head\\PT_Lib_2049.h\r\n");
                }

                sBcontent.Append("~User_Function.C\r\n"
                 + "[DEPEND]\r\n");

                // PGC464 maps to an include name with a trailing underscore; every other chip uses
                // its name directly, so PMS164 gives PMS164.INC.
                if (this.SetChip == "PGC464")
                {
                    sBcontent.Append("~$:INC_PDK\\PGC464_.INC\r\n");
                }
                else
                {
                    sBcontent.Append("~$:INC_PDK\\" + this.SetChip + ".INC\r\n");
                }
                // The .C link, .PRE and .PRJ entries all reuse ProjectName, so they match only
                // files written under that same project name.
                sBcontent.Append("~" + ProjectName + ".PRE\r\n"
                 + "~$:Help\\Key\\TKE.C\r\n"
                 + "[PRE]\r\n"
                 + "~" + ProjectName + ".PRJ\r\n"
                 + "~" + ProjectName + ".PRE\r\n");
                //将内容按系统默认编码写入文件
                byte[] bytes = Encoding.Default.GetBytes(sBcontent.ToString());
                fileStream.Write(bytes, 0, bytes.Length);
                fileStream.Close();
            }
        }

        /// <summary>
        /// Recomputes all sixteen Reg_ strings that Create_user_function_File embeds. It first
        /// resets the port control registers to all ones and every pull-up, pull-down and
        /// digital-input register to all zeros. It then passes each pin the current selections use
        /// to the control setter, then the host-link and wake pins to the pull setters, and last
        /// the same pins to the digital-input setter. Because the reset comes first, each run
        /// starts from the same defaults whatever an earlier run set.
        /// </summary>
        private void RegisterCheck()
        {
            //寄存器初始化
            this.Reg_PAC = "0b1111_1111";
            this.Reg_PBC = "0b1111_1111";
            this.Reg_PCC = "0b1111_1111";
            this.Reg_PDC = "0b1111_1111";
            this.Reg_PAPH = "0b0000_0000";
            this.Reg_PBPH = "0b0000_0000";
            this.Reg_PCPH = "0b0000_0000";
            this.Reg_PDPH = "0b0000_0000";
            this.Reg_PAPL = "0b0000_0000";
            this.Reg_PBPL = "0b0000_0000";
            this.Reg_PCPL = "0b0000_0000";
            this.Reg_PDPL = "0b0000_0000";
            this.Reg_PADIER = "0b0000_0000";
            this.Reg_PBDIER = "0b0000_0000";
            this.Reg_PCDIER = "0b0000_0000";
            this.Reg_PDDIER = "0b0000_0000";
            //根据选择通道配置寄存器
            if (tk_Items.Count > 0)
            {
                for (int i = 0; i < tk_Items.Count; i++)
                {
                    // Uses the last three characters of each touch-key Pin as the port pin name,
                    // so a Pin ending in PB3 passes PB3; Pin must be at least three characters
                    // long.
                    PAC_PBC_PCC_PDC_RegSet(tk_Items[i].Pin.Substring((tk_Items[i].Pin.Length - 3), 3));
                }
            }
            //根据芯片封装配置寄存器
            if (this.SetChip == "PMS164")
            {
                // PA7 is passed for every PMS164 package; PA6 is passed only for the four packages
                // listed here.
                if (this.SetPack == "2N06" || this.SetPack == "U06" || this.SetPack == "2N08" || this.SetPack == "EY10B")
                {
                    PAC_PBC_PCC_PDC_RegSet("PA6");
                }
                PAC_PBC_PCC_PDC_RegSet("PA7");
            }
            else if (this.SetChip == "PFC161")
            {
                // PFC161 adds PA6 only for U06 and 2N08, and never adds PA7.
                if (this.SetPack == "U06" || this.SetPack == "2N08")
                {
                    PAC_PBC_PCC_PDC_RegSet("PA6");
                }
            }
            else if (this.SetChip == "PMS161")
            {
                // PMS161 adds PA6 for U06A, U06B and 2N06, and PA7 for every package; PGC464 and
                // PMS163 add no package pins at this step.
                if (this.SetPack == "U06A" || this.SetPack == "U06B" || this.SetPack == "2N06")
                {
                    PAC_PBC_PCC_PDC_RegSet("PA6");
                }
                PAC_PBC_PCC_PDC_RegSet("PA7");
            }
            //根据是否使用上位机配置寄存器
            if (ArgumentList.SetCsPin != null && ArgumentList.SetCsPin != "")
            {
                // The CS pin is passed whole, whereas touch, slider and noise pins are cut to
                // their last three characters.
                PAC_PBC_PCC_PDC_RegSet(ArgumentList.SetCsPin);
            }
            if (ArgumentList.SetTWatch == true)
            {
                // When host-link is enabled, the same wake pin is set by the PAPH and PADIER calls below as well. All
                // three calls take the untrimmed SetWakeTWatchPin.
                PAC_PBC_PCC_PDC_RegSet(ArgumentList.SetWakeTWatchPin);
            }
            //根据是否使用滑条通道配置寄存器
            if (ArgumentList.SetSlider == true)
            {
                // Slider ranks are cumulative: SliderValue 3 passes ranks 1 to 3, values above 6
                // still stop at rank 6, and 0 or less passes none. Each rank string that is used
                // must be at least three characters long.
                if (ArgumentList.SliderValue >= 1)
                {
                    PAC_PBC_PCC_PDC_RegSet(ArgumentList.SetSliderRank1.Substring((ArgumentList.SetSliderRank1.Length - 3), 3));
                }
                if (ArgumentList.SliderValue >= 2)
                {
                    PAC_PBC_PCC_PDC_RegSet(ArgumentList.SetSliderRank2.Substring((ArgumentList.SetSliderRank2.Length - 3), 3));
                }
                if (ArgumentList.SliderValue >= 3)
                {
                    PAC_PBC_PCC_PDC_RegSet(ArgumentList.SetSliderRank3.Substring((ArgumentList.SetSliderRank3.Length - 3), 3));
                }
                if (ArgumentList.SliderValue >= 4)
                {
                    PAC_PBC_PCC_PDC_RegSet(ArgumentList.SetSliderRank4.Substring((ArgumentList.SetSliderRank4.Length - 3), 3));
                }
                if (ArgumentList.SliderValue >= 5)
                {
                    PAC_PBC_PCC_PDC_RegSet(ArgumentList.SetSliderRank5.Substring((ArgumentList.SetSliderRank5.Length - 3), 3));
                }
                if (ArgumentList.SliderValue >= 6)
                {
                    PAC_PBC_PCC_PDC_RegSet(ArgumentList.SetSliderRank6.Substring((ArgumentList.SetSliderRank6.Length - 3), 3));
                }
            }
            //根据是否使用噪声引脚配置寄存器
            if (ArgumentList.SetNoiseRef1 != null && ArgumentList.SetNoiseRef1 != "")
            {
                // Noise reference pins are optional: a null or empty value is skipped, and
                // otherwise its last three characters are used.
                PAC_PBC_PCC_PDC_RegSet(ArgumentList.SetNoiseRef1.Substring((ArgumentList.SetNoiseRef1.Length - 3), 3));
            }
            if (ArgumentList.SetNoiseRef2 != null && ArgumentList.SetNoiseRef2 != "")
            {
                PAC_PBC_PCC_PDC_RegSet(ArgumentList.SetNoiseRef2.Substring((ArgumentList.SetNoiseRef2.Length - 3), 3));
            }
            //进入省电模式后，逻辑电平唤醒设置IO为输出模式
            if (nItemsList.Count > 0)//遍历
            {
                for (int i = 0; i < nItemsList.Count; i++)
                {
                    // Wake IO pins go to the control setter untrimmed, in the same form the pull
                    // and digital-input loops below use.
                    PAC_PBC_PCC_PDC_RegSet(nItemsList[i].Pin);
                }
            }
            //配置上拉寄存器
            //根据是否使用上位机配置上拉寄存器
            if (ArgumentList.SetTWatch == true)
            {
                // The host-link wake pin gets only the pull-up setter, never the pull-down one.
                PAPH_PBPH_PCPH_PDPH_RegSet(ArgumentList.SetWakeTWatchPin);
            }
            //进入省电模式后，逻辑电平唤醒设置IO的上下拉
            if (nItemsList.Count > 0)//遍历
            {
                for (int i = 0; i < nItemsList.Count; i++)
                {
                    // A Wake value of 低电平 (low level) sends the pin to the pull-up setter; any
                    // other value, including null, goes to the pull-down setter.
                    if (nItemsList[i].Wake=="低电平")//接地正确
                    {
                        PAPH_PBPH_PCPH_PDPH_RegSet(nItemsList[i].Pin);
                    }
                    else//接vdd正确，需要下拉
                    {
                         PAPL_PBPL_PCPL_PDPL_RegSet(nItemsList[i].Pin);
                    }
                }
            }
            //配置数字输入寄存器
            //根据是否使用上位机配置数字输入寄存器
            if (ArgumentList.SetTWatch == true)
            {
                // The same host-link pin and wake IO list used above are passed here, so every
                // wake pin receives control, pull and digital-input settings.
                PADIER_PBDIER_PCDIER_PDDIER_RegSet(ArgumentList.SetWakeTWatchPin);
            }
            //根据IO唤醒加的IO进行判断唤醒
            if (nItemsList.Count>0)//遍历
            {
                for(int i=0; i<nItemsList.Count;i++)
                {
                    PADIER_PBDIER_PCDIER_PDDIER_RegSet(nItemsList[i].Pin);
                }
            }
        }
    }
}
