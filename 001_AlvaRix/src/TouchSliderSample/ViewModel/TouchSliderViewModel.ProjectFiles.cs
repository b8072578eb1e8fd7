/*
 * Generates the text of a touch-key microcontroller project from the view model's chip, package,
 * pin lists and ArgsList settings. It writes four files: a main C source whose entry is FPPA0,
 * User_Function.C, a .PRE code-option file and a .PRJ project file. RegisterCheck turns the
 * selected touch, slider, ring, UART and wake pins into port register strings, and
 * Create_user_function_c_file prints those into IO_Init. RegisterCheck therefore has to run before
 * that method for IO_Init to match the current pins. Each Create_ method opens its target with
 * FileMode.Create, builds the whole text in a StringBuilder with CRLF line ends, and writes it
 * once as GB2312 bytes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using AlvaRix.Common;
using AlvaRix.TouchSliderSample.Model;
using System.Windows.Forms;
using System.Windows.Input;
using System.Text;


namespace AlvaRix.TouchSliderSample.ViewModel
{
    public partial class TouchSliderViewModel : NotifyBase
    {
        /// <summary>
        /// Builds the main source. It holds the FPPA0 start-up and main loop, optional extra FPPA
        /// bodies in multi-process mode, and the Interrupt handler. Its text includes
        /// User_Function.C before FPPA0, so the IO_Init, T_Key_Function and sleep helpers generated
        /// there are defined ahead of their use here.
        /// </summary>
        private void Create_touch_slider_c_file(string outputFile)
        {
            var sb = new StringBuilder();

            // FileMode.Create creates the file or truncates an existing one as soon as the stream
            // opens, before any text is built.
            using (var fs = new FileStream(outputFile, FileMode.Create))
            {
                sb.Append("/*--------------------------------------" + "\r\n");
                sb.Append("项目名\t:" + ProjectName + "\r\n");
                sb.Append("Chip\t:" + SetChip + "\r\n");
                sb.Append("日期\t:" + DateTime.Now.ToString() + "\r\n");
                sb.Append("--------------------------------------*/" + "\r\n");

                sb.Append("#include\tHeader/Extern.H" + "\r\n");
                sb.Append("#include\tUser_Function.C" + "\r\n");
                sb.Append("#include\tLibrary/Uart.SRT" + "\r\n");
                sb.Append("void\tFPPA0 (void)" + "\r\n");
                sb.Append("{" + "\r\n");
                // ArgsList.SystemClock is inserted verbatim after SYSCLK=, while IHRC and VDD are
                // fixed.
                sb.Append("\t.ADJUST_IC\tSYSCLK=" + ArgsList.SystemClock + ", IHRC=16MHz, VDD=5V,init_RAM;" + "\r\n");
                sb.Append("\t//\tInsert Initial Code" + "\r\n");

                // Fast_Wake_Up, Timer16_Init and the sleep block below are emitted only when
                // GeneralModel is false, so general mode produces a loop with no sleep handling.
                if (ArgsList.GeneralModel == false)
                {
                    sb.Append("\t$ MISC\tFast_Wake_Up;" + "\r\n");
                }

                sb.Append("\t//EOSCR_\tEnable,4MHZ\t\t//晶振使能" + "\r\n");
                sb.Append("\tIO_Init();" + "\r\n");
                if (ArgsList.SetUartEnable == true)
                {
                    sb.Append("\tUart_Auto();" + "\r\n");
                }

                sb.Append("\tTK_Init_Auto();" + "\r\n");

                if (ArgsList.GeneralModel == false)
                {
                    sb.Append("\tTimer16_Init();" + "\r\n");
                }
                sb.Append("\r\n");
                // The pmode and fppen lines need both HaveMultiPro and SetMultiPro, whereas the
                // loop shape chosen below depends on SetMultiPro alone.
                if (ArgsList.HaveMultiPro && ArgsList.SetMultiPro)
                {
                    sb.Append("\tpmode\tProgram_Mode;\t\t\t//\tif has more FPPAs than 2" + "\r\n");
                    sb.Append("\tfppen\t=\t0xFF;" + "\r\n");
                }
                sb.Append("\r\n");

                sb.Append("\t//\tCLKMD.En_WatchDog\t=\t1;\t\t// WatchDog Enable" + "\r\n");
                sb.Append("\twhile (1)" + "\r\n");
                sb.Append("\t{" + "\r\n");

                // In single-process mode the loop scans and runs the key function on every pass.
                // Uart_Auto is inserted between them only when the UART is assigned to FPPA 0.
                if (ArgsList.SetMultiPro == false)
                {
                    sb.Append("\t\tT_Key_Scan();" + "\r\n");
                    if (ArgsList.SetUartEnable == true)
                    {
                        // A null UartFPPA converts to 0 and would place the UART call here. Text
                        // that is not a number makes Convert.ToInt32 throw.
                        if (Convert.ToInt32(ArgsList.UartFPPA) == 0)
                        {
                            sb.Append("\t\tUart_Auto();" + "\r\n");
                        }
                    }
                    sb.Append("\t\tT_Key_Function();" + "\r\n");
                }
                else
                {
                    // In multi-process mode the scan, UART and key-function calls are gated on
                    // T_Key_Scan_End being 0, and the block clears it again at the end.
                    sb.Append("\t\tif(T_Key_Scan_End==0)" + "\r\n");
                    sb.Append("\t\t{" + "\r\n");
                    sb.Append("\t\t\tT_Key_Scan();" + "\r\n");
                    if (ArgsList.SetUartEnable == true)
                    {
                        if (Convert.ToInt32(ArgsList.UartFPPA) == 0)
                        {
                            sb.Append("\t\t\tUart_Auto();" + "\r\n");
                        }
                    }
                    sb.Append("\t\t\tT_Key_Function();" + "\r\n");
                    sb.Append("\t\t\tT_Key_Scan_End\t=\t0;" + "\r\n");
                    sb.Append("\t\t}" + "\r\n");
                }

                // The sleep test reads Sleep_Condition, a macro emitted only in User_Function.C
                // and only under the same GeneralModel false condition.
                if (ArgsList.GeneralModel == false)
                {
                    sb.Append("\t\tif(Tkey_Press==0 && Draw_Slip_Press==0 && Slip_Ring_Press==0 && Sleep_Condition)" + "\r\n");
                    sb.Append("\t\t{" + "\r\n");
                    sb.Append("\t\t\tPre_sleep_set();" + "\r\n");
                    sb.Append("\t\t\tSleep_Mode();" + "\r\n");
                    sb.Append("\t\t\tAfter_wakeup_set();" + "\r\n");
                    sb.Append("\t\t}" + "\r\n");
                }

                sb.Append("\t\t//\t\t..." + "\r\n");
                sb.Append("\t\twdreset;" + "\r\n");
                sb.Append("\t}" + "\r\n");
                sb.Append("}" + "\r\n");
                sb.Append("" + "\r\n");

                // Multi-Process
                if (ArgsList.HaveMultiPro == true && ArgsList.SetMultiPro == true)
                {
                    // FPPA_NUM counts the extra processor bodies, FPPA1 up to FPPA_NUM, that
                    // follow FPPA0.
                    int FPPA_NUM = 0;
                    // Mode index 0 gives 1 extra FPPA and indexes 1 or 2 give 2. Any other index
                    // gives 3, including -1 when SetPMode is not in PModeList. For example,
                    // SetPMode at index 2 emits FPPA1 and FPPA2.
                    if (ArgsList.PModeList.IndexOf(ArgsList.SetPMode) == 0)
                    {
                        FPPA_NUM = 1;
                    }
                    else if (ArgsList.PModeList.IndexOf(ArgsList.SetPMode) == 1 || ArgsList.PModeList.IndexOf(ArgsList.SetPMode) == 2)
                    {
                        FPPA_NUM = 2;
                    }
                    else
                    {
                        FPPA_NUM = 3;
                    }

                    if (FPPA_NUM >= 1)
                    {
                        // The loop is 1-based, so with FPPA_NUM 2 it emits FPPA1 and FPPA2 as
                        // empty while(1) bodies for user code.
                        for (int i = 1; i <= FPPA_NUM; i++)
                        {
                            sb.Append("void\tFPPA" + i.ToString() + " (void)" + "\r\n");
                            sb.Append("{" + "\r\n");
                            sb.Append("\twhile(1)" + "\r\n");
                            sb.Append("\t{" + "\r\n");
                            sb.Append("\t\t//User can add code" + "\r\n");
                            if (ArgsList.SetUartEnable == true)
                            {
                                // Uart_Auto goes into the body whose number equals UartFPPA. For
                                // example, UartFPPA 2 with FPPA_NUM 2 places it in FPPA2. If
                                // UartFPPA exceeds FPPA_NUM, no extra body gets the call.
                                if (Convert.ToInt32(ArgsList.UartFPPA) == i)
                                {
                                    sb.Append("\t\tUart_Auto();" + "\r\n");
                                }
                            }
                            sb.Append("\t}" + "\r\n");
                            sb.Append("}" + "\r\n");
                            sb.Append("" + "\r\n");
                            sb.Append("" + "\r\n");
                        }
                    }
                }

                // The Interrupt handler with the T16 reload and Run_10ms_Func is emitted in every
                // mode. Only the Sleep_Timer_10ms countdown inside it depends on GeneralModel.
                sb.Append("void\tInterrupt (void)" + "\r\n");
                sb.Append("{" + "\r\n");
                sb.Append("\tpushaf;" + "\r\n");
                sb.Append("" + "\r\n");
                sb.Append("\tif (Intrq.T16)" + "\r\n");
                sb.Append("\t{\t//T16 Trig 周期：10ms" + "\r\n");
                sb.Append("\t\tSTT16\tReload_T16;" + "\r\n");
                sb.Append("\t\tIntrq.T16 = 0;" + "\r\n");
                if (ArgsList.GeneralModel == false)
                {
                    sb.Append("\t\tif(Sleep_Timer_10ms)" + "\r\n");
                    sb.Append("\t\tSleep_Timer_10ms--;" + "\r\n");
                    sb.Append("\t\t//定时时间到：10ms" + "\r\n");
                }
                sb.Append("\t\tRun_10ms_Func();" + "\r\n");
                sb.Append("\t\t//User can add code" + "\r\n");
                sb.Append("\t}" + "\r\n");
                sb.Append("\tpopaf;" + "\r\n");
                sb.Append("}" + "\r\n");

                // The text contains Chinese comments and is encoded as GB2312 before writing. It
                // is written in one call, so the file holds no byte-order mark.
                byte[] array = Encoding.GetEncoding("GB2312").GetBytes(sb.ToString());
                fs.Write(array, 0, array.Length);
            }
        }

        /// <summary>
        /// User_Function.C
        /// </summary>
        /// <param name="outputFile"></param>
        private void Create_user_function_c_file(string outputFile)
        {
            // Builds User_Function.C with IO_Init from the Reg_ strings, a T_Key_Function skeleton
            // sized by the touch, slider and ring lists, and, outside general mode, the
            // Sleep_Condition macro plus the pre-sleep and after-wake hooks. The Reg_ values are
            // read as they stand, so they reflect whatever RegisterCheck last computed.
            var sb = new StringBuilder();
            using (var fs = new FileStream(outputFile, FileMode.Create))
            {
                sb.Append("/*--------------------------------\r\n");
                sb.Append("文件名称: User_Function.c\r\n");
                sb.Append("功能\t: 客户自定义功能\r\n");
                sb.Append("/*-------------------------------*/" + "\r\n");
                sb.Append("\r\n");
                if (ArgsList.GeneralModel == false)
                {
                    // Sleep_Flag is declared only when the sleep code is generated, which matches
                    // its uses in T_Key_Function and Pre_sleep_set.
                    sb.Append("BIT\t\tSleep_Flag;" + "\r\n");
                }
                sb.Append("Void\tIO_Init(void)" + "\r\n");
                sb.Append("{" + "\r\n");

                // Port data registers are always written as all zeros. Only the direction, pull-up
                // and pull-down values come from RegisterCheck.
                sb.Append("\tPA\t\t=\t0b0000_0000;" + "\r\n");
                sb.Append("\tPAC\t\t=\t" + Reg_PAC + ";\t//1:输出   0:输入" + "\r\n");
                sb.Append("\tPAPH\t=\t" + Reg_PAPH + ";\t//1:加上拉 0:不加上拉" + "\r\n");
                sb.Append("\tPAPL\t=\t" + Reg_PAPL + ";\t//1:加下拉 0:不加下拉" + "\r\n");

                sb.Append("\tPB\t\t=\t0b0000_0000;" + "\r\n");
                sb.Append("\tPBC\t\t=\t" + Reg_PBC + ";" + "\r\n");
                sb.Append("\tPBPH\t=\t" + Reg_PBPH + ";" + "\r\n");
                sb.Append("\tPBPL\t=\t" + Reg_PBPL + ";" + "\r\n");

                // Port C is written only for PFC460 or MGU100 in the three listed packages, and
                // port D only in S28/T28. Any other chip or package gets ports A and B only. The
                // string comparisons are exact and case-sensitive.
                if ((SetChip   == "PFC460") || (SetChip  == "MGU100"))
                {
                    if ((SetPack == "S20/H20/T20") || (SetPack == "S24") || (SetPack  == "S28/T28"))
                    {
                        sb.Append("\tPC\t\t=\t0b0000_0000;" + "\r\n");
                        sb.Append("\tPCC\t\t=\t" + Reg_PCC + ";" + "\r\n");
                        sb.Append("\tPCPH\t=\t" + Reg_PCPH + ";" + "\r\n");
                        sb.Append("\tPCPL\t=\t" + Reg_PCPL + ";" + "\r\n");
                    }
                    if (SetPack  == "S28/T28")
                    {
                        sb.Append("\tPD\t\t=\t0b0000_0000;" + "\r\n");
                        sb.Append("\tPDC\t\t=\t" + Reg_PDC + ";" + "\r\n");
                        sb.Append("\tPDPH\t=\t" + Reg_PDPH + ";" + "\r\n");
                        sb.Append("\tPDPL\t=\t" + Reg_PDPL + ";" + "\r\n");
                    }
                }
                sb.Append("" + "\r\n");
                // Digital-input enable values come from RegisterCheck, which leaves them 0 except
                // for the UART port, checked wake pins and, on some chips, PD0 or PD1. The port C
                // and D lines follow the same chip and package rule as above.
                sb.Append("\tPADIER\t=\t" + Reg_PADIER + ";\t//CS脚及对应T_Key设置为模拟IO(设为0),用上位机时UART_IO设置为数字IO(设为1)" + "\r\n");
                sb.Append("\tPBDIER\t=\t" + Reg_PBDIER + ";" + "\r\n");
                if ((SetChip  == "PFC460") || (SetChip  == "MGU100"))
                {
                    if ((SetPack  == "S20/H20/T20") || (SetPack  == "S24") || (SetPack  == "S28/T28"))
                    {
                        sb.Append("\tPCDIER\t=\t" + Reg_PCDIER + ";" + "\r\n");
                    }
                    if (SetPack  == "S28/T28")
                    {
                        sb.Append("\tPDDIER\t=\t" + Reg_PDDIER + ";" + "\r\n");
                    }
                }
                sb.Append("}" + "\r\n");
                sb.Append("" + "\r\n");

                sb.Append("void\tT_Key_Function(void)\t//触摸按键成立后命令" + "\r\n");
                sb.Append("{" + "\r\n");
                // An empty TouchPinList omits the whole T_Key_Signal block.
                if (TouchPinList.Count > 0)
                {
                    sb.Append("\tif(T_Key_Signal)\t//T_Key_Signal.1~T_Key_Signal.15\t用于储存按键信号" + "\r\n");
                    sb.Append("\t{" + "\r\n");
                    for (int i = 0; i < TouchPinList.Count; i++)
                    {
                        // Bits are numbered from 1 in list order. Three touch pins emit tests of
                        // T_Key_Signal.1, .2 and .3, each with empty pressed and released
                        // branches.
                        sb.Append("\t\tif(T_Key_Signal." + (i + 1).ToString() + ")\t//按键" + (i + 1).ToString() + "触发" + "\r\n");
                        sb.Append("\t\t{" + "\r\n");
                        sb.Append("\t\t}" + "\r\n");
                        sb.Append("\t\telse\t//释放" + "\r\n");
                        sb.Append("\t\t{" + "\r\n");
                        sb.Append("\t\t}" + "\r\n");
                    }
                    sb.Append("\t}" + "\r\n");
                    sb.Append("\telse\t\t\t//所有按键释放" + "\r\n");
                    sb.Append("\t{" + "\r\n");
                    sb.Append("\t}" + "\r\n");
                    sb.Append("" + "\r\n");
                }
                if (DrawSlipList.Count > 0)
                {
                    sb.Append("\tif(Draw_Slip_Press)\t\t\t//滑条触发标志" + "\r\n");
                    sb.Append("\t{" + "\r\n");
                    sb.Append("\t\tswitch(Draw_Slip_Shift)" + "\r\n");
                    sb.Append("\t\t{" + "\r\n");
                    // DrawSlipResolution is converted on every loop test. A resolution of 4 emits
                    // Case 1 to Case 4 plus Default, while 0 or a negative value leaves only
                    // Default. Text that is not a number makes the conversion throw.
                    for (int i = 0; i < System.Convert.ToInt32(ArgsList.DrawSlipResolution); i++)
                    {
                        sb.Append("\t\tCase " + (i + 1).ToString() + ": NULL;" + "\r\n");
                        sb.Append("\t\t\tbreak;" + "\r\n");
                    }
                    sb.Append("\t\tDefault: NULL;" + "\r\n");
                    sb.Append("\t\t\tbreak;" + "\r\n");
                    sb.Append("\t\t}" + "\r\n");
                    sb.Append("\t}" + "\r\n");
                    sb.Append("\telse\t//滑条释放" + "\r\n");
                    sb.Append("\t{" + "\r\n");
                    sb.Append("\t\tNULL;" + "\r\n");
                    sb.Append("\t}" + "\r\n");
                }
                if (SlipRingList.Count > 0)
                {
                    sb.Append("\tif(Slip_Ring_Press)\t\t\t//滑环触发标志" + "\r\n");
                    sb.Append("\t{" + "\r\n");
                    sb.Append("\t\tswitch(Slip_Ring_Shift)" + "\r\n");
                    sb.Append("\t\t{" + "\r\n");
                    // Same pattern as the slider: SlipRingResolution sets the number of Case
                    // labels, starting from 1.
                    for (int i = 0; i < System.Convert.ToInt32(ArgsList.SlipRingResolution); i++)
                    {
                        sb.Append("\t\tCase " + (i + 1).ToString() + ": NULL;" + "\r\n");
                        sb.Append("\t\t\tbreak;" + "\r\n");
                    }
                    sb.Append("\t\tDefault: NULL;" + "\r\n");
                    sb.Append("\t\t\tbreak;" + "\r\n");
                    sb.Append("\t\t}" + "\r\n");
                    sb.Append("\t}" + "\r\n");
                    sb.Append("\telse\t//滑环释放" + "\r\n");
                    sb.Append("\t{" + "\r\n");
                    sb.Append("\t\tNULL;" + "\r\n");
                    sb.Append("\t}" + "\r\n");
                }

                // Sets Sleep_Flag once the sleep timer has reached zero while Goto_Sleep_Timing
                // holds. The inline comment names a 3 s idle time, but that value is not set here.
                if (ArgsList.GeneralModel == false)
                {
                    sb.Append("\tif((!Sleep_Timer_10ms)&&Goto_Sleep_Timing)\t//无触摸3S后进入Sleep mode" + "\r\n");
                    sb.Append("\t{" + "\r\n");
                    sb.Append("\t\tSleep_Flag\t=\t1;" + "\r\n");
                    sb.Append("\t}" + "\r\n");
                }
                sb.Append("}" + "\r\n");

                // Sleep_Condition is defined after T_Key_Function but before FPPA0 in the
                // including file. That order lets the main loop's sleep test use the macro.
                if (ArgsList.GeneralModel == false)
                {
                    sb.Append("//进入省电模式条件设置" + "\r\n");
                    sb.Append("#define\tSleep_Condition\t(Sleep_Flag==1 && 1)\t\t\t//后面可以&&自己的条件如 LED==0(关灯)" + "\r\n");

                    sb.Append("//进入省电模式前动作" + "\r\n");
                    sb.Append("void\tPre_sleep_set(void)" + "\r\n");
                    sb.Append("{" + "\r\n");
                    // Pre_sleep_set clears Sleep_Flag first, so the main loop cannot re-enter
                    // sleep until T_Key_Function sets it again.
                    sb.Append("\tSleep_Flag\t=\t0;" + "\r\n");
                    sb.Append("\t//进入省电模式前动作，如关灯等" + "\r\n");
                    sb.Append("\t//唤醒条件在Touch_Slider.h中设置" + "\r\n");
                    sb.Append("}" + "\r\n" + "\r\n");

                    sb.Append("//唤醒后动作" + "\r\n");
                    sb.Append("void\tAfter_wakeup_set(void)" + "\r\n");
                    sb.Append("{" + "\r\n");
                    sb.Append("\tif(Wakeup_Signal==1)" + "\r\n");
                    sb.Append("\t{" + "\r\n");
                    sb.Append("\t\tWakeup_Signal = 0;\t//及时清零，否则影响下次进入省电模式\t//读取T_Key_Debounce、Draw_Slip_Debounce和Slip_Ring_Debounce可读取是哪一个TK唤醒" + "\r\n");
                    sb.Append("\t}" + "\r\n");
                    sb.Append("\telse" + "\r\n");
                    sb.Append("\t{" + "\r\n");
                    sb.Append("\t\t//IO唤醒" + "\r\n");
                    sb.Append("\t}" + "\r\n");
                    // After every wake-up, Sleep_Timer_10ms is reloaded with 10 ticks. The
                    // interrupt counts that down once per T16 period, which the inline comment
                    // takes as 10 ms.
                    sb.Append("\tSleep_Timer_10ms\t=\t10;\t//唤醒后工作100ms" + "\r\n");
                    sb.Append("}" + "\r\n");
                }

                byte[] array = Encoding.GetEncoding("GB2312").GetBytes(sb.ToString());
                fs.Write(array, 0, array.Length);
            }
        }

        /// <summary>
        /// 生成PRE配置文件
        /// </summary>
        private void Create_pre_file(string outputFile)
        {
            // Writes the .PRE code-option file. Only PFC460 and PMS163 get a chip block. Any other
            // SetChip value yields just a blank line plus the optional Writer line.
            var sb = new StringBuilder();
            using (var fs = new FileStream(outputFile, FileMode.Create))
            {
                if (SetChip == "PFC460")
                {
                    sb.Append(".CHIP\t" + SetChip + "\r\n");
                    sb.Append("//{{PADAUK_CODE_OPTION" + "\r\n");
                    sb.Append("\t.Code_Option\tSecurity\tDisable\t\t// Security Disable" + "\r\n");
                    // The LVR option follows the position of SystemClock in SystemClockList: index
                    // 0 gives 4V and index 1 gives 2.7V. Anything else gives 2.2V, including -1
                    // when the clock is not in the list. Convert.ToInt32 here only converts the
                    // index that IndexOf already returns.
                    if (Convert.ToInt32(ArgsList.SystemClockList.IndexOf(ArgsList.SystemClock)) == 0)
                    {
                        sb.Append("\t.Code_Option\tLVR\t\t4V" + "\r\n");
                    }
                    else if (Convert.ToInt32(ArgsList.SystemClockList.IndexOf(ArgsList.SystemClock)) == 1)
                    {
                        sb.Append("\t.Code_Option\tLVR\t\t2.7V" + "\r\n");
                    }
                    else
                    {
                        sb.Append("\t.Code_Option\tLVR\t\t2.2V" + "\r\n");
                    }
                    sb.Append("\t.Code_Option\tInterrupt_Src0\tPA.0" + "\r\n");
                    sb.Append("\t.Code_Option\tComparator_Edge\tAll_Edge" + "\r\n");
                    sb.Append("\t.Code_Option\tPWM_Source\t16MHz" + "\r\n");
                    sb.Append("\t.Code_Option\tInterrupt_Src1\tPA.4" + "\r\n");
                    // SetCsPin is written verbatim as the CS_Sel option.
                    sb.Append("\t.Code_Option\tCS_Sel\t\t" + ArgsList.SetCsPin + "\r\n");
                    sb.Append("\t.Code_Option\tGPC_P_In\tPA.4" + "\r\n");
                    sb.Append("\t.Code_Option\tLPWM_Source\t16MHz" + "\r\n");
                    sb.Append("\t.Code_Option\tOPA_PWM\t\tDisable" + "\r\n");
                    sb.Append("\t.Code_Option\tTM2C[3:2]=1\tPB2" + "\r\n");
                    sb.Append("\t.Code_Option\tTMx_Bit\t\t6BIT" + "\r\n");
                    sb.Append("\t.Code_Option\tTMx_Source\t16MHz" + "\r\n");
                    // The FPPA option is 4-FPPA when both multi-process flags are set. This does
                    // not depend on the FPPA_NUM worked out for the main source, which can be 1 to
                    // 3 extra bodies.
                    if (ArgsList.HaveMultiPro == true && ArgsList.SetMultiPro == true)
                    {
                        sb.Append("\t.Code_Option\tFPPA\t\t4-FPPA" + "\r\n");
                    }
                    else
                    {
                        sb.Append("\t.Code_Option\tFPPA\t\t1-FPPA" + "\r\n");
                    }
                    sb.Append("\t.Code_Option\tEMI\t\tDisable" + "\r\n");
                    sb.Append("//}}PADAUK_CODE_OPTION" + "\r\n");
                    sb.Append("" + "\r\n");
                    sb.Append("//\t----------- IMPORTANT -------------" + "\r\n");
                    sb.Append("//\tPlease don't change the follow code" + "\r\n");
                    sb.Append("//\tIt only be used for internal Mini-C" + "\r\n");
                    sb.Append("//\t-----------------------------------" + "\r\n");
                    sb.Append("" + "\r\n");
                    // All four FPPA jump entries are written whatever FPPA count was chosen. The
                    // interrupt vector is placed after the .ROMADR line.
                    sb.Append("\t.JMP\tFPPA0\t<?>, 0" + "\r\n");
                    sb.Append("\t.JMP\tFPPA1\t<?>, 1" + "\r\n");
                    sb.Append("\t.JMP\tFPPA2\t<?>, 2\t// If you don't use the FPPAx," + "\r\n");
                    sb.Append("\t.JMP\tFPPA3\t<?>, 3\t// System will automatic optimize it." + "\r\n");
                    sb.Append(".ROMADR\t0x10" + "\r\n");
                    sb.Append("\t.PUT\tInterrupt <reti>, 8" + "\r\n");
                }
                else if(SetChip == "PMS163")
                {
                    sb.Append(".CHIP\t" + SetChip + "\r\n");
                    sb.Append("//{{PADAUK_CODE_OPTION" + "\r\n");
                    sb.Append("\t.Code_Option\tSecurity\tDisable\t\t// Security Disable" + "\r\n");
                    sb.Append("\t.Code_Option\tInterrupt_Src0\tPA.0" + "\r\n");
                    sb.Append("\t.Code_Option\tComparator_Edge\tAll_Edge" + "\r\n");
                    if (Convert.ToInt32(ArgsList.SystemClockList.IndexOf(ArgsList.SystemClock)) == 0)
                    {
                        sb.Append("\t.Code_Option\tLVR\t\t4V" + "\r\n");
                    }
                    else if (Convert.ToInt32(ArgsList.SystemClockList.IndexOf(ArgsList.SystemClock)) == 1)
                    {
                        sb.Append("\t.Code_Option\tLVR\t\t2.7V" + "\r\n");
                    }
                    else
                    {
                        sb.Append("\t.Code_Option\tLVR\t\t2.2V" + "\r\n");
                    }

                    sb.Append("\t.Code_Option\tEMI\t\tDisable" + "\r\n");
                    sb.Append("\t.Code_Option\tPWM_Source\t16MHz" + "\r\n");
                    sb.Append("\t.Code_Option\tInterrupt_Src1\tPA.4" + "\r\n");
                    sb.Append("\t.Code_Option\tICE_Set\t\tPA7_as_CS\t// At ICE, use PA7 as CS pin" + "\r\n");
                    sb.Append("\t.Code_Option\tCS_Sel\t\t" + ArgsList.SetCsPin + "\r\n");
                    sb.Append("\t.Code_Option\tGPC_PWM\t\tDisable" + "\r\n");
                    sb.Append("\t.Code_Option\tBootup_Time\tFast" + "\r\n");
                    sb.Append("\t.Code_Option\tPB7_Drive\tNormal" + "\r\n");
                    sb.Append("\t.Code_Option\tPB4_Drive\tNormal" + "\r\n");
                    sb.Append("//}}PADAUK_CODE_OPTION" + "\r\n");
                    sb.Append("" + "\r\n");
                    sb.Append("//\t----------- IMPORTANT -------------" + "\r\n");
                    sb.Append("//\tPlease don't change the follow code" + "\r\n");
                    sb.Append("//\tIt only be used for internal Mini-C" + "\r\n");
                    sb.Append("//\t-----------------------------------" + "\r\n");
                    sb.Append("" + "\r\n");
                    // PMS163 gets a single FPPA0 jump entry and no FPPA option line.
                    sb.Append("\t.JMP\tFPPA0\t<?>, 0" + "\r\n");
                    sb.Append(".ROMADR\t0x10" + "\r\n");
                    sb.Append("\t.PUT\tInterrupt <reti>, 8" + "\r\n");
                }
                sb.Append("" + "\r\n");
                // The Writer line depends on SetMultiPro alone, so it is written even for chips
                // that got no chip block.
                if (ArgsList.SetMultiPro)
                {
                    sb.Append(".Writer\tSet\tISP_ICE\t//仿真改为烧录,ICE Free Run" + "\r\n");
                }
                byte[] array = Encoding.GetEncoding("GB2312").GetBytes(sb.ToString());
                fs.Write(array, 0, array.Length);
            }
        }

        /// <summary>
        /// 生成Prj文件
        /// </summary>
        private void Create_prj_file(string outputFile)
        {
            // Writes the .PRJ project file: fixed breakpoint and ICE sections, then link, header
            // and dependency lists. Those lists are derived from ProjectName and SetChip only; the
            // output paths passed to the other Create_ methods are not consulted.
            var sb = new StringBuilder();
            using (var fs = new FileStream(outputFile, FileMode.Create))
            {
                // Every breakpoint and ICE entry is a constant and takes no setting.
                sb.Append("[Ram_Break]" + "\r\n");
                sb.Append("Break1=No 0000" + "\r\n");
                sb.Append("Break2=No 0000" + "\r\n");
                sb.Append("Break3=No 0000" + "\r\n");
                sb.Append("Break4=No 0000" + "\r\n");
                sb.Append("[Stack_Break]" + "\r\n");
                sb.Append("Break1=Au 0000 00FF" + "\r\n");
                sb.Append("Break2=Au 0000 00FF" + "\r\n");
                sb.Append("Break3=Au 0000 00FF" + "\r\n");
                sb.Append("Break4=Au 0000 00FF" + "\r\n");
                sb.Append("Break5=Au 0000 00FF" + "\r\n");
                sb.Append("Break6=Au 0000 00FF" + "\r\n");
                sb.Append("Break7=Au 0000 00FF" + "\r\n");
                sb.Append("Break8=Au 0000 00FF" + "\r\n");
                sb.Append("[Ctrl_Break]" + "\r\n");
                sb.Append("Mark=51 1" + "\r\n");
                sb.Append("ICE=0 6 2 1388" + "\r\n");
                sb.Append("[INI]" + "\r\n");
                sb.Append("PROJECT=PRE_FILE" + "\r\n");
                sb.Append("[LINKS]" + "\r\n");
                // The linked sources are ProjectName.C and the touch library. The .PRE and .PRJ
                // entries below reuse the same ProjectName.
                sb.Append("~" + ProjectName + ".C" + "\r\n");
                sb.Append("~Library\\Touch_Slider.SRT" + "\r\n");
                sb.Append("[HEAD]" + "\r\n");
                sb.Append("~Header\\Extern.H" + "\r\n");
                sb.Append("~Header\\Touch_Slider.H" + "\r\n");
                sb.Append("~Header\\Touch_Slider.INC" + "\r\n");
                sb.Append("[DEPEND]" + "\r\n");
                // The chip include path is built from SetChip, so an unexpected chip name produces
                // a path to a non-existent include.
                sb.Append("~$:INC_PDK\\" + SetChip + ".INC" + "\r\n");
                sb.Append("~" + ProjectName + ".PRE" + "\r\n");
                sb.Append("~User_Function.C" + "\r\n");
                sb.Append("~Library\\Uart.SRT" + "\r\n");
                sb.Append("~$:Help\\Key\\TKE.C" + "\r\n");
                sb.Append("[PRE]" + "\r\n");
                sb.Append("~" + ProjectName + ".PRJ" + "\r\n");
                sb.Append("~" + ProjectName + ".PRE" + "\r\n");

                byte[] array = Encoding.GetEncoding("GB2312").GetBytes(sb.ToString());
                fs.Write(array, 0, array.Length);
            }

        }

        // 根据唤醒设置相应的寄存器
        private void RegisterCheck()
        {
            // Resets every register string to its default before applying pins: all direction bits
            // set, and no pulls or digital inputs. Because of this reset, repeated calls give the
            // same result, and pins removed from the lists leave no trace. Each string is 11
            // characters: "0b", four bits, "_", four bits.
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

            //PAC
            if (DrawSlipList.Count > 0)
            {
                // Uses the last three characters of each PinName as the port pin, so a name ending
                // in "PB5" clears the PB5 direction bit. A PinName shorter than three characters
                // throws ArgumentOutOfRangeException.
                for (int i = 0; i < DrawSlipList.Count; i++)
                {
                    PAC_PBC_PCC_PDC_RegSet(DrawSlipList[i].PinName.Substring(DrawSlipList[i].PinName.Length - 3, 3));
                }
            }

            if (SlipRingList.Count > 0)
            {
                for (int i = 0; i < SlipRingList.Count; i++)
                {
                    PAC_PBC_PCC_PDC_RegSet(SlipRingList[i].PinName.Substring(SlipRingList[i].PinName.Length - 3, 3));
                }
            }

            if (TouchPinList.Count > 0)
            {
                for (int i = 0; i < TouchPinList.Count; i++)
                {
                    PAC_PBC_PCC_PDC_RegSet(TouchPinList[i].PinName.Substring(TouchPinList[i].PinName.Length - 3, 3));
                }
            }

            // PA7 is always cleared to input, whatever pins are selected.
            PAC_PBC_PCC_PDC_RegSet("PA7");

            // The UART port gets all three treatments below: direction cleared here, then the
            // pull-up helper, then the digital-input helper.
            if (ArgsList.SetUartEnable != false)
            {
                PAC_PBC_PCC_PDC_RegSet(ArgsList.SetUartPort);
            }
            // Only checked wake pins are cleared. Direction is applied to all pins before any pull
            // or digital-input setting.
            for (int i = 0; i < ArgsList.IoWakeLists.Count; i++)
            {
                if (ArgsList.IoWakeLists[i].IsChecked == true)
                {
                    PAC_PBC_PCC_PDC_RegSet(ArgsList.IoWakeLists[i].WakePin);
                }
            }

            if (ArgsList.SetUartEnable != false)
            {
                PAPH_PBPH_PCPH_PDPH_RegSet(ArgsList.SetUartPort);
            }

            foreach (IoWakePin iowake in ArgsList.IoWakeLists)
            {
                if (iowake.IsChecked == true)
                {
                    // A WakeType of exactly "VIL" goes to the pull-up helper. Every other value,
                    // including null, goes to the pull-down helper.
                    if (iowake.WakeType == "VIL")
                    {
                        PAPH_PBPH_PCPH_PDPH_RegSet(iowake.WakePin);
                    }
                    else
                    {
                        PAPL_PBPL_PCPL_PDPL_RegSet(iowake.WakePin);
                    }
                }
            }

            if (ArgsList.SetUartEnable != false)
            {
                PADIER_PBDIER_PCDIER_PDDIER_RegSet(ArgsList.SetUartPort);
            }

            foreach (IoWakePin iowake in ArgsList.IoWakeLists)
            {
                if (iowake.IsChecked == true)
                {
                    PADIER_PBDIER_PCDIER_PDDIER_RegSet(iowake.WakePin);
                }
            }

            // For these three chips, PD0 and PD1 are read from the final PDC string at indexes 10
            // and 9, the bit positions used by PAC_PBC_PCC_PDC_RegSet. If either bit is still 1,
            // no selected pin cleared it, and that pin is sent to the digital-input helper.
            if ((SetChip ==  "PGC464") || (SetChip ==  "PFC460") || (SetChip == "MGU100"))
            {
                //PD0
                string str_pd0 = Reg_PDC.Substring(10, 1);
                //PD1
                string str_pd1 = Reg_PDC.Substring(9, 1);
                if (str_pd0 == "1")
                {
                    PADIER_PBDIER_PCDIER_PDDIER_RegSet("PD0");
                }
                if (str_pd1 == "1")
                {
                    PADIER_PBDIER_PCDIER_PDDIER_RegSet("PD1");
                }

            }
        }

        /// <summary>
        /// Clears one direction bit by replacing a character of the matching Reg_ string with "0".
        /// Bits 0 to 3 map to indexes 10 down to 7, and bits 4 to 7 to indexes 5 down to 2,
        /// skipping the "_" at index 6. For example, PA4 then PA0 on "0b1111_1111" gives
        /// "0b1110_1110".
        /// </summary>
        private void PAC_PBC_PCC_PDC_RegSet(string pin)
        {
            // A pin not listed, such as "PA8", lowercase text or null, matches no case and changes
            // nothing. Clearing the same pin twice gives the same string.
            switch (pin)
            {
                case "PA0":
                    Reg_PAC = Reg_PAC.Remove(10, 1).Insert(10, "0");
                    return;
                case "PA1":
                    Reg_PAC = Reg_PAC.Remove(9, 1).Insert(9, "0");
                    return;
                case "PA2":
                    Reg_PAC = Reg_PAC.Remove(8, 1).Insert(8, "0");
                    return;
                case "PA3":
                    Reg_PAC = Reg_PAC.Remove(7, 1).Insert(7, "0");
                    return;
                case "PA4":
                    // PA4 uses index 5, not 6, because index 6 holds the underscore separator. The
                    // same jump applies to PB4, PC4 and PD4.
                    Reg_PAC = Reg_PAC.Remove(5, 1).Insert(5, "0");
                    return;
                case "PA5":
                    Reg_PAC = Reg_PAC.Remove(4, 1).Insert(4, "0");
                    return;
                case "PA6":
                    Reg_PAC = Reg_PAC.Remove(3, 1).Insert(3, "0");
                    return;
                case "PA7":
                    Reg_PAC = Reg_PAC.Remove(2, 1).Insert(2, "0");
                    return;
                case "PB0":
                    Reg_PBC = Reg_PBC.Remove(10, 1).Insert(10, "0");
                    return;
                case "PB1":
                    Reg_PBC = Reg_PBC.Remove(9, 1).Insert(9, "0");
                    return;
                case "PB2":
                    Reg_PBC = Reg_PBC.Remove(8, 1).Insert(8, "0");
                    return;
                case "PB3":
                    Reg_PBC = Reg_PBC.Remove(7, 1).Insert(7, "0");
                    return;
                case "PB4":
                    Reg_PBC = Reg_PBC.Remove(5, 1).Insert(5, "0");
                    return;
                case "PB5":
                    Reg_PBC = Reg_PBC.Remove(4, 1).Insert(4, "0");
                    return;
                case "PB6":
                    Reg_PBC = Reg_PBC.Remove(3, 1).Insert(3, "0");
                    return;
                case "PB7":
                    Reg_PBC = Reg_PBC.Remove(2, 1).Insert(2, "0");
                    return;
                case "PC0":
                    Reg_PCC = Reg_PCC.Remove(10, 1).Insert(10, "0");
                    return;
                case "PC1":
                    Reg_PCC = Reg_PCC.Remove(9, 1).Insert(9, "0");
                    return;
                case "PC2":
                    Reg_PCC = Reg_PCC.Remove(8, 1).Insert(8, "0");
                    return;
                case "PC3":
                    Reg_PCC = Reg_PCC.Remove(7, 1).Insert(7, "0");
                    return;
                case "PC4":
                    Reg_PCC = Reg_PCC.Remove(5, 1).Insert(5, "0");
                    return;
                case "PC5":
                    Reg_PCC = Reg_PCC.Remove(4, 1).Insert(4, "0");
                    return;
                case "PC6":
                    Reg_PCC = Reg_PCC.Remove(3, 1).Insert(3, "0");
                    return;
                case "PC7":
                    Reg_PCC = Reg_PCC.Remove(2, 1).Insert(2, "0");
                    return;

                // Port D uses the same index layout as ports A to C. RegisterCheck reads PD0 and
                // PD1 back from these same indexes.
                case "PD0":
                    Reg_PDC = Reg_PDC.Remove(10, 1).Insert(10, "0");
                    return;
                case "PD1":
                    Reg_PDC = Reg_PDC.Remove(9, 1).Insert(9, "0");
                    return;
                case "PD2":
                    Reg_PDC = Reg_PDC.Remove(8, 1).Insert(8, "0");
                    return;
                case "PD3":
                    Reg_PDC = Reg_PDC.Remove(7, 1).Insert(7, "0");
                    return;
                case "PD4":
                    Reg_PDC = Reg_PDC.Remove(5, 1).Insert(5, "0");
                    return;
                case "PD5":
                    Reg_PDC = Reg_PDC.Remove(4, 1).Insert(4, "0");
                    return;
                case "PD6":
                    Reg_PDC = Reg_PDC.Remove(3, 1).Insert(3, "0");
                    return;
                case "PD7":
                    Reg_PDC = Reg_PDC.Remove(2, 1).Insert(2, "0");
                    return;

            }
        }
    }
}
