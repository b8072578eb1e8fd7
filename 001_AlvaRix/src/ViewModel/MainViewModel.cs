/*
 * Generates a project folder on disk from the view model's chip, package and mode settings, then
 * offers to open it in an external IDE. CodeGenerator drives the whole run. It creates the
 * project, Head and Library folders, picks an embedded library resource and header name from
 * SetChip, and then writes each output file in turn, mostly through the Create_* writers. Paths
 * are kept in instance fields so that later steps can reuse them, such as the IDE launch that
 * needs the .PRJ path. Create_extern_h_file builds the extern.h text from SetChip, SetPack and the
 * shared ArgumentList settings and writes it GB2312-encoded.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using System.Xml.Serialization;
using Microsoft.Win32;
using System.Text;
using AlvaRix.Model;
using AlvaRix.View;
using System.Linq;
using AlvaRix.Common;
using System.Diagnostics;
using Newtonsoft.Json;
using AutoUpdaterDotNET;

namespace AlvaRix.ViewModel
{
    public partial class MainViewModel:NotifyBase
    {
        #region Private Static Field
        /// <summary>
        /// Source pack URIs and destination paths for one generation run. CodeGenerator assigns
        /// them and later steps read them, so each holds a meaningful value only after a run has
        /// reached the step that sets it.
        /// </summary>
        private string lib_srt_file;
        private string lib_srt_ver_file;
        private string uart_srt_file;
        private string new_extern_h_file;
        private string new_lib_h_file;
        private string new_lib_srt_file;
        private string new_lib_ver_srt_file;
        private string new_pre_file;
        private string new_user_function_file;
        private string new_uart_srt_file;
        private string new_touch_demo_file;
        private string new_prj_file;
        private const string updateUri = "https://updates.example/Update/Update.xml";
        /// <summary>
        /// Full path of the IDE executable. CodeGenerator checks that this file exists and starts
        /// it as the process that opens the generated .PRJ file.
        /// </summary>
        public static string IDE_Path;
        #endregion
        #region Private Data Field
        private List<ChipInfo> _chipInfo;
        private string mainTitle;
        private string _setIde;  //setIDE
        private string _projectName;  //projectName
        private string _projectPath;  //projectPath
        private string _setChip;  //setChip
        private List<string> _packList;  //pack list
        private string _setPack;         //setPack
        private string _setApplication;     //setApplication
        private bool _selectAll;
        private bool _setIdeNew;
        private ShowPackWindow objPack;
        #endregion

        #region
        /// <summary>
        /// Runs one full generation. Directory.CreateDirectory creates missing parent folders and
        /// does nothing for folders that already exist, and every output uses FileMode.Create, so
        /// rerunning with the same name and path overwrites the previous files in place. Any
        /// exception from any step is caught at the bottom and shown with its full text, and files
        /// written before the failure stay on disk.
        /// </summary>
        private void CodeGenerator()
        {
            try
            {
                //  generate folder
                System.IO.Directory.CreateDirectory(ProjectPath + "\\" + ProjectName);
                // Head receives the headers and Library the copied library images; later output
                // paths assume these folders exist.
                System.IO.Directory.CreateDirectory(ProjectPath + "\\" + ProjectName + "\\Head");
                System.IO.Directory.CreateDirectory(ProjectPath + "\\" + ProjectName + "\\Library");

                ///* Write Library file .srt*/
                if (SetChip == "PGC464" || SetChip == "PFC460" ||SetChip == "MGU100")
                {
                    // Each chip value maps to one embedded .SRT library and a matching header
                    // name. The three chips in this branch share one library, and MGU100 differs
                    // only in the header file name.
                    lib_srt_file = @"pack://application:,,,/TouchLibrary;component/Library/2606.SRT";
                    if (SetChip == "MGU100")
                    {
                        new_lib_h_file = ProjectPath + "\\" + ProjectName + "\\Head\\PT_Lib_2606-2.h";
                    }
                    else
                    {
                        new_lib_h_file = ProjectPath + "\\" + ProjectName + "\\Head\\PT_Lib_2606.h";
                    }
                    new_lib_srt_file = ProjectPath + "\\" + ProjectName + "\\Library\\2606.SRT";
                }
                else if (SetChip == "PFC161"|| SetChip == "YFC1614")
                {
                    lib_srt_file = @"pack://application:,,,/TouchLibrary;component/Library/2407.SRT";
                    new_lib_h_file = ProjectPath + "\\" + ProjectName + "\\Head\\PT_Lib_2407.h";
                    new_lib_srt_file = ProjectPath + "\\" + ProjectName + "\\Library\\2407.SRT";
                }
                else if (SetChip == "PMS164")
                {
                    lib_srt_file = @"pack://application:,,,/TouchLibrary;component/Library/2031.SRT";
                    new_lib_h_file = ProjectPath + "\\" + ProjectName + "\\Head\\PT_Lib_2031.h";
                    new_lib_srt_file = ProjectPath + "\\" + ProjectName + "\\Library\\2031.SRT";
                }
                else if (SetChip == "PMS161")
                {
                    lib_srt_file = @"pack://application:,,,/TouchLibrary;component/Library/2048.SRT";
                    new_lib_h_file = ProjectPath + "\\" + ProjectName + "\\Head\\PT_Lib_2048.h";
                    new_lib_srt_file = ProjectPath + "\\" + ProjectName + "\\Library\\2048.SRT";
                }
                else if (SetChip == "PMS163")
                {
                    lib_srt_file = @"pack://application:,,,/TouchLibrary;component/Library/2049.SRT";
                    new_lib_h_file = ProjectPath + "\\" + ProjectName + "\\Head\\PT_Lib_2049.h";
                    new_lib_srt_file = ProjectPath + "\\" + ProjectName + "\\Library\\2049.SRT";
                }
                else if (SetChip == "PMS160")
                {
                    lib_srt_file = @"pack://application:,,,/TouchLibrary;component/Library/2050.SRT";
                    new_lib_h_file = ProjectPath + "\\" + ProjectName + "\\Head\\PT_Lib_2050.h";
                    new_lib_srt_file = ProjectPath + "\\" + ProjectName + "\\Library\\2050.SRT";
                }
                else if (SetChip == "PMS160B")
                {
                    lib_srt_file = @"pack://application:,,,/TouchLibrary;component/Library/2058.SRT";
                    new_lib_h_file = ProjectPath + "\\" + ProjectName + "\\Head\\PT_Lib_2058.h";
                    new_lib_srt_file = ProjectPath + "\\" + ProjectName + "\\Library\\2058.SRT";
                }

                // extern.h is written for every chip, before the library header.
                new_extern_h_file = ProjectPath + "\\" + ProjectName + "\\Head\\extern.h";
                Create_extern_h_file(new_extern_h_file);

                // PMS160 and PMS160B each need their own header writer.
                if (SetChip == "PMS163" || SetChip == "PGC464" || SetChip == "PFC460" || SetChip == "MGU100" || SetChip == "PMS164" || SetChip == "PMS161"||SetChip == "PFC161" || SetChip == "YFC1614")
                {
                    // A chip value outside all three lists gets no library header from these
                    // branches.
                    Create_lib_h_file(new_lib_h_file);
                }
                else if (SetChip == "PMS160")
                {
                    Create_lib_h_file_pms160(new_lib_h_file);
                }
                else if (SetChip == "PMS160B")
                {
                    Create_lib_h_file_pms160B(new_lib_h_file);
                }

                using (FileStream fs1 = new FileStream(new_lib_srt_file, FileMode.Create))
                {
                    // Copies the embedded library resource byte for byte into the project. The
                    // pack URI addresses a resource compiled into the referenced assembly, and the
                    // using block closes the destination file even if the copy throws.
                    Application.GetResourceStream(new Uri(lib_srt_file, UriKind.Absolute)).Stream.CopyTo((Stream)fs1);
                }


                //firmware PT_LIB.SRT
                lib_srt_ver_file = @"pack://application:,,,/TouchLibrary;component/Library/PT_Lib.SRT";
                // This common library goes to the project root for every chip, unlike the
                // chip-specific one placed in Library.
                new_lib_ver_srt_file = ProjectPath + "\\" + ProjectName + "\\PT_Lib.SRT";
                using (FileStream fs2 = new FileStream(new_lib_ver_srt_file, FileMode.Create))
                {
                    Application.GetResourceStream(new Uri(lib_srt_ver_file, UriKind.Absolute)).Stream.CopyTo((Stream)fs2);
                }


                /* Write Precompiled file .PRE */
                new_pre_file = ProjectPath + "\\" + ProjectName + "\\" + ProjectName + ".PRE";
                Create_pre_file(new_pre_file);

                /* Write user function file .C */
                RegisterCheck();
                // RegisterCheck runs just before this. If it throws, the outer catch ends the run
                // before the user function file and everything after it are written.
                new_user_function_file = ProjectPath + "\\" + ProjectName + "\\User_Function.C";
                Create_user_function_File(new_user_function_file);
                // The UART library is copied for every chip, in the same way as the other embedded
                // libraries.
                uart_srt_file = @"pack://application:,,,/TouchLibrary;component/Library/UART.SRT";
                new_uart_srt_file = ProjectPath + "\\" + ProjectName + "\\Library\\UART.SRT";
                using (FileStream fs4 = new FileStream(new_uart_srt_file, FileMode.Create))
                {
                    Application.GetResourceStream(new Uri(uart_srt_file, UriKind.Absolute)).Stream.CopyTo((Stream)fs4);
                }

                /* Write main .C */
                new_touch_demo_file = ProjectPath + "\\" + ProjectName + "\\" + ProjectName + ".C";
                // The main .C file takes the project's own name, as do the .PRE, .PRJ and .ini
                // files.
                Create_touch_demo_file(new_touch_demo_file);

                /* Write project .PRJ */
                new_prj_file = ProjectPath + "\\" + ProjectName + "\\" + ProjectName + ".PRJ";
                // The .PRJ path set here is the one passed to the IDE below, so this step must
                // come before the launch.
                Create_prj_file(new_prj_file);

                /* Write project .INI */
                SetParameters(ProjectPath + "\\" + ProjectName + "\\" + ProjectName + ".ini");

                // Asks whether to open the result in the IDE. Cancel ends the run with all files
                // already written.
                if (MessageBox.Show("代码生成成功,是否使用IDE运行？", "提示：", MessageBoxButton.OKCancel, MessageBoxImage.Information) == MessageBoxResult.OK)
                {
                    try
                    {
                        // string.Compare orders the version names as text, so any SetIde that
                        // sorts before "0.91K4" stops the launch with a warning.
                        if (string.Compare(SetIde, "0.91K4") < 0)
                        {
                            MessageBox.Show("当前选择的IDE版本过低，请先安装版本号不小于0.91K4的IDE！", "提示：", MessageBoxButton.OK, MessageBoxImage.Warning);
                            return;
                        }
                        // The three checks run in order, so the first failing one shows its
                        // warning and returns without starting anything.
                        if (!System.IO.File.Exists(IDE_Path))
                        {
                            MessageBox.Show("未能发现相应版本IDE，请先安装IDE !", "提示：", MessageBoxButton.OK, MessageBoxImage.Warning);
                            return;
                        }
                        if (!System.IO.File.Exists(new_prj_file))
                        {
                            MessageBox.Show("程序文件出错 !", "提示：", MessageBoxButton.OK, MessageBoxImage.Warning);
                            return;
                        }
                        
                        //using Process class
                        Process myPro = new Process();
                        myPro.StartInfo.FileName = IDE_Path;
                        //call IDE with prj project
                        myPro.StartInfo.Arguments = "-c" + " " + "\"" + new_prj_file + "\"";
                        // With UseShellExecute set to false the executable is started directly
                        // rather than through the shell, and CreateNoWindow then takes effect.
                        myPro.StartInfo.UseShellExecute = false;

                        myPro.StartInfo.CreateNoWindow = true;
                        myPro.Start();

                        // Close releases this Process object's resources without waiting for or
                        // stopping the IDE, which keeps running on its own.
                        myPro.Close();
                    }
                    catch
                    {
                        // Launch failures get this short message instead of the outer handler's
                        // full exception text.
                        MessageBox.Show("Error running IDE !", "err：", MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
            }
            catch(Exception err)
            {
                // err.ToString() shows the exception type, message and stack trace, including
                // failures raised inside any writer.
                MessageBox.Show(err.ToString());
            }
        }
        #endregion

        #region write project extern.h
        /// <summary>
        /// Writes extern.h as a block of chip, clock and package definitions. The stream is opened
        /// with FileMode.Create before any text is built, so the file is truncated at once and
        /// stays empty if building the text throws. The text is collected in a StringBuilder and
        /// written in one go at the end.
        /// </summary>
        private void Create_extern_h_file(string outputFile)
        {
            StringBuilder codeFile = new StringBuilder();
            using (FileStream fs = new FileStream(outputFile, FileMode.Create))
            {
                codeFile.Append("\r\n");
                // Include guard; its matching #endif is the last text appended.
                codeFile.Append("#ifndef\textern_h\r\n");
                codeFile.Append("#define\textern_h\r\n\r\n");

                // When multi-processing is off, UART_Clock follows the clock chosen for the chip.
                // Otherwise it depends on the position of SetPMode in PModeList.
                if (ArgumentList.SetMultiPro == false)
                {
                    if (SetChip == "PMS160")
                    {
                        codeFile.Append("UART_Clock\t=>\t1000000\t//\tUsed at UART, if FPPA > 1 , 则是Uart所在FPPA的频率\r\n");
                    }
                    else if (SetChip == "PMS160B")
                    {
                        codeFile.Append("UART_Clock\t=>\t4000000\t//\tUsed at UART, if FPPA > 1 , 则是Uart所在FPPA的频率\r\n");
                    }
                    else {
                        codeFile.Append("UART_Clock\t=>\t2000000\t//\tUsed at UART, if FPPA > 1 , 则是Uart所在FPPA的频率\r\n");
                    }
                  
                }
                else if (ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 0)
                {
                    // Indexes 0, 1 and 3 give 1000000, indexes 2 and 4 give 500000, and index 5
                    // gives 250000. An index of -1 (SetPMode not in the list) or above 5 falls
                    // through to the final 500000.
                    codeFile.Append("UART_Clock\t=>\t1000000\t//\tUsed at UART, if FPPA > 1 , 则是Uart所在FPPA0的频率\r\n");
                }
                else if (ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 1)
                {
                    codeFile.Append("UART_Clock\t=>\t1000000\t//\tUsed at UART, if FPPA > 1 , 则是Uart所在FPPA0的频率\r\n");
                }
                else if (ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 2)
                {
                    codeFile.Append("UART_Clock\t=>\t500000\t//\tUsed at UART, if FPPA > 1 , 则是Uart所在FPPA0的频率\r\n");
                }
                else if (ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 3)
                {
                    codeFile.Append("UART_Clock\t=>\t1000000\t//\tUsed at UART, if FPPA > 1 , 则是Uart所在FPPA0的频率\r\n");
                }
                else if (ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 4)
                {
                    codeFile.Append("UART_Clock\t=>\t500000\t//\tUsed at UART, if FPPA > 1 , 则是Uart所在FPPA0的频率\r\n");
                }
                else if (ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 5)
                {
                    codeFile.Append("UART_Clock\t=>\t250000\t//\tUsed at UART, if FPPA > 1 , 则是Uart所在FPPA0的频率\r\n");
                }
                else
                {
                    codeFile.Append("UART_Clock\t=>\t500000\t//\tUsed at UART, if FPPA > 1 , 则是Uart所在FPPA0的频率\r\n");
                }

                // Defines the chip symbol and Chip_Name. XDM2801 and XDT0164 also define the
                // PMS164 symbol with the same value as their own, and a chip not listed here
                // writes neither line.
                if (SetChip == "MCU39X")
                {
                    codeFile.Append("MCU390\t=>\t0x3901\r\n");
                    codeFile.Append("Chip_Name\t=>\tMCU390\r\n");
                }
                else if (SetChip == "PFC161")
                {
                    codeFile.Append("PFC161\t=>\t0x161F\r\n");
                    codeFile.Append("Chip_Name\t=>\tPFC161\r\n");
                }
                else if (SetChip == "YFC1614")
                {
                    codeFile.Append("YFC1614\t=>\t0x4111\r\n");
                    codeFile.Append("Chip_Name\t=>\tYFC1614\r\n");
                }
                else if (SetChip == "PMS164")
                {
                    codeFile.Append("PMS164\t=>\t0x1642\r\n");
                    codeFile.Append("Chip_Name\t=>\tPMS164\r\n");
                }
                else if (SetChip == "PMS161")
                {
                    codeFile.Append("PMS161\t=>\t0x1611\r\n");
                    codeFile.Append("Chip_Name\t=>\tPMS161\r\n");
                }
                else if (SetChip == "PMS163")
                {
                    codeFile.Append("PMS163\t=>\t0x1631\r\n");
                    codeFile.Append("Chip_Name\t=>\tPMS163\r\n");
                }
                else if (SetChip == "XDM2801")
                {
                    codeFile.Append("PMS164\t=>\t0x1642\r\n");
                    codeFile.Append("XDM2801\t=>\t0x1642\r\n");
                    codeFile.Append("Chip_Name\t=>\tXDM2801\r\n");
                }
                else if (SetChip == "XDT0164")
                {
                    codeFile.Append("PMS164\t=>\t0x1642\r\n");
                    codeFile.Append("XDT0164\t=>\t0x1642\r\n");
                    codeFile.Append("Chip_Name\t=>\tXDT0164\r\n");
                }
                else if (SetChip == "PGC464")
                {
                    codeFile.Append("PGC464\t=>\t0x4641\r\n");
                    codeFile.Append("Chip_Name\t=>\tPGC464\r\n");
                }
                else if (SetChip == "PFC460")
                {
                    codeFile.Append("PFC460\t=>\t0x4601\r\n");
                    codeFile.Append("Chip_Name\t=>\tPFC460\r\n");
                }
                else if (SetChip == "MGU100") {
                    codeFile.Append("MGU100\t=>\t0x1001\r\n");
                    codeFile.Append("Chip_Name\t=>\tMGU100\r\n");
                }
                else if (SetChip == "PMS160")
                {
                    codeFile.Append("PMS160\t=>\t0x1601\r\n");
                    codeFile.Append("Chip_Name\t=>\tPMS160\r\n");
                }
                else if (SetChip == "PMS160B") {
                    // AppendLine ends lines with Environment.NewLine, which is \r\n on Windows,
                    // the same ending the explicit strings use elsewhere.
                    codeFile.AppendLine("PMS160B\t=>\t0x1602");
                    codeFile.AppendLine("Chip_Name\t=>\tPMS160B");
                }
                // CS_Sel is written only when a CS pin is set and the chip is neither PMS160 nor
                // PMS160B. It quotes the last three characters of SetCsPin, so a value ending in
                // PB3 yields 'PB3'. The value needs at least three characters, otherwise Substring
                // throws.
                if (SetChip != "PMS160" && SetChip != "PMS160B" && !(string.IsNullOrEmpty(ArgumentList.SetCsPin)))
                {
                    codeFile.Append("CS_Sel" + "\t" + "=>" + "\t" + "'" + ArgumentList.SetCsPin.Substring(ArgumentList.SetCsPin.Length - 3, 3) + "';\r\n");
                }

                // Maps the package name to its C_Package code. Any package not listed, including
                // null, falls to default and writes no C_Package line.
                switch (SetPack)
                {
                    case "U06":
                        codeFile.Append("C_Package\t=>\t0x5060;\t//U06\r\n");
                        break;
                    case "U06A":
                        codeFile.Append("C_Package\t=>\t0x506A;\t//U06A\r\n");
                        break;
                    case "U06B":
                        codeFile.Append("C_Package\t=>\t0x506B;\t//U06B\r\n");
                        break;
                    case "S08":
                        codeFile.Append("C_Package\t=>\t0xA080;\t//S08\r\n");
                        break;
                    case "S08A":
                        codeFile.Append("C_Package\t=>\t0xA08A;\t//S08A\r\n");
                        break;
                    case "S08B":
                        codeFile.Append("C_Package\t=>\t0xA08B;\t//S08B\r\n");
                        break;
                    case "S14":
                        codeFile.Append("C_Package\t=>\t0xA140;\t//S14\r\n");
                        break;
                    case "S16":
                        codeFile.Append("C_Package\t=>\t0xA160;\t//S16\r\n");
                        break;
                    case "S16A":
                        codeFile.Append("C_Package\t=>\t0xA16A;\t//S16A\r\n");
                        break;
                    case "S16B":
                        codeFile.Append("C_Package\t=>\t0xA16B;\t//S16B\r\n");
                        break;
                    case "S20/H20/T20":
                        codeFile.Append("C_Package\t=>\t0xA200;\t//S20/H20/T20\r\n");
                        break;
                    case "S24":
                        codeFile.Append("C_Package\t=>\t0xA240;\t//S24\r\n");
                        break;
                    case "S28/T28":
                        codeFile.Append("C_Package\t=>\t0xA280;\t//S28/T28\r\n");
                        break;
                    case "M10":
                        codeFile.Append("C_Package\t=>\t0x9100;\t//M10\r\n");
                        break;
                    case "EY10":
                        codeFile.Append("C_Package\t=>\t0x8100;\t//EY10\r\n");
                        break;
                    case "EY10B":
                        codeFile.Append("C_Package\t=>\t0x810B;\t//EY10B\r\n");
                        break;
                    case "2N06":
                        codeFile.Append("C_Package\t=>\t0x7060;\t//2N06\r\n");
                        break;
                    case "2N08":
                        codeFile.Append("C_Package\t=>\t0x7080;\t//2N08\r\n");
                        break;
                    case "2N08A":
                        codeFile.Append("C_Package\t=>\t0x708A;\t//2N08A\r\n");
                        break;
                    case "2N08B":
                        codeFile.Append("C_Package\t=>\t0x708B;\t//2N08B\r\n");
                        break;
                    case "J16A":
                        codeFile.Append("C_Package\t=>\t0x6160;\t//1J16A/2J16A\r\n");
                        break;
                    case "N10":
                        codeFile.Append("C_Package\t=>\t0x6100;\t//4N10\r\n");
                        break;
                    default:
                        break;
                }
                codeFile.Append("//---------------------------------------------------------\r\n");
                codeFile.Append("//下面定义系统使用，务必保证正确\r\n");
                // System_Clock uses the same per-chip values as the single-processing UART_Clock:
                // 1000000 for PMS160, 4000000 for PMS160B and 2000000 for all others.
                if (SetChip == "PMS160")
                {
                    codeFile.Append("System_Clock=>\t1000000;\t//系统时钟\r\n");
                }
                else if (SetChip == "PMS160B")
                {
                    codeFile.Append("System_Clock=>\t4000000;\t//系统时钟\r\n");
                }
                else {
                    codeFile.Append("System_Clock=>\t2000000;\t//系统时钟\r\n");
                  
                }

                if (ArgumentList.SetMultiPro == false)
                {
                    codeFile.Append("FPPA0_Duty\t=>\t1;\t\t\t//FPPA0 Duty\r\n");
                }
                else
                {
                    // In multi-processing mode the duty is the single character at index 1 of
                    // SetPMode, so SetPMode must be at least two characters long.
                    codeFile.Append("FPPA0_Duty\t=>\t" + ArgumentList.SetPMode.Substring(1, 1) + ";\t\t\t//FPPA0 Duty\r\n");
                }

                // The emitted expression divides 16000000 by System_Clock. A 2000000 clock gives
                // 8, 1000000 gives 16 and 4000000 gives 4.
                codeFile.Append("Enum{ System_DIV = 16000000/System_Clock, };\r\n");
                // delay_us(x) expands to .delay with x*System_Clock/FPPA0_Duty/1000000, and 1 when
                // that is not above zero. With a 2000000 clock and a duty of 1, delay_us(10) gives
                // 20, while delay_us(0) gives 0 and so falls back to 1.
                codeFile.Append("#define\tdelay_us(x)\t.delay\t(x)*System_Clock/FPPA0_Duty/1000000 > 0 ? (x)*System_Clock/FPPA0_Duty/1000000 : 1\t\t//FPPA0\tdelay us 定义\r\n");

                codeFile.Append("//---------------------------------------------------------\r\n");
                // Emits empty macro and expansion blocks with commented placeholders where the
                // user adds code in the generated project.
                codeFile.Append("Variable_Define_Lib\tMacro\t//相当于定义一些全局变量在库里，可在库里使用这些变量（如在Sleep_Run里使用）\r\n");
                codeFile.Append("\t//BYTE\tVariable;\t\r\n");
                codeFile.Append("EndM\r\n");
                codeFile.Append("//---------------------------------------------------------\r\n");

                codeFile.Append("Sleep_Run1\tExpand\t\t\t//省电模式定时扫描TK睡眠唤醒后，注意Sleep模式里时钟是IHRC/64\r\n");
                codeFile.Append("//------------------------\r\n");
                codeFile.Append("//--User can add code-----\r\n");
                codeFile.Append("//------------------------\r\n");
                codeFile.Append("//\r\n");
                codeFile.Append("//\tBreak;\t\t\t\t\t//可手动跳出Sleep_Mode()\r\n");
                codeFile.Append("endm\r\n");
                codeFile.Append("//-----------------\r\n");
                codeFile.Append("Sleep_Run2\tExpand\t\t\t//省电模式定时扫描TK再次进入睡眠，注意Sleep模式里时钟是IHRC/64\r\n");
                codeFile.Append("//------------------------\r\n");
                codeFile.Append("//--User can add code-----\r\n");
                codeFile.Append("//------------------------\r\n");
                codeFile.Append("//\r\n");
                codeFile.Append("//\tBreak;\t\t\t\t\t//可手动跳出Sleep_Mode()\r\n");
                codeFile.Append("endm\r\n");

                codeFile.Append("//---------------------------------------------------------\r\n");
                // Program_Mode is written only when both HaveMultiPro and SetMultiPro are true.
                // SetPMode is compared by value with PModeList entries 0 to 5, and any other value
                // gives mode 6, so PModeList must have an entry at every index these comparisons
                // reach.
                if (ArgumentList.HaveMultiPro == true && ArgumentList.SetMultiPro == true)
                {
                    if (ArgumentList.SetPMode == ArgumentList.PModeList[0])
                    {
                        codeFile.Append("\tProgram_Mode\tEQU\t0\t\t//\t/2,/2" + "\r\n\r\n");
                    }
                    else if (ArgumentList.SetPMode == ArgumentList.PModeList[1])
                    {
                        codeFile.Append("\tProgram_Mode\tEQU\t1\t\t//\t/2,/4,/4" + "\r\n\r\n");
                    }
                    else if (ArgumentList.SetPMode == ArgumentList.PModeList[2])
                    {
                        codeFile.Append("\tProgram_Mode\tEQU\t2\t\t//\t/4,/2,/4" + "\r\n\r\n");
                    }
                    else if (ArgumentList.SetPMode == ArgumentList.PModeList[3])
                    {
                        codeFile.Append("\tProgram_Mode\tEQU\t3\t\t//\t/2,/4,/8,/8" + "\r\n\r\n");
                    }
                    else if (ArgumentList.SetPMode == ArgumentList.PModeList[4])
                    {
                        codeFile.Append("\tProgram_Mode\tEQU\t4\t\t//\t/4,/2,/8,/8" + "\r\n\r\n");
                    }
                    else if (ArgumentList.SetPMode == ArgumentList.PModeList[5])
                    {
                        codeFile.Append("\tProgram_Mode\tEQU\t5\t\t//\t/8,/2,/4,/8" + "\r\n\r\n");
                    }
                    else
                    {
                        codeFile.Append("\tProgram_Mode\tEQU\t6\t\t//\t/4,/4,/4,/4" + "\r\n\r\n");
                    }
                }
                // The ADC alias block is emitted for every chip as conditional text. Which alias
                // applies is left to the definitions present when the generated project is built.
                codeFile.Append("#if\tdefined(ADCC)");
                codeFile.Append("\r\n");
                codeFile.Append("\t#if defined(ADCR)");
                codeFile.Append("\r\n");
                codeFile.Append("\t\tADCRH\tEQU\t\tADCR");
                codeFile.Append("\r\n");
                codeFile.Append("\t\tADCRL\tEQU\t\t0");
                codeFile.Append("\r\n");
                codeFile.Append("\t#else");
                codeFile.Append("\r\n");
                codeFile.Append("\t\tADCR\tEQU\t\tADCRH");
                codeFile.Append("\r\n");
                codeFile.Append("\t#endif");
                codeFile.Append("\r\n");
                codeFile.Append("#endif");
                codeFile.Append("\r\n\r\n");
                // Closes the include guard, with no trailing line break.
                codeFile.Append("#endif");

                // Encodes the whole text at once as GB2312, which covers the Chinese comment text,
                // and writes it through the stream opened above. The using block then closes the
                // file.
                byte[] encodedInfo = Encoding.GetEncoding("GB2312").GetBytes(codeFile.ToString());
                fs.Write(encodedInfo, 0, encodedInfo.Length);
            }
        }
        #endregion
    }
}
