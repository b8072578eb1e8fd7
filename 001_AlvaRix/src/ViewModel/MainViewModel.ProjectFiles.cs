/*
 * Generates three text files for an embedded touch-key project: a user-function source, a main
 * program source and a .prj project listing. Each method appends lines to a StringBuilder and
 * writes the result as GB2312 bytes. SetChip, SetPack and ArgumentList settings decide which lines
 * appear. RegisterCheck recomputes the sixteen Reg_* port-register strings from the touch, CS,
 * slider, noise, TWatch and wake pins. Create_user_function_File copies those strings into the
 * generated IO_Init, so it must run after RegisterCheck for its output to match the current
 * settings. The main file includes the user file as User_Function.C, and the project file lists
 * that name too.
 */
using System;
using System.Text;
using System.Linq;
using System.IO;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using Microsoft.Win32;
using AlvaRix.Model;
using AlvaRix.Common;

namespace AlvaRix.ViewModel
{
    public partial class MainViewModel : NotifyBase
    {
        /// <summary>
        /// 用户可用函数编辑
        /// </summary>
        /// <param name="outputfile"></param>
        void Create_user_function_File(string outputfile)//用户可用函数
        {
            // Builds the user-editable source in this order: a header, then IO_Init from the Reg_*
            // strings, then an optional slider handler. After that come one handler per touch pin
            // with a dispatcher, and finally sleep, wakeup and interrupt stubs. All text is built
            // in memory and written with one Write call at the end.
            StringBuilder builder = new StringBuilder();
            // FileMode.Create creates the file, or truncates an existing one, as soon as the
            // stream opens, before any text is built. An exception while building, such as
            // Substring on a PinName that is too short, therefore leaves an empty file behind.
            using (FileStream fs = new FileStream(outputfile, FileMode.Create))
            {
                builder.Append("/**************************************************************\r\n");
                builder.Append("\tFilename:\tUser_Function\r\n");
                // DateTime.Now.ToString() uses the current culture's date format, so the header
                // stamp reads differently from one machine to another.
                builder.Append("\tData\t:\t" + DateTime.Now.ToString() + "\r\n");
                builder.Append("\tFunction:\tUsers can add their own program features\r\n");
                builder.Append("**************************************************************/\r\n");

                builder.Append("//\tEn_Interrupt;\t//开启全局中断\t//用UART时请使用这种写法开中断\r\n");
                builder.Append("//\tDis_Interrupt;\t//关闭中断\t\t//用UART时请使用这种写法关中断\r\n");
                builder.Append("//***************************************************//\r\n");

                builder.Append("UserFile_TOP:\r\n");
                builder.Append("//***************************************************//\r\n");
                builder.Append("//User's Variable Define\r\n");
                builder.Append("Variable_Define:\r\n");
                builder.Append("//Insert variable define Code\r\n");
                builder.Append("\r\n");

                builder.Append("//User's variable initialization Settings.\r\n");
                builder.Append("void\tVariable_Init(void)\r\n");
                builder.Append("{\r\n");
                builder.Append("\t//Insert variable Initial Code\r\n");
                builder.Append("}\r\n");
                builder.Append("\r\n");

                builder.Append("//IO设置，部分IO P-Touch已经设置\r\n");
                builder.Append("void\tIO_Init(void)\r\n");
                builder.Append("{\r\n");
                builder.Append("\t//----------------------------\r\n");
                // Port data registers are always written as all-zero literals. Only the direction,
                // pull and DIER values come from the Reg_* fields that RegisterCheck fills.
                builder.Append("\tPA\t\t=\t" + "0b0000_0000" + ";\r\n");
                builder.Append("\tPAC\t\t=\t" + Reg_PAC + ";\t//1:输出   0:输入\r\n");
                builder.Append("\tPAPH\t=\t" + Reg_PAPH +";\t//1:加上拉 0:不加上拉\r\n");
                // The pull-low line is left out for PMS164, PFC161 and YFC1614. The same chip test
                // guards the PBPL line inside the port B block.
                if (SetChip != "PMS164" && SetChip != "PFC161" && SetChip != "YFC1614")
                {
                    builder.Append("\tPAPL\t=\t" + Reg_PAPL + ";\t//1:加下拉 0:不加下拉\r\n");
                }
                // PMS161, PMS160 and PMS160B get no port B lines at all. The PBDIER line further
                // down repeats this test, so the two places must change together.
                if (SetChip != "PMS161" && SetChip != "PMS160" && SetChip != "PMS160B")
                {
                    builder.Append("\tPB\t\t=\t" + "0b0000_0000" + ";\r\n");
                    builder.Append("\tPBC\t\t=\t" + Reg_PBC + ";\r\n");
                    builder.Append("\tPBPH\t=\t" + Reg_PBPH + ";\r\n");
                    if (SetChip != "PMS164" && SetChip != "PFC161" && SetChip != "YFC1614")
                    {
                        builder.Append("\tPBPL\t=\t" + Reg_PBPL + ";\r\n");
                    }
                }
                // Ports C and D are emitted only for PGC464, PFC460 and MGU100, and then only by
                // package. Port C is written for S20/H20/T20, S24 and S28/T28; port D only for
                // S28/T28. Any other package of these chips gets neither port.
                if(SetChip=="PGC464"||SetChip=="PFC460"||SetChip=="MGU100")
                {
                    if(SetPack=="S20/H20/T20"||SetPack=="S24"||SetPack=="S28/T28")
                    {
                        builder.Append("\tPC\t\t=\t" + "0b0000_0000" + ";\r\n");
                        builder.Append("\tPCC\t\t=\t" + Reg_PCC + ";\r\n");
                        builder.Append("\tPCPH\t=\t" + Reg_PCPH + ";\r\n");
                        builder.Append("\tPCPL\t=\t" + Reg_PCPL + ";\r\n");
                    }
                    if(SetPack=="S28/T28")
                    {
                        builder.Append("\tPD\t\t=\t" + "0b0000_0000;\r\n");
                        builder.Append("\tPDC\t\t=\t" + Reg_PDC + ";\r\n");
                        builder.Append("\tPDPH\t=\t" + Reg_PDPH + ";\r\n");
                        builder.Append("\tPDPL\t=\t" + Reg_PDPL + ";\r\n");
                    }
                }
                builder.Append("\r\n");
                // PADIER is written for every chip. PBDIER, PCDIER and PDDIER follow the same chip
                // and package conditions as their port sections above, so a port is never given a
                // DIER line without its other lines.
                builder.Append("\tPADIER\t=\t" + Reg_PADIER + ";\t//CS脚及对应T_Key设置为模拟IO(设为0),用上位机时UART_IO设置为数字IO(设为1)\r\n");
                if (SetChip != "PMS161" && SetChip != "PMS160" && SetChip != "PMS160B")
                {
                    builder.Append("\tPBDIER\t=\t" + Reg_PBDIER + ";\r\n");
                }
                if (SetChip == "PGC464"||SetChip=="PFC460"||SetChip=="MGU100")
                {
                    if (SetPack == "S20/H20/T20" || SetPack == "S24" || SetPack == "S28/T28")
                    {
                        builder.Append("\tPCDIER\t=\t" + Reg_PCDIER + ";\r\n");
                    }
                    if (SetPack == "S28/T28")
                    {
                        builder.Append("\tPDDIER\t=\t" + Reg_PDDIER + ";\r\n");
                    }
                }
                // The TPS line needs both conditions: the chip is PMS164 and SetEMI is true. On
                // any other chip SetEMI has no effect on this file.
                if (SetChip == "PMS164" && ArgumentList.SetEMI==true)
                {
                    builder.Append("\tTPS = 0b00_00_11_10;\t//EMI Enable\r\n");
                }
                builder.Append("\t//----------------------------\r\n");
                builder.Append("\t//User's Other IO Define\r\n");
                builder.Append("\t//----------------------------\r\n");
                builder.Append("}\r\n");


                //--------------------------------------------------------//
                if (ArgumentList.SetSlider == true)
                {
                    // Slider_Function is generated only when SetSlider is true. The main file
                    // calls it under the same flag, so both generators must test the same setting
                    // or the output will call a missing function.
                    builder.Append("Void\tSlider_Function(void)\r\n");
                    builder.Append("{\r\n");
                    // The positive/negative shift block is emitted only when SetSliderType is
                    // false. The gear switch below is emitted for either slider type.
                    if (ArgumentList.SetSliderType == false)
                    {
                        builder.Append("\tif(Slide_Positive_shift)\t//滑条正移\r\n");
                        builder.Append("\t{\r\n");
                        builder.Append("\t\t//User's Code\r\n");
                        builder.Append("\t}\r\n");
                        builder.Append("\telseif(Slide_Negative_shift)//滑条负移\r\n");
                        builder.Append("\t{\r\n");
                        builder.Append("\t\t//User's Code\r\n");
                        builder.Append("\t}\r\n");
                        builder.Append("\telse\r\n");
                        builder.Append("\t{\r\n");
                        builder.Append("\t}\r\n");
                        builder.Append("\r\n");
                    }
                    // The emitted mask on SliderA_Gear_Range is 0x3f for PFC460 and 0x1f for every
                    // other chip. With 0x1f the switched value ranges over 0 to 31.
                    if(SetChip=="PFC460")
                    {
                        builder.Append("\tbyte\tshift\t=\tSliderA_Gear_Range & 0x3f;\r\n");
                    }
                    else
                    {
                        builder.Append("\tbyte\tshift\t=\tSliderA_Gear_Range & 0x1f;\r\n");
                    }
                    builder.Append("\tswitch(shift)\t\t//根据档位信号产生动作\r\n");
                    builder.Append("\t{\r\n");

                    // rank_number becomes the highest enabled rank, because the chain tests rank
                    // 12 first and stops at the first match. Lower enabled ranks do not change it.
                    // If no rank is enabled it stays 0.
                    int rank_number = 0;
                    if (ArgumentList.EnableSliderRank12)
                    {
                        rank_number = 12;
                    }
                    else if(ArgumentList.EnableSliderRank11)
                    {
                        rank_number = 11;
                    }
                    else if(ArgumentList.EnableSliderRank10)
                    {
                        rank_number = 10;
                    }
                    else if (ArgumentList.EnableSliderRank9)
                    {
                        rank_number = 9;
                    }
                    else if (ArgumentList.EnableSliderRank8)
                    {
                        rank_number = 8;
                    }
                    else if (ArgumentList.EnableSliderRank7)
                    {
                        rank_number = 7;
                    }
                    else if (ArgumentList.EnableSliderRank6)
                    {
                        rank_number = 6;
                    }
                    else if (ArgumentList.EnableSliderRank5)
                    {
                        rank_number = 5;
                    }
                    else if (ArgumentList.EnableSliderRank4)
                    {
                        rank_number = 4;
                    }
                    else if (ArgumentList.EnableSliderRank3)
                    {
                        rank_number = 3;
                    }
                    else if (ArgumentList.EnableSliderRank2)
                    {
                        rank_number = 2;
                    }
                    else if (ArgumentList.EnableSliderRank1)
                    {
                        rank_number = 1;
                    }

                    // The switch gets numbered cases 1 to 2*rank_number-1. With rank 5 as the
                    // highest enabled rank, cases 1 to 9 are written; with rank 12, cases 1 to 23.
                    // With rank_number 0 the bound is -1, so no numbered case is written and only
                    // default/case 0 remains.
                    for (int i = 1; i <= (rank_number * 2 - 1); i++)
                    {
                        builder.Append("\tcase " + i.ToString() + ":\r\n");
                        builder.Append("\t\t//User's Code\r\n");
                        builder.Append("\t\tbreak;\r\n");
                    }
                    // default and case 0 share one body, so any gear value without its own case is
                    // handled like a released slider.
                    builder.Append("\tdefault:\r\n");
                    builder.Append("\tcase 0:\t//滑条释放\r\n");
                    builder.Append("\t\t//User's Code\r\n");
                    builder.Append("\t\tbreak;\r\n");
                    builder.Append("\t}\r\n");
                    builder.Append("}\r\n");
                }
                builder.Append("//***************************************************/\r\n");
                builder.Append("\r\n");



                //--------------------------------------------------------//
                if (TouchPinItemList.Count > 0)
                {
                    // One T_KeyNN_Func is emitted per entry of TouchPinItemList, in list order.
                    // The generated body acts once per touch. When the signal is 1 and the
                    // Pre_..._Release flag is 1, it clears the flag and runs the user block. It
                    // sets the flag again only when the signal returns to 0.
                    for (int i = 0; i < TouchPinItemList.Count; i++)
                    {
                        // num is the two characters at index 2 and 3 of PinName, with spaces
                        // trimmed; for a PinName "xy7 z", num is "7". PinName needs at least four
                        // characters or Substring throws. Two pins sharing those characters
                        // produce duplicate function names in the output.
                        string num = TouchPinItemList[i].PinName.Substring(2, 2).Trim();
                        builder.Append("void\tT_Key" + num+ "_Func(void)\r\n");
                        builder.Append("{\r\n");
                        builder.Append("\tif(T_Key" + num + "_Signal==1 && Pre_T_Key" + num + "_Release==1)\r\n");
                        builder.Append("\t{\r\n");
                        builder.Append("\t\tPre_T_Key" + num + "_Release\t=\t0;\r\n");
                        builder.Append("\t//-----------------------------------------//\r\n");
                        builder.Append("\r\n");
                        builder.Append("\t\t//User can add code\r\n");
                        builder.Append("\r\n");
                        builder.Append("\t//-----------------------------------------//\r\n");
                        builder.Append("\t}\r\n");
                        builder.Append("\telseif(T_Key" + num + "_Signal==0)\r\n");
                        builder.Append("\t{\r\n");
                        builder.Append("\t\tPre_T_Key" + num + "_Release\t=\t1;\r\n");
                        builder.Append("\t}\r\n");
                        builder.Append("}\r\n");
                        builder.Append("\r\n");
                    }
                }
                // T_Key_Function is written even when there are no touch pins, with an empty body
                // in that case, because the main loop always calls it.
                builder.Append("void\tT_Key_Function(void)\t//触摸按键成立后命令\r\n");
                builder.Append("{\r\n");
                if (TouchPinItemList.Count > 0)
                {
                    for(int i=0;i<TouchPinItemList.Count;i++)
                    {
                        // num is derived exactly as for the handler names above, so each call
                        // matches an emitted T_KeyNN_Func. Changing one derivation without the
                        // other leaves calls to functions that do not exist.
                        string num = TouchPinItemList[i].PinName.Substring(2, 2).Trim();
                        builder.Append("\tT_Key"+num + "_Func();\r\n");
                    }
                }
                builder.Append("}\r\n");
                builder.Append("\r\n");

                //--------------------------------------------------------//
                builder.Append("void\tUser_other_Func(void)\r\n");
                builder.Append("{\r\n");
                builder.Append("\t//User's Code\r\n");
                builder.Append("}\r\n");
                builder.Append("\r\n");

                //--------------------------------------------------------//
                builder.Append("//进入省电模式条件设置\r\n");
                // Sleep_Condition defaults to (1), meaning no extra condition. The mode 2 block of
                // the main loop ANDs it into its sleep test.
                builder.Append("#define\tSleep_Condition\t(1)\t\t\t//如(PA.0==0 && 变量T = 100) 1代表无条件\r\n");
                builder.Append("//进入省电模式前动作\r\n");
                builder.Append("void\tPre_sleep_set(void)\r\n");
                builder.Append("{\r\n");
                builder.Append("\tnop;\r\n");
                builder.Append("\t//进入省电模式前动作，如关灯等\r\n");
                builder.Append("\t//唤醒条件在PT_Lib.h中设置\r\n");
                builder.Append("}\r\n");
                builder.Append("\r\n");

                //--------------------------------------------------------//
                builder.Append("//唤醒后动作\r\n");
                builder.Append("void\tAfter_wakeup_set(void)\r\n");
                builder.Append("{\r\n");
                builder.Append("\tif(Wakeup_Signal==1)\r\n");
                builder.Append("\t{\r\n");
                builder.Append("\t\tWakeup_Signal = 0;\t//及时清零，否则影响下次进入省电模式\r\n");
                builder.Append("\t\t\t\t\t\t\t//触摸唤醒，如有必要可由Pre_T_Key_Signal读出是哪个通道唤醒\r\n");
                builder.Append("\t}\r\n");
                builder.Append("\telse\r\n");
                builder.Append("\t{\r\n");
                builder.Append("\t\t//IO唤醒\r\n");
                builder.Append("\t}\r\n");
                builder.Append("}\r\n");
                //--------------------------------------------------------//
                builder.Append("//-------------------------------------\r\n");
                // The interrupt stub brackets its body with pushaf and popaf. User code added to
                // it belongs between the two.
                builder.Append("void\tInterrupt (void)\r\n");
                builder.Append("{\r\n");
                builder.Append("\tpushaf;\r\n");
                builder.Append("\r\n");
                builder.Append("\r\n");
                // When Const_EN_Uart is 1, Auto_Scan_Twatch is called from the interrupt. The main
                // file calls Uart_Auto under the same constant, and the two work as a pair.
                builder.Append("#if\tConst_EN_Uart==1\r\n");
                builder.Append("\tAuto_Scan_Twatch();\t//直接在此调用即可自动扫描Twatch,配合Uart_Auto()使用\r\n");
                builder.Append("\t\t\t\t\t\t//注意,使用此功能时请勿关闭全局中断,否则无法检测上位机\r\n");
                builder.Append("\t\t\t\t\t\t//检测到上位机后或低电平唤醒UART后此函数失效,Uart会自动发送数据到上位机,主程序中调用Uart_Auto()即可\r\n");
                builder.Append("\r\n");
                builder.Append("#endif\r\n");
                builder.Append("\tif (Intrq.T16 && Inten.T16)\r\n");
                builder.Append("\t{\t//\tT16 Trig\r\n");
                builder.Append("\t\t//\tUser can add code\r\n");
                builder.Append("\t\tIntrq.T16\t=\t0;\r\n");
                builder.Append("\t\t//...\r\n");
                builder.Append("\t}\r\n");
                builder.Append("\r\n");
                builder.Append("\tpopaf;\r\n");
                builder.Append("}\r\n");

                // Encoding.GetEncoding("GB2312") throws if that code page is not available to the
                // runtime. Characters GB2312 cannot represent are replaced by the encoding's
                // default fallback instead of raising an error.
                byte[] bufferData = System.Text.Encoding.GetEncoding("GB2312").GetBytes(builder.ToString());
                //开始写入
                fs.Write(bufferData, 0, bufferData.Length);
            }
        }

