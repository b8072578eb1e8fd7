/*
 * Builds a new firmware project folder from the chip chosen in SetChip, then offers to open it in
 * an external IDE. NewProjectGenerate creates the ProjectPath\ProjectName folder with Head and
 * Library subfolders and copies the chip's SRT library files from the application's
 * Asserts\Source\Library folder. It writes generated text files into that tree and finally starts
 * the IDE on the new .PRJ file. Create_extern_h_file and Create_pre_file each turn SetChip and the
 * ArgumentList settings into fixed lines of source text. The path fields set in NewProjectGenerate
 * (lib_srt_file, new_prj_file and the others) are shared state that the later steps and the IDE
 * launch read.
 */
using System;
using System.IO;
using AlvaRix_002.Common;
using AlvaRix_002.Model;
using System.Windows;
using System.Text;
using Microsoft.Win32;
using System.Diagnostics;

namespace AlvaRix_002.ViewModel
{
    /// <summary>
    /// MainViewModel
    /// </summary>
    public partial class MainViewModel : NotifyBase
    {
        /// <summary>
        /// Runs the whole new-project sequence: folders first, then chip-dependent library paths,
        /// copies and generated files, an .ini record, and an optional IDE launch. Every later step
        /// builds its path from ProjectPath + "\\" + ProjectName, so both must be set before this
        /// is called.
        /// </summary>
        private void NewProjectGenerate()
        {
            // Any exception from the folder, copy or file-writing steps lands in the outer catch
            // and is shown in full, and the remaining steps are skipped. Files already written
            // before the failure stay on disk.
            try
            {
                //新建
                Directory.CreateDirectory(ProjectPath + "\\" + ProjectName);
                // Directory.CreateDirectory also creates missing parent folders and does nothing
                // if the folder already exists, so regenerating over an existing project does not
                // fail here. Head receives the generated headers; Library receives the copied SRT
                // files.
                Directory.CreateDirectory(ProjectPath + "\\" + ProjectName + "\\Head");
                Directory.CreateDirectory(ProjectPath + "\\" + ProjectName + "\\Library");

               // Base folder for every source SRT copied below, resolved against the running
               // application's directory rather than the current working directory, so it works
               // wherever the program is launched from.
               string Source_String = AppDomain.CurrentDomain.BaseDirectory + "Asserts\\Source\\Library";


                //根据芯片类型来创建 库文件
                
                if (SetChip == "PGC464")
                {
                    // Each chip branch sets three paths that share one number: the source SRT, the
                    // header name under Head, and the SRT copy under Library. For example, the
                    // PGC464 setting gives Asserts\Source\Library\2606.SRT copied to
                    // Library\2606.SRT, with Head\PT_Lib_2606.h generated to match.
                    lib_srt_file = Source_String + "\\2606.SRT";
                    new_lib_h_file = ProjectPath + "\\" + ProjectName + "\\Head\\PT_Lib_2606.h";
                    new_lib_srt_file = ProjectPath + "\\" + ProjectName + "\\Library\\2606.SRT";
                }
                else if (SetChip == "PFC161")
                {
                    lib_srt_file = Source_String + "\\2407.SRT";
                    new_lib_h_file = ProjectPath + "\\" + ProjectName + "\\Head\\PT_Lib_2407.h";
                    new_lib_srt_file = ProjectPath + "\\" + ProjectName + "\\Library\\2407.SRT";
                }
                else if (SetChip == "PMS164" || SetChip == "MCU39X" || SetChip == "XDM2801" || SetChip == "XDT0164")
                {
                    // MCU39X, XDM2801 and XDT0164 use the PMS164 library; their PRE files include
                    // PT_Lib_2031.h.
                    lib_srt_file = Source_String + "\\2031.SRT";
                    // The header name chosen here, PT_Lib_2031.h, is the one the PRE text for
                    // MCU39X, PMS164, XDM2801 and XDT0164 includes, so the two must stay in step
                    // if either is renamed.
                    new_lib_h_file = ProjectPath + "\\" + ProjectName + "\\Head\\PT_Lib_2031.h";
                    new_lib_srt_file = ProjectPath + "\\" + ProjectName + "\\Library\\2031.SRT";
                }
                else if (SetChip == "PMS161")
                {
                    lib_srt_file = Source_String + "\\2048.SRT";
                    new_lib_h_file = ProjectPath + "\\" + ProjectName + "\\Head\\PT_Lib_2048.h";
                    new_lib_srt_file = ProjectPath + "\\" + ProjectName + "\\Library\\2048.SRT";
                }
                else if (SetChip == "PMS163")
                {
                    lib_srt_file = Source_String + "\\2049.SRT";
                    new_lib_h_file = ProjectPath + "\\" + ProjectName + "\\Head\\PT_Lib_2049.h";
                    new_lib_srt_file = ProjectPath + "\\" + ProjectName + "\\Library\\2049.SRT";
                }
                //头文件拷贝
                new_extern_h_file = ProjectPath + "\\" + ProjectName + "\\Head\\extern.h";
                // extern.h is written with a fixed name; the PFC161 and PMS163 PRE files include
                // it as .\Head\extern.h.
                Create_extern_h_file(new_extern_h_file);
                // Receives the header path picked by the chip branch above, so this call depends
                // on SetChip having matched one of those branches.
                Create_lib_h_file(new_lib_h_file);
                // Overwrite is true, so generating into an existing project replaces the Library
                // copy instead of throwing.
                File.Copy(lib_srt_file, new_lib_srt_file, true);
                FileInfo fileInfo1 = new FileInfo(new_lib_srt_file);
                // File.Copy keeps the source file's last-write time; this stamps the copy with the
                // current time instead. The same step follows each of the three copies in this
                // method.
                fileInfo1.LastWriteTimeUtc = DateTime.UtcNow;
                //库拷贝
                lib_srt_ver_file = Source_String + "\\PT_Lib_1.6C.SRT";
                // This version library is copied for every chip and goes into the project root,
                // not into Library.
                new_lib_ver_srt_file = ProjectPath + "\\" + ProjectName + "\\PT_Lib_1.6C.SRT";
                File.Copy(lib_srt_ver_file, new_lib_ver_srt_file, true);
                FileInfo fileInfo2 = new FileInfo(new_lib_ver_srt_file);
                fileInfo2.LastWriteTimeUtc = DateTime.UtcNow;
                //预处理文件拷贝
                new_pre_file = ProjectPath + "\\" + ProjectName + "\\" + ProjectName + ".PRE";
                // Written after the headers exist; its #include lines use paths relative to the
                // project folder (.\Head\...), which match the files created above.
                Create_pre_file(new_pre_file);

                //寄存器头文件拷贝
                RegisterCheck();

                new_user_function_file = ProjectPath + "\\" + ProjectName + "\\User_Function.C";
                // User_Function.C goes into the project root next to the main .C file.
                Create_user_function_File(new_user_function_file);
                //串口库拷贝
                uart_srt_file = Source_String + "\\UART.SRT";
                new_uart_srt_file = ProjectPath + "\\" + ProjectName + "\\Library\\UART.SRT";
                // UART.SRT is copied for every chip into Library, overwriting an older copy, and
                // then restamped like the other libraries.
                File.Copy(uart_srt_file, new_uart_srt_file, true);
                FileInfo fileInfo3 = new FileInfo(new_uart_srt_file);
                fileInfo3.LastWriteTimeUtc = DateTime.UtcNow;
                //工程文件拷贝
                new_touch_demo_file = ProjectPath + "\\" + ProjectName + "\\" + ProjectName + ".C";
                // The main C file and the project file are both named after ProjectName, e.g.
                // ProjectName "Demo" gives Demo.C and Demo.PRJ in the Demo folder.
                Create_touch_demo_file(new_touch_demo_file);
                new_prj_file = ProjectPath + "\\" + ProjectName + "\\" + ProjectName + ".PRJ";
                // new_prj_file is kept in a field because the IDE launch below passes exactly this
                // path.
                Create_prj_file(new_prj_file);
                //记录用户操作
                SetParameters(ProjectPath + "\\" + ProjectName + "\\" + ProjectName + ".ini");



                //询问一下生成是否能打开
                if (MessageBox.Show("代码生成成功,是否使用IDE运行？", "提示：", MessageBoxButton.OKCancel, MessageBoxImage.Asterisk) == MessageBoxResult.OK)
                {
                    // A separate try keeps launch failures apart from generation failures: the
                    // project is already on disk, so only a short launch error is shown.
                    try
                    {
                        // IDE_Path must name an existing file; if not, the user is told to install
                        // the IDE and the method returns with the project still generated.
                        if (!File.Exists(IDE_Path))
                        {
                            MessageBox.Show("未能发现相应版本IDE，请先安装IDE !", "提示：", MessageBoxButton.OK, MessageBoxImage.Error);
                            return;
                        }
                        // Checks that the project file written above really exists before handing
                        // it to the IDE.
                        if (!File.Exists(new_prj_file))
                        {
                            MessageBox.Show("程序文件出错 !", "提示：", MessageBoxButton.OK, MessageBoxImage.Error);
                            return;
                        }

                        Process p1 = new Process();
                        p1.StartInfo.FileName = IDE_Path;
                        // The project path is wrapped in double quotes so a ProjectPath containing
                        // spaces still arrives as one argument after -c, e.g. -c "C:\My
                        // Projects\Demo\Demo.PRJ".
                        p1.StartInfo.Arguments = "-c " + "\"" + new_prj_file + "\"";
                        // With UseShellExecute false the IDE executable is started directly rather
                        // than through the shell, so FileName must be the program itself.
                        p1.StartInfo.UseShellExecute = false;
                        p1.Start();
                        // Close only frees this Process object's resources; the IDE keeps running.
                        p1.Close();
                    }
                    catch
                    {
                        MessageBox.Show("Error running IDE !", "err：", MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                // ex.ToString() shows the exception type, message and stack trace, not only the
                // message.
                MessageBox.Show(ex.ToString());
            }
        }   
        
        /// <summary>
        /// extern.h 头文件生成
        /// </summary>
        /// <param name="outputFile"></param>
        private void Create_extern_h_file(string outputFile)
        {
            // Text is collected in a StringBuilder and encoded once at the end, then written to
            // the stream in a single Write call.
            StringBuilder writer = new StringBuilder();
            // FileMode.Create makes a new file or truncates an existing one, so a rerun replaces
            // extern.h entirely.
            using (FileStream fs = new FileStream(outputFile, FileMode.Create))
            {
                writer.Append("\r\n");
                writer.Append("#ifndef\textern_h\r\n");
                writer.Append("#define\textern_h\r\n\r\n");
                writer.Append("System_Clock\t=>\t2000000\t//\tUsed at UART, PS2, ...\r\n");
                // Adds the chip definition lines for the selected chip; if SetChip matches none of
                // these values, no chip lines are written and the rest of the file is still
                // produced.
                if (SetChip == "MCU39X")
                {
                    writer.Append("MCU390\t=>\t0x3901\r\n");
                    writer.Append("Chip_Name\t=>\tMCU390\r\n");
                }
                else if (SetChip == "PFC161")
                {
                    writer.Append("PFC161\t=>\t0x161F\r\n");
                    writer.Append("Chip_Name\t=>\tPFC161\r\n");
                }
                else if (SetChip == "PMS164")
                {
                    writer.Append("PMS164\t=>\t0x1642\r\n");
                    writer.Append("Chip_Name\t=>\tPMS164\r\n");
                }
                else if (SetChip == "PMS161")
                {
                    writer.Append("PMS161\t=>\t0x1611\r\n");
                    writer.Append("Chip_Name\t=>\tPMS161\r\n");
                }
                else if (SetChip == "XDM2801")
                {
                    // XDM2801 and XDT0164 also define PMS164 with the same value as their own
                    // name, matching their use of the PMS164 library (PT_Lib_2031.h).
                    writer.Append("PMS164\t=>\t0x1642\r\n");
                    writer.Append("XDM2801\t=>\t0x1642\r\n");
                    writer.Append("Chip_Name\t=>\tXDM2801\r\n");
                }
                else if (SetChip == "XDT0164")
                {
                    writer.Append("PMS164\t=>\t0x1642\r\n");
                    writer.Append("XDT0164\t=>\t0x1642\r\n");
                    writer.Append("Chip_Name\t=>\tXDT0164\r\n");
                }
                else if (SetChip == "PGC464")
                {
                    writer.Append("PGC464\t=>\t0x4641\r\n");
                    writer.Append("Chip_Name\t=>\tPGC464\r\n");
                }
                else if (SetChip == "PMS163")
                {
                    writer.Append("PMS163\t=>\t0x1631\r\n");
                    writer.Append("Chip_Name\t=>\tPMS163\r\n");
                }
                // CS_Sel is written only when a CS pin was chosen; an empty or null SetCsPin
                // leaves it out.
                if (!string.IsNullOrEmpty(ArgumentList.SetCsPin))
                {
                    // The pin is wrapped in single quotes so the PRE conditions such as #if
                    // CS_Sel=='PA7' can compare against it. For example, SetCsPin "PA7" gives the
                    // line CS_Sel => 'PA7', and the PFC161 PRE then selects .Code_Option CS_Sel
                    // PA7.
                    writer.Append("CS_Sel\t=>\t'" + ArgumentList.SetCsPin + "';\r\n");
                }
                writer.Append("//---------------------------------------------------------\r\n");
                // From here the text is the same for every chip: an empty variable macro and two
                // sleep hooks, Sleep_Run1 and Sleep_Run2, left for the user to fill in.
                writer.Append("Variable_Define_Lib\tMacro\t//相当于定义一些全局变量在库里，可在库里使用这些变量（如在Sleep_Run里使用）\r\n");
                writer.Append("\t//BYTE\tVariable;\t\r\n");
                writer.Append("EndM\r\n");
                writer.Append("//---------------------------------------------------------\r\n");
                writer.Append("Sleep_Run1\tExpand\t\t\t//省电模式定时扫描TK睡眠唤醒后，注意Sleep模式里时钟是IHRC/64\r\n");
                writer.Append("//------------------------\r\n");
                writer.Append("//--User can add code-----\r\n");
                writer.Append("//------------------------\r\n");
                writer.Append("//\r\n");
                writer.Append("//\tBreak;\t\t\t\t\t//可手动跳出Sleep_Mode()\r\n");
                writer.Append("endm\r\n");
                writer.Append("//-----------------\r\n");
                writer.Append("Sleep_Run2\tExpand\t\t\t//省电模式定时扫描TK再次进入睡眠，注意Sleep模式里时钟是IHRC/64\r\n");
                writer.Append("//------------------------\r\n");
                writer.Append("//--User can add code-----\r\n");
                writer.Append("//------------------------\r\n");
                writer.Append("//\r\n");
                writer.Append("//\tBreak;\t\t\t\t\t//可手动跳出Sleep_Mode()\r\n");
                writer.Append("endm\r\n");
                writer.Append("//---------------------------------------------------------\r\n");
                // Defines ADCRH/ADCRL or ADCR from whichever of ADCR or ADCRH the chip provides,
                // so generated code can use ADCRH on chips with either register name.
                writer.Append("#if\tdefined(ADCC)\r\n");
                writer.Append("\t#if defined(ADCR)\r\n");
                writer.Append("\t\tADCRH\tEQU\t\tADCR\r\n");
                writer.Append("\t\tADCRL\tEQU\t\t0\r\n");
                writer.Append("\t#else\r\n");
                writer.Append("\t\tADCR\tEQU\t\tADCRH\r\n");
                writer.Append("\t#endif\r\n");
                writer.Append("#endif\r\n\r\n");
                // Closes the #ifndef extern_h guard opened at the top; the file ends without a
                // trailing line break.
                writer.Append("#endif");
                // Encoding.Default is whatever the running platform reports, so the bytes of the
                // Chinese comment text depend on it.
                byte[] Buffer = Encoding.Default.GetBytes(writer.ToString());
                fs.Write(Buffer, 0, Buffer.Length);
            }
        }        
        
        /// <summary>
        /// pre_file 文件生成
        /// </summary>
        /// <param name="outputFile"></param>
        private void Create_pre_file(string outputFile)
        {
            // Same pattern as Create_extern_h_file: build all text, then write it once into a file
            // that FileMode.Create truncates or creates.
            StringBuilder writer = new StringBuilder();
            using (FileStream fs = new FileStream(outputFile, FileMode.Create))
            {
                writer.Append("\r\n");
                // One branch per chip writes its #include lines, .CHIP line and code options; all
                // branches then share the fixed tail written after the if-chain.
                if (SetChip == "PFC161")
                {
                    writer.Append("#include\t\".\\Head\\extern.h\"\r\n");
                    writer.Append("#include\t\".\\Head\\PT_Lib_2407.h\"\r\n");
                    writer.Append(".CHIP\tPFC161\r\n");
                    writer.Append("//.CHIP\tChip_Name\r\n");
                    writer.Append("//{{PADAUK_CODE_OPTION\r\n");
                    writer.Append("\t.Code_Option\tComparator_Edge\tAll_Edge\r\n");
                    writer.Append("\t.Code_Option\tLVR\t\t2.5V\r\n");
                    writer.Append("\t#if\tCS_Sel=='PA7'\r\n");
                    writer.Append("\t\t.Code_Option\tCS_Sel\t\tPA7\r\n");
                    writer.Append("\t#elseif\tCS_Sel=='PB7'\r\n");
                    writer.Append("\t\t.Code_Option\tCS_Sel\t\tPB7\r\n");
                    writer.Append("\t#endif\r\n");
                    // An empty or "PB0" wake pin selects PA0 as Interrupt_Src0; any other value is
                    // copied verbatim after a note line. For example, "PA5" gives Interrupt_Src0
                    // PA5, and "PB0" gives PA0.
                    if (string.IsNullOrEmpty(ArgumentList.SetWakeTWatchPin) || ArgumentList.SetWakeTWatchPin == "PB0")
                    {
                        writer.Append("\t.Code_Option\tInterrupt_Src0\tPA0\r\n");
                    }
                    else
                    {
                        writer.Append("\t\\此处为UART通讯端口，请勿更改\r\n");
                        // In this branch and the next three the pin is written as chosen (e.g.
                        // PA5), unlike PMS161, PGC464 and PMS163, which insert a dot.
                        writer.Append("\t.Code_Option\tInterrupt_Src0\t" + ArgumentList.SetWakeTWatchPin + "\r\n");
                    }                    
                    writer.Append("\r\n");
                    writer.Append("\t.Code_Option\tTMx_Bit\t\t6BIT\r\n");
                    writer.Append("\t.Code_Option\tTMx_Source\t16MHz\r\n");
                    writer.Append("\t.Code_Option\tGPC_PWM\t\tDisable\r\n");
                    writer.Append("\t.Code_Option\tPA3_PA4_Drive\tNormal\r\n");
                    // EMI is enabled only when SetEMI sits at index 0 of EnableList; any other
                    // index, including no match, writes Disable.
                    if (ArgumentList.EnableList.IndexOf(ArgumentList.SetEMI) == 0)
                    {
                        writer.Append("\t.Code_Option\tEMI\t\tEnable\r\n");
                    }
                    else
                    {
                        writer.Append("\t.Code_Option\tEMI\t\tDisable\r\n");
                    }
                    writer.Append("\t.Code_Option\tSecurity\tEnable\t\t// Security 7/8 words Enable\r\n");
                }
                else if (SetChip == "MCU39X")
                {
                    // MCU39X includes only the library header, not extern.h, and writes MCU390 as
                    // the chip name.
                    writer.Append("#include\t\".\\Head\\PT_Lib_2031.h\"\r\n");
                    writer.Append(".CHIP\tMCU390\r\n");
                    writer.Append("//.CHIP\tChip_Name\r\n");
                    writer.Append("//{{PADAUK_CODE_OPTION\r\n");
                    writer.Append("//-------------------不可更改-------------------------------------\r\n");
                    // Same wake-pin rule as the PFC161 branch: empty or "PB0" maps to PA0,
                    // anything else is used as given.
                    if (string.IsNullOrEmpty(ArgumentList.SetWakeTWatchPin) || ArgumentList.SetWakeTWatchPin == "PB0")
                    {
                        writer.Append("\t.Code_Option\tInterrupt_Src0\tPA0\r\n");
                    }
                    else
                    {
                        writer.Append("\t\\此处为UART通讯端口，请勿更改\r\n");
                        writer.Append("\t.Code_Option\tInterrupt_Src0\t" + ArgumentList.SetWakeTWatchPin + "\r\n");
                    }                    
                    writer.Append("\r\n");
                    writer.Append("//-----------------------------------------------------------------\r\n");
                    writer.Append("\t.Code_Option\tComparator_Edge\tAll_Edge\r\n");
                    writer.Append("\t.Code_Option\tPA7_Sel\t\tAs_CS\r\n");
                    writer.Append("\t.Code_Option\tGPC_PWM\t\tDisable\r\n");
                    writer.Append("\t.Code_Option\tTMx_Bit\t\t6BIT\r\n");
                    writer.Append("\t.Code_Option\tTMx_Source\t16MHz\r\n");
                    writer.Append("\t.Code_Option\tDrive\t\tNormal\r\n");
                    writer.Append("\t.Code_Option\tSecurity\tDisable\t\t// Security Disable\r\n");
                    writer.Append("\t.Code_Option\tLVR\t\t2.0V\r\n");
                }
                else if (SetChip == "PMS164")
                {
                    writer.Append("#include\t\".\\Head\\PT_Lib_2031.h\"\r\n");
                    writer.Append(".CHIP\tPMS164\r\n");
                    writer.Append("//.CHIP\tChip_Name\r\n");
                    writer.Append("//{{PADAUK_CODE_OPTION\r\n");
                    if (string.IsNullOrEmpty(ArgumentList.SetWakeTWatchPin) || ArgumentList.SetWakeTWatchPin == "PB0")
                    {
                        writer.Append("\t.Code_Option\tInterrupt_Src0\tPA0\r\n");
                    }
                    else
                    {
                        writer.Append("\t\\此处为UART通讯端口，请勿更改\r\n");
                        writer.Append("\t.Code_Option\tInterrupt_Src0\t" + ArgumentList.SetWakeTWatchPin + "\r\n");
                    }                    
                    writer.Append("\r\n");
                    writer.Append("//-----------------------------------------------------------------\r\n");
                    writer.Append("\t.Code_Option\tComparator_Edge\tAll_Edge\r\n");
                    writer.Append("\t.Code_Option\tPA7_Sel\t\tAs_CS\r\n");
                    writer.Append("\t.Code_Option\tGPC_PWM\t\tDisable\r\n");
                    writer.Append("\t.Code_Option\tTMx_Bit\t\t6BIT\r\n");
                    writer.Append("\t.Code_Option\tTMx_Source\t16MHz\r\n");
                    writer.Append("\t.Code_Option\tDrive\t\tNormal\r\n");
                    writer.Append("\t.Code_Option\tSecurity\tDisable\t\t// Security Disable\r\n");
                    writer.Append("\t.Code_Option\tLVR\t\t2.0V\r\n");
                }
                else if (SetChip == "PMS161")
                {
                    // PMS161 uses the 2048 library header, matching the PMS161 branch of
                    // NewProjectGenerate.
                    writer.Append("#include\t\".\\Head\\PT_Lib_2048.h\"\r\n");
                    writer.Append(".CHIP\tPMS161\r\n");
                    writer.Append("//.CHIP\tChip_Name\r\n");
                    writer.Append("//{{PADAUK_CODE_OPTION\r\n");
                    writer.Append("\t.Code_Option\tSecurity\tDisable\t\t// Security Disable\r\n");
                    writer.Append("\t.Code_Option\tLVR\t\t2.2V\r\n");

                    // Same EMI rule as the PFC161 branch: only index 0 in EnableList writes
                    // Enable.
                    if (ArgumentList.EnableList.IndexOf(ArgumentList.SetEMI) == 0)
                    {
                        writer.Append("\t.Code_Option\tEMI\t\tEnable\r\n");
                    }
                    else
                    {
                        writer.Append("\t.Code_Option\tEMI\t\tDisable\r\n");
                    }
                    writer.Append("\t.Code_Option\tPA7_Sel\t\tAs_CS\r\n");

                    // PMS161 writes pins in dotted form and, unlike the branches above, has no
                    // "PB0" special case: an empty pin gives PA.0.
                    if (string.IsNullOrEmpty(ArgumentList.SetWakeTWatchPin))
                    {
                        writer.Append("\t.Code_Option\tInterrupt_Src0\tPA.0\r\n");
                    }
                    else
                    {
                        // Insert(2, ".") turns a pin such as "PB5" into "PB.5" by inserting a dot
                        // after the first two characters.
                        writer.Append("\t.Code_Option\tInterrupt_Src0\t" + ArgumentList.SetWakeTWatchPin.Insert(2, ".") + "\r\n");
                    }
                }
                else if (SetChip == "XDM2801")
                {
                    writer.Append("#include\t\".\\Head\\PT_Lib_2031.h\"\r\n");
                    writer.Append(".CHIP\tXDM2801\r\n");
                    writer.Append("//.CHIP\tChip_Name\r\n");
                    writer.Append("//{{PADAUK_CODE_OPTION\r\n");
                    writer.Append("//-------------------不可更改-------------------------------------\r\n");
                    if (string.IsNullOrEmpty(ArgumentList.SetWakeTWatchPin) || ArgumentList.SetWakeTWatchPin == "PB0")
                    {
                        writer.Append("\t.Code_Option\tInterrupt_Src0\tPA0\r\n");
                    }
                    else
                    {
                        writer.Append("\t\\此处为UART通讯端口，请勿更改\r\n");
                        writer.Append("\t.Code_Option\tInterrupt_Src0\t" + ArgumentList.SetWakeTWatchPin + "\r\n");
                    } 
                    writer.Append("\r\n");
                    writer.Append("//-----------------------------------------------------------------\r\n");
                    writer.Append("\t.Code_Option\tComparator_Edge\tAll_Edge\r\n");
                    writer.Append("\t.Code_Option\tPA7_Sel\t\tAs_CS\r\n");
                    writer.Append("\t.Code_Option\tGPC_PWM\t\tDisable\r\n");
                    writer.Append("\t.Code_Option\tTMx_Bit\t\t6BIT\r\n");
                    writer.Append("\t.Code_Option\tTMx_Source\t16MHz\r\n");
                    writer.Append("\t.Code_Option\tDrive\t\tNormal\r\n");
                    writer.Append("\t.Code_Option\tSecurity\tDisable\t\t// Security Disable\r\n");
                    writer.Append("\t.Code_Option\tLVR\t\t2.0V\r\n");
                }
                else if (SetChip == "XDT0164")
                {
                    writer.Append("#include\t\".\\Head\\PT_Lib_2031.h\"\r\n");
                    writer.Append(".CHIP\tXDT0164\r\n");
                    writer.Append("//.CHIP\tChip_Name\r\n");
                    writer.Append("//{{PADAUK_CODE_OPTION\r\n");
                    writer.Append("//-------------------不可更改-------------------------------------\r\n");
                    if (string.IsNullOrEmpty(ArgumentList.SetWakeTWatchPin) || ArgumentList.SetWakeTWatchPin == "PB0")
                    {
                        writer.Append("\t.Code_Option\tInterrupt_Src0\tPA0\r\n");
                    }
                    else
                    {
                        writer.Append("\t\\此处为UART通讯端口，请勿更改\r\n");
                        writer.Append("\t.Code_Option\tInterrupt_Src0\t" + ArgumentList.SetWakeTWatchPin + "\r\n");
                    }  
 
                    writer.Append("\r\n");
                    writer.Append("//-----------------------------------------------------------------\r\n");
                    writer.Append("\t.Code_Option\tComparator_Edge\tAll_Edge\r\n");
                    writer.Append("\t.Code_Option\tPA7_Sel\t\tAs_CS\r\n");
                    writer.Append("\t.Code_Option\tGPC_PWM\t\tDisable\r\n");
                    writer.Append("\t.Code_Option\tTMx_Bit\t\t6BIT\r\n");
                    writer.Append("\t.Code_Option\tTMx_Source\t16MHz\r\n");
                    writer.Append("\t.Code_Option\tDrive\t\tNormal\r\n");
                    writer.Append("\t.Code_Option\tSecurity\tDisable\t\t// Security Disable\r\n");
                    writer.Append("\t.Code_Option\tLVR\t\t2.0V\r\n");
                    if (ArgumentList.EnableList.IndexOf(ArgumentList.SetEMI) == 0)
                    {
                        writer.Append("\t.Code_Option\tEMI\t\tEnable\r\n");
                    }
                    else
                    {
                        writer.Append("\t.Code_Option\tEMI\t\tDisable\r\n");
                    }
                }
                else if (SetChip == "PGC464")
                {
                    // PGC464 writes no #include lines, and its .CHIP name carries a trailing
                    // underscore.
                    writer.Append(".CHIP PGC464_\r\n");
                    writer.Append("//.CHIP\tChip_Name\r\n");
                    writer.Append("//{{PADAUK_CODE_OPTION\r\n");
                    writer.Append("\t.Code_Option\tLVR\t\t2.5V\r\n");
                    // The CS pin is written here without quotes or a dot; an empty SetCsPin leaves
                    // the value blank.
                    writer.Append("\t.Code_Option\tCS_Sel\t\t" + ArgumentList.SetCsPin + "\r\n");
                    writer.Append("\t.Code_Option\tComparator_Edge\tAll_Edge\r\n");
                    writer.Append("\t.Code_Option\tGPC_P_In\tPA.4\r\n");
                    writer.Append("\t.Code_Option\tPWM_Source\t16MHz\r\n");
                    writer.Append("\t.Code_Option\tLPWM_Source\t16MHz\r\n");
                    writer.Append("\t.Code_Option\tOPA_PWM\t\tDisable\r\n");
                    writer.Append("\t.Code_Option\tTM2C[3:2]=1\tPB2\r\n");
                    writer.Append("\t.Code_Option\tTMx_Bit\t\t6BIT\r\n");
                    writer.Append("\t.Code_Option\tTMx_Source\t16MHz\r\n");
                    // PGC464 has two interrupt sources. With no wake pin, Src1 is PA.4 and Src0 is
                    // PA.0.
                    if (string.IsNullOrEmpty(ArgumentList.SetWakeTWatchPin))
                    {
                        writer.Append("\t.Code_Option\tInterrupt_Src1\tPA.4\r\n");
                        writer.Append("\t.Code_Option\tInterrupt_Src0\tPA.0\r\n");
                    }
                    else if (ArgumentList.SetWakeTWatchPin == "PA0" || ArgumentList.SetWakeTWatchPin == "PB5" || ArgumentList.SetWakeTWatchPin == "PA2" || ArgumentList.SetWakeTWatchPin == "PA7")
                    {
                        // PA0, PB5, PA2 and PA7 go to Src0 while Src1 stays PA.4; for example
                        // "PA2" gives Interrupt_Src0 PA.2.
                        writer.Append("\t.Code_Option\tInterrupt_Src1\tPA.4\r\n");
                        writer.Append("\t.Code_Option\tInterrupt_Src0\t" + ArgumentList.SetWakeTWatchPin.Insert(2, ".") + "\r\n");
                    }
                    else
                    {
                        // Any other pin goes to Src1 and Src0 stays PA.0; for example "PB1" gives
                        // Interrupt_Src1 PB.1.
                        writer.Append("\t.Code_Option\tInterrupt_Src1\t" + ArgumentList.SetWakeTWatchPin.Insert(2, ".") + "\r\n");
                        writer.Append("\t.Code_Option\tInterrupt_Src0\tPA.0\r\n");
                    }
                    writer.Append("\t.Code_Option\tFPPA\t\t1-FPPA\r\n");
                    if (ArgumentList.EnableList.IndexOf(ArgumentList.SetEMI) == 0)
                    {
                        writer.Append("\t.Code_Option\tEMI\t\tEnable\r\n");
                    }
                    else
                    {
                        writer.Append("\t.Code_Option\tEMI\t\tDisable\r\n");
                    }
                    writer.Append("\t.Code_Option\tSecurity\tDisable\t\t// Security Disable\r\n");
                }
                else if (SetChip == "PMS163")
                {
                    // PMS163 includes extern.h first so the CS_Sel value defined there is known
                    // when the #if lines below compare it.
                    writer.Append("#include\t\".\\Head\\extern.h\"\r\n");
                    writer.Append("#include\t\".\\Head\\PT_Lib_2049.h\"\r\n");
                    writer.Append(".CHIP\tPMS163\r\n");
                    writer.Append("//.CHIP\tChip_Name\r\n");
                    writer.Append("//{{PADAUK_CODE_OPTION\r\n");
                    writer.Append("\t.Code_Option\tLVR\t\t2.5V\r\n");
                    writer.Append("\t.Code_Option\tComparator_Edge\tAll_Edge\r\n");
                    writer.Append("\t.Code_Option\tICE_Set\t\tPA7_as_CS\t// At ICE, use PA7 as CS pin\r\n");
                    // Chooses the CS code option from the quoted CS_Sel in extern.h: 'PA6' or
                    // 'PA0'.
                    writer.Append("\t#if\tCS_Sel=='PA6'\r\n");
                    writer.Append("\t\t.Code_Option\tCS_Sel\t\tPA6\r\n");
                    writer.Append("\t#elseif\tCS_Sel=='PA0'\r\n");
                    writer.Append("\t\t.Code_Option\tCS_Sel\t\tPA0\r\n");
                    writer.Append("\t#endif\r\n");
                    writer.Append("\t.Code_Option\tGPC_PWM\t\tDisable\r\n");
                    writer.Append("\t.Code_Option\tPWM_Source\t16MHz\r\n");
                    // Same two-source scheme as PGC464 but with PB.0 as the Src1 default, and only
                    // PA0 and PB5 are routed to Src0.
                    if (string.IsNullOrEmpty(ArgumentList.SetWakeTWatchPin))
                    {
                        writer.Append("\t.Code_Option\tInterrupt_Src1\tPB.0\r\n");
                        writer.Append("\t.Code_Option\tInterrupt_Src0\tPA.0\r\n");
                    }
                    else if (ArgumentList.SetWakeTWatchPin == "PA0" || ArgumentList.SetWakeTWatchPin == "PB5")
                    {
                        // For example, "PB5" gives Src1 PB.0 and Src0 PB.5.
                        writer.Append("\t.Code_Option\tInterrupt_Src1\tPB.0\r\n");
                        writer.Append("\t.Code_Option\tInterrupt_Src0\t" + ArgumentList.SetWakeTWatchPin.Insert(2, ".") + "\r\n");
                    }
                    else
                    {
                        // For example, "PA3" gives Src1 PA.3 and Src0 PA.0.
                        writer.Append("\t.Code_Option\tInterrupt_Src1\t" + ArgumentList.SetWakeTWatchPin.Insert(2, ".") + "\r\n");
                        writer.Append("\t.Code_Option\tInterrupt_Src0\tPA.0\r\n");
                    }
                    writer.Append("\t.Code_Option\tBootup_Time\tFast\r\n");
                    writer.Append("\t.Code_Option\tPB7_Drive\tStrong\r\n");
                    writer.Append("\t.Code_Option\tPB4_Drive\tNormal\r\n");
                    if (ArgumentList.EnableList.IndexOf(ArgumentList.SetEMI) == 0)
                    {
                        writer.Append("\t.Code_Option\tEMI\t\tEnable\r\n");
                    }
                    else
                    {
                        writer.Append("\t.Code_Option\tEMI\t\tDisable\r\n");
                    }
                    writer.Append("\t.Code_Option\tSecurity\tDisable\t\t// Security Disable\r\n");
                }
                // Shared tail for every chip: it closes the code-option block opened by the //{{
                // marker in each branch. If SetChip matched no branch, the file holds only the
                // leading blank line and this tail.
                writer.Append("\r\n");
                writer.Append("//---------------------单线侦错------------------------------------\r\n");
                writer.Append("//\t.Load_Ref       Debug(PA.0)           // 预设以 PA.0 作通讯脚位。\r\n");
                writer.Append("//-----------------------------------------------------------------\r\n");
                writer.Append("//}}PADAUK_CODE_OPTION\r\n");
                writer.Append("\r\n");
                writer.Append("//\t----------- IMPORTANT -------------\r\n");
                writer.Append("//\tPlease don't change the follow code\r\n");
                writer.Append("//\tIt only be used for internal Mini-C\r\n");
                writer.Append("//\t-----------------------------------\r\n");
                writer.Append("\r\n");
                // These startup, ROM address and interrupt lines are written identically for every
                // chip, after the code options.
                writer.Append("\t.JMP\tFPPA0\t<?>, 0\r\n");
                writer.Append(".ROMADR\t0x10\r\n");
                writer.Append("\t.PUT\tInterrupt <reti>, 8\r\n");
                writer.Append("\r\n");
                writer.Append("#pragma Disable ICE_LIB_Intr\r\n");
                writer.Append("//#pragma\tdisable\tlogic\r\n");
                // Encoded with Encoding.Default like extern.h, so both generated files use the
                // same byte encoding on a given platform.
                byte[] Buffer = Encoding.Default.GetBytes(writer.ToString());
                fs.Write(Buffer, 0, Buffer.Length);
            }
        }
    }
}