        /// <summary>
        /// 触控lib文件
        /// </summary>
        /// <param name="outputfile"></param>
        void Create_touch_demo_file(string outputfile)//触控库文件
        {
            StringBuilder builder = new StringBuilder();
            // Writes the main program: a header, includes, the Const_Work_Mode choice, and FPPA0
            // with chip setup, initialisation and the scan loop. When multi-processing is on,
            // extra FPPA stubs follow. As with the user file, the target is truncated as soon as
            // the stream opens.
            using (FileStream fs = new FileStream(outputfile, FileMode.Create))
            {
                builder.Append("/*****************************************************\r\n");
                builder.Append("\tProject :\t" + ProjectName + "\r\n");
                builder.Append("\tCHIP\t:\t" + SetChip + "-" + SetPack + "\r\n");

                // AlvaRixVersion is written into the header next to project, chip and package, so
                // the generated file records which generator version produced it.
                builder.Append("    Version :   "+ AlvaRixVersion + "\r\n");//标注软件版本号
                builder.Append("\r\n");
                builder.Append("\tData\t:\t" + DateTime.Now.ToString() + "\r\n");
                builder.Append("说明:\r\n");
                builder.Append("\t主程序模式选择常量:Const_Work_Mode\r\n");
                builder.Append("\t1\t:\tmode 1\t正常模式 : 触摸灵敏，无休眠，可加定时器\r\n");
                builder.Append("\t2\t:\tmode 2\t省电模式 : 带睡眠，可唤醒，睡眠前可加定时,比Mode 1更省电\r\n");
                builder.Append("******************************************************/\r\n");

                // The main file includes PT_Lib.SRT and then User_Function.C. The include only
                // resolves if the user-function file is saved under exactly that name.
                builder.Append("MainFile_TOP:\r\n");
                builder.Append("#include\t\"PT_Lib.SRT\"\r\n");
                builder.Append("#include\t\"User_Function.C\"\r\n");
                builder.Append("//---------------------------------------\r\n");
                builder.Append("//-------主程序模式选择------------------\r\n");
                // GeneralModel true writes work mode 1. False writes mode 2, which enables the
                // sleep block guarded by #if Const_Work_Mode==2 in the emitted loop.
                if (ArgumentList.GeneralModel == true)
                {
                    builder.Append("Const_Work_Mode\t=>\t1\t//取值范围1-2\r\n");
                    builder.Append("\t\t\t\t\t\t//1\t:\tmode 1\t正常模式 : 触摸灵敏，无休眠，可使用定时器\r\n");
                    builder.Append("\t\t\t\t\t\t//2\t:\tmode 2\t省电模式 : 带睡眠，可唤醒，可使用定时器\r\n");
                    builder.Append("//---------------------------------------\r\n");
                }
                else if(ArgumentList.GeneralModel==false)
                {
                    builder.Append("Const_Work_Mode\t=>\t2\t//取值范围1-2\r\n");
                    builder.Append("\t\t\t\t\t\t//1\t:\tmode 1\t正常模式 : 触摸灵敏，无休眠，可使用定时器\r\n");
                    builder.Append("\t\t\t\t\t\t//2\t:\tmode 2\t省电模式 : 带睡眠，可唤醒，可使用定时器\r\n");
                    builder.Append("//---------------------------------------\r\n");
                }


                builder.Append("void\tFPPA0 (void)\r\n");
                builder.Append("{\r\n");

                // Three groups get the 4V .ADJUST_IC line with Run=Add_Run:200uS: PMS164 (2N06,
                // U06, 2N08, EY10B), PFC161 (U06, 2N08) and PMS161 (U06A, U06B, 2N06). PMS160 and
                // PMS160B get a 5V line. Every other chip and package pair, YFC1614 included, gets
                // the plain 4V line.
                if (SetChip == "PMS164" && (SetPack == "2N06" || SetPack == "U06" || SetPack == "2N08" || SetPack == "EY10B"))
                {
                    builder.Append("\t.ADJUST_IC\tSYSCLK=IHRC/System_DIV, IHRC=16MHz, VDD=4V,Init_RAM,Run=Add_Run:200uS;\r\n");
                }
                else if (SetChip == "PFC161" && (SetPack == "U06" || SetPack == "2N08"))
                {
                    builder.Append("\t.ADJUST_IC\tSYSCLK=IHRC/System_DIV, IHRC=16MHz, VDD=4V,Init_RAM,Run=Add_Run:200uS;\r\n");
                }
                else if (SetChip == "PMS161" && (SetPack == "U06A" || SetPack == "U06B" || SetPack == "2N06"))
                {
                    builder.Append("\t.ADJUST_IC\tSYSCLK=IHRC/System_DIV, IHRC=16MHz, VDD=4V,Init_RAM,Run=Add_Run:200uS;\r\n");
                }
                else if (SetChip == "PMS160")
                {
                    builder.Append("\t.ADJUST_IC\tSYSCLK=IHRC/System_DIV, IHRC=16MHz, VDD=5V,Init_RAM;\r\n");
                }
                else if (SetChip == "PMS160B")
                {
                    builder.Append("\t.ADJUST_IC\tSYSCLK=IHRC/System_DIV, IHRC=16MHz, VDD=5V,Init_RAM;\r\n");
                }
                else
                {
                    builder.Append("\t.ADJUST_IC\tSYSCLK=IHRC/System_DIV, IHRC=16MHz, VDD=4V,Init_RAM;\r\n");
                }
                builder.Append("\r\n");
                // The pmode/fppen lines here and the extra FPPA functions at the end are gated by
                // the same two flags, HaveMultiPro and SetMultiPro, so they are always written or
                // left out together.
                if (ArgumentList.HaveMultiPro == true && ArgumentList.SetMultiPro == true)
                {
                    builder.Append("\tpmode\tProgram_Mode;\t\t\t//\tif has more FPPAs than 2\r\n");
                    builder.Append("\tfppen\t=\t0xFF;\r\n");
                    builder.Append("\r\n");
                }
                // Fast_Wake_Up is written for the nine chips listed. PMS164 is not among them and
                // never gets the line.
                if (SetChip == "PMS161" || SetChip == "PFC161" || SetChip == "YFC1614" || SetChip == "PGC464" || SetChip == "PFC460" || SetChip == "MGU100" || SetChip == "PMS163" || SetChip == "PMS160" || SetChip == "PMS160B")
                {
                    builder.Append("\t$ MISC\tFast_Wake_Up;\r\n");
                }
                builder.Append("\tIO_Init();\t\t//IO Initial\r\n");
                builder.Append("\tVariable_Init();\r\n");
                builder.Append("\t//\tInsert Initial Code\r\n");
                builder.Append("#if\tConst_EN_Uart==1\r\n");
                builder.Append("\tUart_Auto();\t//调用此函数,UART自动检测上位机和收发数据,不用上位机请忽略\r\n");
                builder.Append("\t\t\t\t\t//结合Auto_Scan_Twatch()使用\r\n");
                builder.Append("#endif\r\n");
                builder.Append("//\tEn_Interrupt;\t//开启全局中断\r\n");
                builder.Append("//\tDis_Interrupt;\t//关闭中断\r\n");
                // In the emitted FPPA0, IO_Init runs first, then Variable_Init, then the optional
                // Uart_Auto, then TK_Init_Auto, before the endless loop starts.
                builder.Append("\tTK_Init_Auto();\t//初始化Tk并自动根据预设常量Const_EN_CH_T_Keyx配置寄存器\r\n");
                builder.Append("\t\t\t\t\t//如若中途改变通道请使用T_Key_Scan_Reg寄存器,对应Const_EN_CH_T_Keyx应置1\r\n");
                builder.Append("\r\n");
                builder.Append("\twhile (1)\r\n");
                builder.Append("\t{\r\n");
                builder.Append("//\t\t.wdreset;\r\n");
                builder.Append("\t\tT_Key_Scan();\t\t\t//扫描T_Key\r\n");
                // Each loop pass scans, but processing runs only once T_Key_Scan_End is set. It
                // then calls T_Key_Process and T_Key_Function, followed by the optional slider
                // check, User_other_Func, Uart and the mode 2 sleep block.
                builder.Append("\t\tif(T_Key_Scan_End)\t\t//触摸按键轮询结束\r\n");
                builder.Append("\t\t{\r\n");
                builder.Append("\t\t\tT_Key_Process();\t\t//处理Tkey数据并判断触摸状态(如果滑条开启,一同判断滑条状态)\r\n");
                builder.Append("\t\t\tT_Key_Function();\t\t//触摸按键成立后命令\r\n");
                builder.Append("\r\n");
                if(ArgumentList.SetSlider==true)
                {
                    // The emitted slider code compares SliderA_Gear_Range with the stored copy
                    // SliderA_Gear_Range_BK. It calls Slider_Function only when the two differ,
                    // then stores the new value.
                    builder.Append("\t\t\tbyte\tSliderA_Gear_Range_BK;\t//备份上次滑条状态\r\n");
                    builder.Append("\t\t\tif(SliderA_Gear_Range!=SliderA_Gear_Range_BK)\r\n");
                    builder.Append("\t\t\t{\r\n");
                    builder.Append("\t\t\t\tSlider_Function();\r\n");
                    builder.Append("\t\t\t}\r\n");
                    builder.Append("\t\t\tSliderA_Gear_Range_BK\t=\tSliderA_Gear_Range;\r\n");
                }
                builder.Append("\t\t\t//----------------------\r\n");
                builder.Append("\t\t\tUser_other_Func();\t//The user's function is called here.\r\n");
                builder.Append("\t\t\t//----------------------\r\n");
                builder.Append("\t\t\t.If\tConst_EN_Uart\r\n");
                builder.Append("\t\t\tUart_Auto();\t//接上位机自动Uart收发,不用上位机请将Const_EN_Uart置0\r\n");
                builder.Append("\t\t\t.Endif\r\n");
                builder.Append("\t\t\t#if\tConst_Work_Mode==2\r\n");
                // In mode 2 the emitted code sleeps only when T_Key_Signal and Pre_T_Key_Signal
                // are both 0 and Sleep_Condition holds. Pre_sleep_set and After_wakeup_set, both
                // generated in the user file, run before and after Sleep_Mode.
                builder.Append("\t\t\tif(T_Key_Signal==0 && Pre_T_Key_Signal==0 && Sleep_Condition)\t//无按键且无需连Uart发送数据时自动进入省电模式\r\n");
                builder.Append("\t\t\t{\t\t\t\t\t\t//可加入其他限制条件，如关灯 if(T_Key_Signal==0 && LED==0)等\r\n");
                builder.Append("\t\t\t\tPre_sleep_set();//先关闭PWM等其他耗电项\r\n");
                builder.Append("\t\t\t\tSleep_Mode();\t//此处阻塞式睡眠，有唤醒才跳出睡眠\r\n");
                builder.Append("\t\t\t\tAfter_wakeup_set();//先关闭PWM等其他耗电项\r\n");
                builder.Append("\t\t\t}\r\n");
                builder.Append("\t\t\t#Endif\r\n");
                builder.Append("\t\t}\r\n");
                builder.Append("\t\t//------------------------------------------------------------------------------------//\r\n");
                builder.Append("//\t\t...\r\n");
                builder.Append("//\t\twdreset;\r\n");
                builder.Append("\r\n");
                builder.Append("\t}\r\n");
                builder.Append("}\r\n");
                //======================================  
                //如果不只具有2个FPPA
                if (ArgumentList.HaveMultiPro == true && ArgumentList.SetMultiPro == true)
                {
                    builder.Append("\r\n");
                    // pronum is the number of extra FPPA functions, taken from the position of
                    // SetPMode in PModeList. Index 0 gives 1, index 1 or 2 gives 2, and any other
                    // index gives 3, including -1 when SetPMode is not in the list.
                    int pronum = 0;
                    if (ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 0)
                    {
                        pronum = 1;
                    }
                    else if (ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 1 || ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 2)
                    {
                        pronum = 2;
                    }
                    else
                    {
                        pronum = 3;
                    }
                    if (pronum >= 1)
                    {
                        // The loop writes FPPA1 through FPPA<pronum>, each with an empty while(1)
                        // loop; pronum 2, for example, gives FPPA1 and FPPA2.
                        for (int i = 1; i <= pronum; i++)
                        {
                            builder.Append("void\tFPPA" + i + " (void)\r\n");
                            builder.Append("{\r\n");
                            builder.Append("\twhile(1)\r\n");
                            builder.Append("\t{\r\n");
                            builder.Append("\t\t//User can add code\r\n");
                            builder.Append("\t}\r\n");
                            builder.Append("}\r\n");
                            builder.Append("\r\n");
                            builder.Append("\r\n");
                        }
                    }
                }

                // Uses the same GB2312 encoding and single write as the user file, with the same
                // fallback for characters the encoding cannot hold.
                byte[] bufferData = System.Text.Encoding.GetEncoding("GB2312").GetBytes(builder.ToString());
                //开始写入
                fs.Write(bufferData, 0, bufferData.Length);
            }
        }

        /// <summary>
        /// prj工程文件
        /// </summary>
        /// <param name="outputFile"></param>
        void Create_prj_file(string outputFile)//.prj工程文件
        {
            StringBuilder builder = new StringBuilder();
            // Writes the .prj listing as INI-style sections. LINKS names the main .C file and the
            // break sections carry fixed values. HEAD lists extern.h, a chip-specific PT_Lib
            // header and User_Function.C. DEPEND lists the chip's .INC file and the .PRE file, and
            // PRE lists the .PRJ and .PRE names.
            using (FileStream fs = new FileStream(outputFile, FileMode.Create))
            {
                builder.Append("[INI]\r\n");
                builder.Append("PROJECT=PRE_FILE\r\n");
                builder.Append("[LINKS]\r\n");
                // The LINKS entry and the PRE and DEPEND entries are built from ProjectName with a
                // ~ prefix. They match the generated files only if those are saved as ProjectName
                // plus the extension.
                builder.Append("~"+ProjectName+".C\r\n");
                builder.Append("[Ram_Break]\r\n");
                builder.Append("Break1=No 0000\r\n");
                builder.Append("Break2=No 0000\r\n");
                builder.Append("Break3=No 0000\r\n");
                builder.Append("Break4=No 0000\r\n");
                builder.Append("[Stack_Break]\r\n");
                builder.Append("Break1=Au 0000 00FF\r\n");
                builder.Append("Break2=Au 0000 00FF\r\n");
                builder.Append("Break3=Au 0000 00FF\r\n");
                builder.Append("Break4=Au 0000 00FF\r\n");
                builder.Append("Break5=Au 0000 00FF\r\n");
                builder.Append("Break6=Au 0000 00FF\r\n");
                builder.Append("Break7=Au 0000 00FF\r\n");
                builder.Append("Break8=Au 0000 00FF\r\n");
                builder.Append("[Ctrl_Break]\r\n");
                builder.Append("Mark=51 1\r\n");
                builder.Append("ICE=0 6 2 1388\r\n");
                builder.Append("[HEAD]\r\n");
                builder.Append("~Head\\extern.h\r\n");
                // The PT_Lib header depends only on SetChip. PGC464 and PFC460 share one header,
                // and PFC161 and YFC1614 share another. A chip outside the chain gets no PT_Lib
                // line, only extern.h and User_Function.C.
                if(SetChip=="PGC464")
                {
                    builder.Append("~Head\\PT_Lib_2606.h\r\n");
                }
                else if(SetChip=="PFC460")
                {
                    builder.Append("~Head\\PT_Lib_2606.h\r\n");
                }
                else if(SetChip=="MGU100")
                {
                    builder.Append("~Head\\PT_Lib_2606-2.h\r\n");
                }
                else if(SetChip=="PFC161"||SetChip=="YFC1614")
                {
                    builder.Append("~Head\\PT_Lib_2407.h\r\n");
                }
                else if (SetChip == "PMS164")
                {
                    builder.Append("~Head\\PT_Lib_2031.h\r\n");
                }
                else if(SetChip=="PMS161")
                {
                    builder.Append("~Head\\PT_Lib_2048.h\r\n");
                }
                else if(SetChip=="PMS163")
                {
                    builder.Append("~Head\\PT_Lib_2049.h\r\n");
                }
                else if(SetChip=="PMS160")
                {
                    builder.Append("~Head\\PT_Lib_2050.h\r\n");
                }
                else if(SetChip=="PMS160B")
                {
                    builder.Append("~Head\\PT_Lib_2058.h\r\n");
                }
                builder.Append("~User_Function.C\r\n");
                builder.Append("[DEPEND]\r\n");
                // The .INC name is SetChip followed by .INC, except for PGC464, which maps to
                // PGC464_.INC.
                if(SetChip=="PGC464")
                {
                    builder.Append("~$:INC_PDK\\" + "PGC464_.INC" + "\r\n");
                }
                else
                {
                    builder.Append("~$:INC_PDK\\" + SetChip + ".INC" + "\r\n");
                }
                builder.Append("~"+ProjectName+".PRE\r\n");
                builder.Append("~$:Help\\Key\\TKE.C\r\n");
                builder.Append("[PRE]\r\n");
                builder.Append("~"+ProjectName+".PRJ\r\n");
                builder.Append("~"+ProjectName+".PRE\r\n");

                byte[] bufferData = System.Text.Encoding.GetEncoding("GB2312").GetBytes(builder.ToString());
                //开始写入
                fs.Write(bufferData, 0, bufferData.Length);
            }
        }
        
        void RegisterCheck()
        {
            // Recomputes the sixteen Reg_* strings from the current settings. It first resets them
            // to fixed defaults: the four Reg_P?C strings to 0b1111_1111 and the pull and DIER
            // strings to 0b0000_0000. This drops pins left over from an earlier call. Each pin in
            // use is then passed to the helper for its register group.
            Reg_PAC = "0b1111_1111";
            Reg_PBC = "0b1111_1111";
            Reg_PCC = "0b1111_1111";
            Reg_PDC = "0b1111_1111";

            Reg_PAPH = "0b0000_0000";
            Reg_PBPH = "0b0000_0000";
            Reg_PCPH = "0b0000_0000";
            Reg_PDPH = "0b0000_0000";

            Reg_PAPL = "0b0000_0000";
            Reg_PBPL = "0b0000_0000";
            Reg_PCPL = "0b0000_0000";
            Reg_PDPL = "0b0000_0000";

            Reg_PADIER = "0b0000_0000";
            Reg_PBDIER = "0b0000_0000";
            Reg_PCDIER = "0b0000_0000";
            Reg_PDDIER = "0b0000_0000";

            /********************************************/
            //触摸通道
            if (TouchPinItemList.Count > 0)
            {
                for (int i = 0; i < TouchPinItemList.Count; i++)
                {
                    // Touch pins pass the last three characters of PinName to the direction
                    // helper, the same form the code passes as literals, such as PA6. A PinName
                    // shorter than three characters makes Substring throw.
                    PAC_PBC_PCC_PDC_RegSet(TouchPinItemList[i].PinName.Substring(TouchPinItemList[i].PinName.Length - 3, 3));
                }
            }
            //CS脚
            if (SetChip == "PMS164"&&(SetPack=="2N06"||SetPack=="U06"||SetPack=="2N08"||SetPack=="EY10B"))
            {
                PAC_PBC_PCC_PDC_RegSet("PA6");
            }
            if (SetChip == "PMS164")
            {
                PAC_PBC_PCC_PDC_RegSet("PA7");
            }
            else if (SetChip == "PFC161"||SetChip=="YFC1614")
            {
                if(SetPack=="U06"||SetPack=="2N08")
                {
                    PAC_PBC_PCC_PDC_RegSet("PA6");
                }
                PAC_PBC_PCC_PDC_RegSet("PA7");
            }
            else if (SetChip == "PMS161")
            {
                if(SetPack=="U06A"||SetPack=="U06B"||SetPack=="2N06")
                {
                    PAC_PBC_PCC_PDC_RegSet("PA6");
                }
                PAC_PBC_PCC_PDC_RegSet("PA7");
            }

            /**********************************************************/
            //额外增加多CS脚
            if (!string.IsNullOrEmpty(ArgumentList.SetCsPin))
            {
                // SetCsPin holds extra CS pins separated by '/'; "PA3/PB1", for example, makes two
                // calls. Each piece is passed whole, not cut to its last three characters. An
                // empty piece from a doubled or trailing '/' is passed on as an empty string.
                string[] csPins = ArgumentList.SetCsPin.Split('/');
                for (int i = 0; i < csPins.Length; i++)
                {
                    PAC_PBC_PCC_PDC_RegSet(csPins[i]);
                }
            }

            /***********************************************************/
            //TWatch
            if (ArgumentList.SetTWatch == true)
            {
                // The TWatch pin is passed whole, with no trimming, to the direction, pull-high
                // and DIER helpers in the three sections of this method.
                PAC_PBC_PCC_PDC_RegSet(ArgumentList.SetWakeTWatchPin);
            }

            /**********************************************************/
            //滑条引脚
            if (ArgumentList.SetSlider == true)
            {
                // Every enabled rank, 1 to 12 as the slider generator counts them, is read here.
                // Each rank string must be at least 3 characters long.
                if (ArgumentList.EnableSliderRank1 == true)
                {
                    PAC_PBC_PCC_PDC_RegSet(ArgumentList.SetSliderRank1.Substring(ArgumentList.SetSliderRank1.Length - 3, 3));
                }
                if (ArgumentList.EnableSliderRank2 == true)
                {
                    PAC_PBC_PCC_PDC_RegSet(ArgumentList.SetSliderRank2.Substring(ArgumentList.SetSliderRank2.Length - 3, 3));
                }
                if (ArgumentList.EnableSliderRank3 == true)
                {
                    PAC_PBC_PCC_PDC_RegSet(ArgumentList.SetSliderRank3.Substring(ArgumentList.SetSliderRank3.Length - 3, 3));
                }
                if (ArgumentList.EnableSliderRank4 == true)
                {
                    PAC_PBC_PCC_PDC_RegSet(ArgumentList.SetSliderRank4.Substring(ArgumentList.SetSliderRank4.Length - 3, 3));
                }
                if (ArgumentList.EnableSliderRank5 == true)
                {
                    PAC_PBC_PCC_PDC_RegSet(ArgumentList.SetSliderRank5.Substring(ArgumentList.SetSliderRank5.Length - 3, 3));
                }
                if (ArgumentList.EnableSliderRank6 == true)
                {
                    PAC_PBC_PCC_PDC_RegSet(ArgumentList.SetSliderRank6.Substring(ArgumentList.SetSliderRank6.Length - 3, 3));
                }
                if (ArgumentList.EnableSliderRank7 == true)
                {
                    PAC_PBC_PCC_PDC_RegSet(ArgumentList.SetSliderRank7.Substring(ArgumentList.SetSliderRank7.Length - 3, 3));
                }
                if (ArgumentList.EnableSliderRank8 == true)
                {
                    PAC_PBC_PCC_PDC_RegSet(ArgumentList.SetSliderRank8.Substring(ArgumentList.SetSliderRank8.Length - 3, 3));
                }
                if (ArgumentList.EnableSliderRank9 == true)
                {
                    PAC_PBC_PCC_PDC_RegSet(ArgumentList.SetSliderRank9.Substring(ArgumentList.SetSliderRank9.Length - 3, 3));
                }
                if (ArgumentList.EnableSliderRank10 == true)
                {
                    PAC_PBC_PCC_PDC_RegSet(ArgumentList.SetSliderRank10.Substring(ArgumentList.SetSliderRank10.Length - 3, 3));
                }
                if (ArgumentList.EnableSliderRank11 == true)
                {
                    PAC_PBC_PCC_PDC_RegSet(ArgumentList.SetSliderRank11.Substring(ArgumentList.SetSliderRank11.Length - 3, 3));
                }
                if (ArgumentList.EnableSliderRank12 == true)
                {
                    PAC_PBC_PCC_PDC_RegSet(ArgumentList.SetSliderRank12.Substring(ArgumentList.SetSliderRank12.Length - 3, 3));
                }
            }

            /******************************************************/
            //噪声探头
            if (!string.IsNullOrEmpty(ArgumentList.SetNoiseRef1))
            {
                // A non-empty noise reference shorter than three characters passes the
                // IsNullOrEmpty test and then throws in Substring.
                PAC_PBC_PCC_PDC_RegSet(ArgumentList.SetNoiseRef1.Substring(ArgumentList.SetNoiseRef1.Length - 3, 3));
            }
            if (!string.IsNullOrEmpty(ArgumentList.SetNoiseRef2))
            {
                PAC_PBC_PCC_PDC_RegSet(ArgumentList.SetNoiseRef2.Substring(ArgumentList.SetNoiseRef2.Length - 3, 3));
            }

            /******************************************************/
            //IO唤醒
            for (int i = 0; i < ArgumentList.IoWakeLists.Count; i++)
            {
                // Only checked wake entries count, and each WakePin is passed whole. The same
                // checked entries feed the pull and DIER sections below, so the list is walked
                // three times in total.
                if (ArgumentList.IoWakeLists[i].IsChecked == true)
                {
                    PAC_PBC_PCC_PDC_RegSet(ArgumentList.IoWakeLists[i].WakePin);
                }
            }

            /**********************************/
            //PUH/PUL
            //TWATCH
            if (ArgumentList.SetTWatch == true)
            {
                // The TWatch pin always goes to the pull-high helper, whatever the wake-list
                // settings are.
                PAPH_PBPH_PCPH_PDPH_RegSet(ArgumentList.SetWakeTWatchPin);
            }
            foreach (var cur in ArgumentList.IoWakeLists)
            {
                if (cur.IsChecked == true)
                {
                    // A WakeType of exactly "VIL" (the comparison is case-sensitive) selects the
                    // pull-high helper. Any other value, including null or empty, selects
                    // pull-low.
                    if (cur.WakeType == "VIL")
                    {
                        PAPH_PBPH_PCPH_PDPH_RegSet(cur.WakePin);
                    }
                    else
                    {
                        PAPL_PBPL_PCPL_PDPL_RegSet(cur.WakePin);
                    }
                }
            }

            /*****************************/
            //DIER
            if (ArgumentList.SetTWatch == true)
            {
                // The TWatch pin and every checked wake pin go to the DIER helper, whatever their
                // WakeType.
                PADIER_PBDIER_PCDIER_PDDIER_RegSet(ArgumentList.SetWakeTWatchPin);
            }
            foreach (var cur in ArgumentList.IoWakeLists)
            {
                if (cur.IsChecked == true)
                {
                    PADIER_PBDIER_PCDIER_PDDIER_RegSet(cur.WakePin);
                }
            }

            /*****************************/
            //PD0/PD1 DIER
            if (SetChip == "PGC464"||SetChip=="PFC460"||SetChip=="MGU100")
            {
                // Reg_PDC has the form 0bxxxx_xxxx, so index 10 is its last digit and index 9 the
                // one before. With the default 0b1111_1111 both are 1, so PD0 and PD1 are added to
                // DIER. This step runs last so it reads Reg_PDC after every direction call above.
                // A string shorter than eleven characters would make Substring throw.
                string D0=Reg_PDC.Substring(10,1);
                string D1=Reg_PDC.Substring(9,1);
                if(D0=="1")
                {
                    PADIER_PBDIER_PCDIER_PDDIER_RegSet("PD0");
                }
                if(D1=="1")
                {
                    PADIER_PBDIER_PCDIER_PDDIER_RegSet("PD1");
                }
            }
        }
    }
}
