/*
 * Generates an English-language touch-slider project on disk. CodeGeneratorEn creates the project
 * folder with Header and Library subfolders, writes the header, C, PRE, PRJ and ini files through
 * helper methods, copies four library files out of the TouchSliderLibrary assembly, and then
 * offers to open the project in the IDE. Create_extern_h_file_En is one of those helpers: it
 * assembles Extern.H in memory and writes it in one go. Three RegSet methods mark a port pin in
 * register strings kept on the view model by writing "1" at a fixed character position; those Reg_
 * fields are shared with the rest of the partial class. Any exception during generation is caught
 * and shown in a message box, so a failed run can leave a partly written folder.
 */
using Microsoft.Win32;
using Newtonsoft.Json;
using AlvaRix.Common;
using AlvaRix.TouchSliderSample.Model;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Resources;
using System.Text;
using System.Windows;

namespace AlvaRix.TouchSliderSample.ViewModel
{
    public partial class TouchSliderViewModel:NotifyBase
    {
        /// <summary>
        /// I/0管脚寄存器设定
        /// </summary>
        /// <param name="pin"></param>
        private void PAPH_PBPH_PCPH_PDPH_RegSet(string pin)
        {
            // Maps a pin name to one character of the matching port's register string. Bit 0 goes
            // to index 10, bits 1 to 3 go to indexes 9 to 7, and bits 4 to 7 go to indexes 5 to 2,
            // so index 6 and indexes 0 and 1 are never touched. For example, "PB5" rewrites index
            // 4 of Reg_PBPH. Remove then Insert replaces exactly one character and keeps the
            // length. The register string must therefore be at least 11 characters long, or Remove
            // throws ArgumentOutOfRangeException.
            switch (pin)
            {
                // This method can only set bits. A pin already at "1" stays "1" and no case writes
                // "0", so clearing a bit cannot happen through this method.
                case "PA0":
                    Reg_PAPH = Reg_PAPH.Remove(10, 1).Insert(10, "1");
                    break;
                case "PA1":
                    Reg_PAPH = Reg_PAPH.Remove(9, 1).Insert(9, "1");
                    break;
                case "PA2":
                    Reg_PAPH = Reg_PAPH.Remove(8, 1).Insert(8, "1");
                    break;
                case "PA3":
                    Reg_PAPH = Reg_PAPH.Remove(7, 1).Insert(7, "1");
                    break;
                case "PA4":
                    Reg_PAPH = Reg_PAPH.Remove(5, 1).Insert(5, "1");
                    break;
                case "PA5":
                    Reg_PAPH = Reg_PAPH.Remove(4, 1).Insert(4, "1");
                    break;
                case "PA6":
                    Reg_PAPH = Reg_PAPH.Remove(3, 1).Insert(3, "1");
                    break;
                case "PA7":
                    Reg_PAPH = Reg_PAPH.Remove(2, 1).Insert(2, "1");
                    break;
                case "PB0":
                    Reg_PBPH = Reg_PBPH.Remove(10, 1).Insert(10, "1");
                    break;
                case "PB1":
                    Reg_PBPH = Reg_PBPH.Remove(9, 1).Insert(9, "1");
                    break;
                case "PB2":
                    Reg_PBPH = Reg_PBPH.Remove(8, 1).Insert(8, "1");
                    break;
                case "PB3":
                    Reg_PBPH = Reg_PBPH.Remove(7, 1).Insert(7, "1");
                    break;
                case "PB4":
                    Reg_PBPH = Reg_PBPH.Remove(5, 1).Insert(5, "1");
                    break;
                case "PB5":
                    Reg_PBPH = Reg_PBPH.Remove(4, 1).Insert(4, "1");
                    break;
                case "PB6":
                    Reg_PBPH = Reg_PBPH.Remove(3, 1).Insert(3, "1");
                    break;
                case "PB7":
                    Reg_PBPH = Reg_PBPH.Remove(2, 1).Insert(2, "1");
                    break;
                case "PC0":
                    Reg_PCPH = Reg_PCPH.Remove(10, 1).Insert(10, "1");
                    break;
                case "PC1":
                    Reg_PCPH = Reg_PCPH.Remove(9, 1).Insert(9, "1");
                    break;
                case "PC2":
                    Reg_PCPH = Reg_PCPH.Remove(8, 1).Insert(8, "1");
                    break;
                case "PC3":
                    Reg_PCPH = Reg_PCPH.Remove(7, 1).Insert(7, "1");
                    break;
                case "PC4":
                    Reg_PCPH = Reg_PCPH.Remove(5, 1).Insert(5, "1");
                    break;
                case "PC5":
                    Reg_PCPH = Reg_PCPH.Remove(4, 1).Insert(4, "1");
                    break;
                case "PC6":
                    Reg_PCPH = Reg_PCPH.Remove(3, 1).Insert(3, "1");
                    break;
                case "PC7":
                    Reg_PCPH = Reg_PCPH.Remove(2, 1).Insert(2, "1");
                    break;
                case "PD0":
                    Reg_PDPH = Reg_PDPH.Remove(10, 1).Insert(10, "1");
                    break;
                case "PD1":
                    Reg_PDPH = Reg_PDPH.Remove(9, 1).Insert(9, "1");
                    break;
                case "PD2":
                    Reg_PDPH = Reg_PDPH.Remove(8, 1).Insert(8, "1");
                    break;
                case "PD3":
                    Reg_PDPH = Reg_PDPH.Remove(7, 1).Insert(7, "1");
                    break;
                case "PD4":
                    Reg_PDPH = Reg_PDPH.Remove(5, 1).Insert(5, "1");
                    break;
                case "PD5":
                    Reg_PDPH = Reg_PDPH.Remove(4, 1).Insert(4, "1");
                    break;
                case "PD6":
                    Reg_PDPH = Reg_PDPH.Remove(3, 1).Insert(3, "1");
                    break;
                // Names outside PA0 to PD7, including lowercase names or null, match no case and
                // leave every register unchanged without an error.
                case "PD7":
                    Reg_PDPH = Reg_PDPH.Remove(2, 1).Insert(2, "1");
                    break;
            }
        }

        /// <summary>
        /// Uses the same pin-to-index layout as PAPH_PBPH_PCPH_PDPH_RegSet but writes into the PL
        /// register strings. For example, "PC3" sets index 7 of Reg_PCPL, just as the PH method
        /// sets index 7 of Reg_PCPH.
        /// </summary>
        private void PAPL_PBPL_PCPL_PDPL_RegSet(string pin)
        {
            // As in the PH method, unknown names fall through silently, and the target string must
            // be long enough to reach index 10.
            switch (pin)
            {
                case "PA0":
                    Reg_PAPL = Reg_PAPL.Remove(10, 1).Insert(10, "1");
                    break;
                case "PA1":
                    Reg_PAPL = Reg_PAPL.Remove(9, 1).Insert(9, "1");
                    break;
                case "PA2":
                    Reg_PAPL = Reg_PAPL.Remove(8, 1).Insert(8, "1");
                    break;
                case "PA3":
                    Reg_PAPL = Reg_PAPL.Remove(7, 1).Insert(7, "1");
                    break;
                case "PA4":
                    Reg_PAPL = Reg_PAPL.Remove(5, 1).Insert(5, "1");
                    break;
                case "PA5":
                    Reg_PAPL = Reg_PAPL.Remove(4, 1).Insert(4, "1");
                    break;
                case "PA6":
                    Reg_PAPL = Reg_PAPL.Remove(3, 1).Insert(3, "1");
                    break;
                case "PA7":
                    Reg_PAPL = Reg_PAPL.Remove(2, 1).Insert(2, "1");
                    break;
                case "PB0":
                    Reg_PBPL = Reg_PBPL.Remove(10, 1).Insert(10, "1");
                    break;
                case "PB1":
                    Reg_PBPL = Reg_PBPL.Remove(9, 1).Insert(9, "1");
                    break;
                case "PB2":
                    Reg_PBPL = Reg_PBPL.Remove(8, 1).Insert(8, "1");
                    break;
                case "PB3":
                    Reg_PBPL = Reg_PBPL.Remove(7, 1).Insert(7, "1");
                    break;
                case "PB4":
                    Reg_PBPL = Reg_PBPL.Remove(5, 1).Insert(5, "1");
                    break;
                case "PB5":
                    Reg_PBPL = Reg_PBPL.Remove(4, 1).Insert(4, "1");
                    break;
                case "PB6":
                    Reg_PBPL = Reg_PBPL.Remove(3, 1).Insert(3, "1");
                    break;
                case "PB7":
                    Reg_PBPL = Reg_PBPL.Remove(2, 1).Insert(2, "1");
                    break;
                case "PC0":
                    Reg_PCPL = Reg_PCPL.Remove(10, 1).Insert(10, "1");
                    break;
                case "PC1":
                    Reg_PCPL = Reg_PCPL.Remove(9, 1).Insert(9, "1");
                    break;
                case "PC2":
                    Reg_PCPL = Reg_PCPL.Remove(8, 1).Insert(8, "1");
                    break;
                case "PC3":
                    Reg_PCPL = Reg_PCPL.Remove(7, 1).Insert(7, "1");
                    break;
                case "PC4":
                    Reg_PCPL = Reg_PCPL.Remove(5, 1).Insert(5, "1");
                    break;
                case "PC5":
                    Reg_PCPL = Reg_PCPL.Remove(4, 1).Insert(4, "1");
                    break;
                case "PC6":
                    Reg_PCPL = Reg_PCPL.Remove(3, 1).Insert(3, "1");
                    break;
                case "PC7":
                    Reg_PCPL = Reg_PCPL.Remove(2, 1).Insert(2, "1");
                    break;
                case "PD0":
                    Reg_PDPL = Reg_PDPL.Remove(10, 1).Insert(10, "1");
                    break;
                case "PD1":
                    Reg_PDPL = Reg_PDPL.Remove(9, 1).Insert(9, "1");
                    break;
                case "PD2":
                    Reg_PDPL = Reg_PDPL.Remove(8, 1).Insert(8, "1");
                    break;
                case "PD3":
                    Reg_PDPL = Reg_PDPL.Remove(7, 1).Insert(7, "1");
                    break;
                case "PD4":
                    Reg_PDPL = Reg_PDPL.Remove(5, 1).Insert(5, "1");
                    break;
                case "PD5":
                    Reg_PDPL = Reg_PDPL.Remove(4, 1).Insert(4, "1");
                    break;
                case "PD6":
                    Reg_PDPL = Reg_PDPL.Remove(3, 1).Insert(3, "1");
                    break;
                case "PD7":
                    Reg_PDPL = Reg_PDPL.Remove(2, 1).Insert(2, "1");
                    break;
            }
        }
        /// <summary>
        /// This is a third copy of the same mapping, this time writing into the DIER strings; for
        /// example, "PA4" sets index 5 of Reg_PADIER. Nothing shares the layout between the three
        /// methods, so any change to the bit-to-index mapping must be made in all three.
        /// </summary>
        private void PADIER_PBDIER_PCDIER_PDDIER_RegSet(string pin)
        {
            switch (pin)
            {
                case "PA0":
                    Reg_PADIER = Reg_PADIER.Remove(10, 1).Insert(10, "1");
                    break;
                case "PA1":
                    Reg_PADIER = Reg_PADIER.Remove(9, 1).Insert(9, "1");
                    break;
                case "PA2":
                    Reg_PADIER = Reg_PADIER.Remove(8, 1).Insert(8, "1");
                    break;
                case "PA3":
                    Reg_PADIER = Reg_PADIER.Remove(7, 1).Insert(7, "1");
                    break;
                case "PA4":
                    Reg_PADIER = Reg_PADIER.Remove(5, 1).Insert(5, "1");
                    break;
                case "PA5":
                    Reg_PADIER = Reg_PADIER.Remove(4, 1).Insert(4, "1");
                    break;
                case "PA6":
                    Reg_PADIER = Reg_PADIER.Remove(3, 1).Insert(3, "1");
                    break;
                case "PA7":
                    Reg_PADIER = Reg_PADIER.Remove(2, 1).Insert(2, "1");
                    break;
                case "PB0":
                    Reg_PBDIER = Reg_PBDIER.Remove(10, 1).Insert(10, "1");
                    break;
                case "PB1":
                    Reg_PBDIER = Reg_PBDIER.Remove(9, 1).Insert(9, "1");
                    break;
                case "PB2":
                    Reg_PBDIER = Reg_PBDIER.Remove(8, 1).Insert(8, "1");
                    break;
                case "PB3":
                    Reg_PBDIER = Reg_PBDIER.Remove(7, 1).Insert(7, "1");
                    break;
                case "PB4":
                    Reg_PBDIER = Reg_PBDIER.Remove(5, 1).Insert(5, "1");
                    break;
                case "PB5":
                    Reg_PBDIER = Reg_PBDIER.Remove(4, 1).Insert(4, "1");
                    break;
                case "PB6":
                    Reg_PBDIER = Reg_PBDIER.Remove(3, 1).Insert(3, "1");
                    break;
                case "PB7":
                    Reg_PBDIER = Reg_PBDIER.Remove(2, 1).Insert(2, "1");
                    break;
                case "PC0":
                    Reg_PCDIER = Reg_PCDIER.Remove(10, 1).Insert(10, "1");
                    break;
                case "PC1":
                    Reg_PCDIER = Reg_PCDIER.Remove(9, 1).Insert(9, "1");
                    break;
                case "PC2":
                    Reg_PCDIER = Reg_PCDIER.Remove(8, 1).Insert(8, "1");
                    break;
                case "PC3":
                    Reg_PCDIER = Reg_PCDIER.Remove(7, 1).Insert(7, "1");
                    break;
                case "PC4":
                    Reg_PCDIER = Reg_PCDIER.Remove(5, 1).Insert(5, "1");
                    break;
                case "PC5":
                    Reg_PCDIER = Reg_PCDIER.Remove(4, 1).Insert(4, "1");
                    break;
                case "PC6":
                    Reg_PCDIER = Reg_PCDIER.Remove(3, 1).Insert(3, "1");
                    break;
                case "PC7":
                    Reg_PCDIER = Reg_PCDIER.Remove(2, 1).Insert(2, "1");
                    break;
                case "PD0":
                    Reg_PDDIER = Reg_PDDIER.Remove(10, 1).Insert(10, "1");
                    break;
                case "PD1":
                    Reg_PDDIER = Reg_PDDIER.Remove(9, 1).Insert(9, "1");
                    break;
                case "PD2":
                    Reg_PDDIER = Reg_PDDIER.Remove(8, 1).Insert(8, "1");
                    break;
                case "PD3":
                    Reg_PDDIER = Reg_PDDIER.Remove(7, 1).Insert(7, "1");
                    break;
                case "PD4":
                    Reg_PDDIER = Reg_PDDIER.Remove(5, 1).Insert(5, "1");
                    break;
                case "PD5":
                    Reg_PDDIER = Reg_PDDIER.Remove(4, 1).Insert(4, "1");
                    break;
                case "PD6":
                    Reg_PDDIER = Reg_PDDIER.Remove(3, 1).Insert(3, "1");
                    break;
                case "PD7":
                    Reg_PDDIER = Reg_PDDIER.Remove(2, 1).Insert(2, "1");
                    break;
            }
        }
        /// <summary>
        /// 代码生成(英文)
        /// </summary>
        private void CodeGeneratorEn()
        {
            #region Create C.C H.H File
            // Everything from folder creation to launching the IDE sits inside this try. A failure
            // at any step, such as a locked file or a missing resource, skips the remaining steps
            // and is reported by the catch at the end. Files written before the failure stay on
            // disk.
            try
            {
                // CreateDirectory does nothing when the folder already exists, so generating into
                // an existing project reuses it. The subfolders must exist before the writers
                // below open files in them. Paths are joined with backslashes: ProjectPath D:\Work
                // and ProjectName Demo give D:\Work\Demo\Header.
                Directory.CreateDirectory(ProjectPath + "\\" + ProjectName);
                Directory.CreateDirectory(ProjectPath + "\\" + ProjectName + "\\Header");
                Directory.CreateDirectory(ProjectPath + "\\" + ProjectName + "\\Library");

                #region Extern.H
                // The generated paths are stored in fields of the view model rather than in
                // locals, so they remain set after this method returns.
                new_extern_h_file = ProjectPath + "\\" + ProjectName + @"\Header\Extern.H";
                Create_extern_h_file_En(new_extern_h_file);
                #endregion

                #region Touch_Slider.H
                // Touch_Slider.H lands in Header beside Extern.H, which names it in its second
                // .include line.
                new_touch_slider_h_file = ProjectPath + "\\" + ProjectName + @"\Header\Touch_Slider.H";
                Create_touch_slider_h_file_En(new_touch_slider_h_file);
                #endregion

                #region Project.C
                // The main C file takes the project's own name, for example Demo\Demo.C, and sits
                // directly in the project folder rather than in Header.
                new_touch_slider_c_file = ProjectPath + "\\" + ProjectName + "\\" + ProjectName + @".C";
                Create_touch_slider_c_file_En(new_touch_slider_c_file);
                // RegisterCheck is called after the project C file is written and before
                // User_Function.C. It is the only call in this region that is not a file writer.
                RegisterCheck();
                #endregion

                #region User_Function.C
                // User_Function.C sits in the project folder beside the main C file, not under
                // Header or Library.
                new_user_function_c_file = ProjectPath + "\\" + ProjectName + @"\User_Function.C";
                Create_user_function_c_file_En(new_user_function_c_file);
                #endregion
                #region PRE File
                // The PRE and PRJ files also take the project name.
                new_pre_file = ProjectPath + "\\" + ProjectName + "\\" + ProjectName + @".PRE";

                Create_pre_file_En(new_pre_file);
                #endregion
                #region PRJ File
                // This PRJ path is used again below, both for the existence check and as the
                // argument passed to the IDE.
                new_prj_file = ProjectPath + "\\" + ProjectName + "\\" + ProjectName + @".PRJ";


                Create_prj_file_En(new_prj_file);
                #endregion
                #region SRT File--math
                // A pack URI that addresses a resource compiled into the TouchSliderLibrary
                // assembly. GetResourceStream opens it, and CopyTo streams its bytes unchanged
                // into the new file. FileMode.Create truncates an existing math.srt, so each run
                // overwrites the previous copy.
                lib_math_srt_file = "pack://application:,,,/TouchSliderLibrary;component/Library/math.srt";
                new_lib_math_srt_file = ProjectPath + "\\" + ProjectName + @"\Library\math.srt";
                using (FileStream stream = new FileStream(new_lib_math_srt_file, FileMode.Create))
                {
                    // The target file is open only for the duration of the copy; the using block
                    // closes it before the next resource is handled.
                    Application.GetResourceStream(new Uri(lib_math_srt_file, UriKind.Absolute)).Stream.CopyTo(stream);
                }
                #endregion
                #region SRT File--Touch_Slider
                // Follows the same copy pattern as math.srt, into the Library folder.
                lib_touch_slider_srt_file = "pack://application:,,,/TouchSliderLibrary;component/Library/Touch_Slider.SRT";
                new_lib_touch_slider_srt_file = ProjectPath + "\\" + ProjectName + @"\Library\Touch_Slider.SRT";
                using (FileStream stream = new FileStream(new_lib_touch_slider_srt_file, FileMode.Create))
                {
                    Application.GetResourceStream(new Uri(lib_touch_slider_srt_file, UriKind.Absolute)).Stream.CopyTo(stream);
                }
                #endregion
                #region SRT File--Touch_Slider.INC
                lib_touch_slider_inc_file = "pack://application:,,,/TouchSliderLibrary;component/Library/Touch_Slider.INC";
                // Unlike the other library files, Touch_Slider.INC goes into Header next to
                // Extern.H, which names it in its first .include line.
                new_lib_touch_slider_inc_file = ProjectPath + "\\" + ProjectName + @"\Header\Touch_Slider.INC";
                // Opening this path with FileMode.Create fails with an exception if a previous run
                // left the file read-only and it has not been made writable again. That exception
                // lands in the outer catch.
                using (FileStream stream = new FileStream(new_lib_touch_slider_inc_file, FileMode.Create))
                {
                    Application.GetResourceStream(new Uri(lib_touch_slider_inc_file, UriKind.Absolute)).Stream.CopyTo(stream);
                }
                {
                    // The copied include file is marked read-only. Before a later run replaces
                    // the project folder, GeneratorProgramFunction makes it writable again.
                    File.SetAttributes(new_lib_touch_slider_inc_file, FileAttributes.ReadOnly);
                }
                #endregion
                #region SRT File--Uart
                // The field name mentions a C file, but it holds the Uart.SRT resource path, which
                // is copied into Library like the other SRT files.
                lib_uart_c_file = "pack://application:,,,/TouchSliderLibrary;component/Library/Uart.SRT";
                new_lib_uart_c_file = ProjectPath + "\\" + ProjectName + @"\Library\Uart.SRT";
                using (FileStream stream = new FileStream(new_lib_uart_c_file, FileMode.Create))
                {
                    Application.GetResourceStream(new Uri(lib_uart_c_file, UriKind.Absolute)).Stream.CopyTo(stream);
                }
                #endregion
                #region Ini File
                // SetParameters receives ProjectName.ini in the project folder and runs last among
                // the writers, after every library file is in place.
                SetParameters(ProjectPath + "\\" + ProjectName + "\\" + ProjectName + ".ini");
                #endregion
                // The prompt appears only when every earlier step succeeded. Cancel ends the
                // method with all files written and no IDE started.
                if ((MessageBox.Show("Code generation successful, do you want to use the IDE to run?", "Message:", MessageBoxButton.OKCancel, MessageBoxImage.Information)) == MessageBoxResult.OK)
                {
                    try
                    {
                        // A missing IDE executable or PRJ file shows a warning and returns from
                        // the whole method, not just from this block. Nothing is thrown, so the
                        // outer catch is not involved.
                        if (!File.Exists(IDE_Path))
                        {
                            {
                                MessageBox.Show("Cannot find the corresponding version of IDE, please install IDE first!", "Message:", MessageBoxButton.OK, MessageBoxImage.Warning);
                                return;
                            }
                        }
                        if (!File.Exists(new_prj_file))
                        {
                            {
                                MessageBox.Show("Program file error!", "Message:", MessageBoxButton.OK, MessageBoxImage.Warning);
                                return;
                            }
                        }
                        Process p = new Process();
                        //设置要启动的应用程序
                        p.StartInfo.FileName = IDE_Path;
                        // The PRJ path is wrapped in quotes so that spaces in ProjectPath survive,
                        // for example -c "D:\My Work\Demo\Demo.PRJ".
                        p.StartInfo.Arguments = "-c \"" + new_prj_file + "\"";
                        // UseShellExecute must be false for the redirections below to be allowed.
                        // With CreateNoWindow set, the IDE process gets no console window of its
                        // own.
                        p.StartInfo.UseShellExecute = false;
                        p.StartInfo.RedirectStandardInput = true;
                        p.StartInfo.RedirectStandardOutput = true;
                        p.StartInfo.RedirectStandardError = true;
                        p.StartInfo.CreateNoWindow = true;
                        //启动程序
                        p.Start();
                        // The IDE's output and errors are read as they come, so a full pipe never
                        // stops it, and its exit is awaited off the UI thread, so the window
                        // keeps responding while the IDE runs.
                        p.BeginOutputReadLine();
                        p.BeginErrorReadLine();
                        // The task holds the only reference to p and releases it with Close once
                        // the IDE exits. This method returns without waiting, so no exit code or
                        // output is reported back to the caller.
                        System.Threading.Tasks.Task.Run(() => { p.WaitForExit(); p.Close(); });
                    }
                    catch
                    {
                        {
                            // This inner catch covers only starting the IDE.
                            // File-generation errors go to the outer handler instead.
                            MessageBox.Show("Error running IDE !", "err：", MessageBoxButton.OK, MessageBoxImage.Error);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // ex.ToString yields the exception type, message and stack trace, shown in a
                // single message box with no title.
                MessageBox.Show(ex.ToString());
            }
            #endregion
        }
        #region Create_extern_h_file_En
        /// <summary>
        /// Builds Extern.H line by line in a StringBuilder, ending each line with CR LF, then
        /// encodes the whole text and writes it in a single call. FileMode.Create replaces any
        /// existing file. The stream is opened before the text is built, so if building fails the
        /// file is left behind empty.
        /// </summary>
        private void Create_extern_h_file_En(string outputFile)
        {
            StringBuilder builder = new StringBuilder();
            using (FileStream fs = new FileStream(outputFile, FileMode.Create))
            {
                // The output is assembler-style source. The #Ifndef and .define lines form an
                // include guard on Extern_H that is closed by the #Endif appended at the end, so
                // every new line must be added between the two.
                builder.Append("#Ifndef\tExtern_H" + "\r\n");
                builder.Append(".define\tExtern_H" + "\r\n");
                builder.Append("Extend_Date\t=>\t1;" + "\r\n");
                builder.Append("//------Check Rule---------" + "\r\n");
                // This define is written as a comment, so No_Check_Touch_Pin stays undefined
                // unless the generated file is edited by hand.
                builder.Append("//.define\tNo_Check_Touch_Pin" + "\r\n");
                builder.Append("//-------------------------" + "\r\n");
                builder.Append(".include\tTouch_Slider.INC" + "\r\n");
                builder.Append(".include\tTouch_Slider.H" + "\r\n");
                // Program_Mode is emitted only when both HaveMultiPro and SetMultiPro are true;
                // otherwise Extern.H carries no Program_Mode line at all.
                if (ArgsList.HaveMultiPro)
                {
                    if (ArgsList.SetMultiPro)
                    {
                        // The mode number is the position of SetPMode within PModeList. Positions
                        // 0 to 5 map to EQU 0 to 5, and any other position, including -1 when
                        // SetPMode is not in the list, falls to the final else and yields 6. For
                        // example, if SetPMode is the third entry, IndexOf returns 2 and the line
                        // reads Program_Mode EQU 2 with the comment /4,/2,/4.
                        if (ArgsList.PModeList.IndexOf(ArgsList.SetPMode) == 0)
                        {
                            builder.Append("Program_Mode\tEQU\t0\t\t// /2,/2" + "\r\n");
                        }
                        else if (ArgsList.PModeList.IndexOf(ArgsList.SetPMode) == 1)
                        {
                            builder.Append("Program_Mode\tEQU\t1\t\t// /2,/4,/4" + "\r\n");
                        }
                        else if (ArgsList.PModeList.IndexOf(ArgsList.SetPMode) == 2)
                        {
                            builder.Append("Program_Mode\tEQU\t2\t\t// /4,/2,/4" + "\r\n");
                        }
                        else if (ArgsList.PModeList.IndexOf(ArgsList.SetPMode) == 3)
                        {
                            builder.Append("Program_Mode\tEQU\t3\t\t// /2,/4,/8,/8" + "\r\n");
                        }
                        else if (ArgsList.PModeList.IndexOf(ArgsList.SetPMode) == 4)
                        {
                            builder.Append("Program_Mode\tEQU\t4\t\t// /4,/2,/8,/8" + "\r\n");
                        }
                        else if (ArgsList.PModeList.IndexOf(ArgsList.SetPMode) == 5)
                        {
                            builder.Append("Program_Mode\tEQU\t5\t\t// /8,/2,/4,/8" + "\r\n");
                        }
                        else
                        {
                            builder.Append("Program_Mode\tEQU\t6\t\t// /4,/4,/4,/4" + "\r\n");
                        }
                    }
                }
                {
                    // These declarations are emitted unconditionally. The trailing comments in the
                    // generated lines tie each BIT name to a bit of Flag_Tey: bits 0 to 3, 6 and 7
                    // are named, and bits 4 and 5 are left unnamed here.
                    builder.Append("Extern\tWord\tReload_T16;" + "\r\n");
                    builder.Append("Extern\tWord\tT16_10ms;" + "\r\n");
                    builder.Append("Extern\tByte\tDraw_Slip_Shift;" + "\r\n");
                    builder.Append("Extern\tByte\tSlip_Ring_Shift;" + "\r\n");
                    builder.Append("Extern\tByte\tFlag_Tey;" + "\r\n");
                    builder.Append("Extern\tBIT\t\tTkey_Press;\t\t\t//Flag_Tey.0" + "\r\n");
                    builder.Append("Extern\tBIT\t\tDraw_Slip_Press;\t//Flag_Tey.1" + "\r\n");
                    builder.Append("Extern\tBIT\t\tSlip_Ring_Press;\t//Flag_Tey.2" + "\r\n");
                    builder.Append("Extern\tBIT\t\tT_Key_Scan_End;\t\t//Flag_Tey.3" + "\r\n");
                    builder.Append("Extern\tBIT\t\tIndex_Interrupt;\t//Flag_Tey.6" + "\r\n");
                    builder.Append("Extern\tBIT\t\tWakeup_Signal;\t\t//Flag_Tey.7" + "\r\n");
                }
                {
                    // The key arrays are guarded by .IF C_T_Key_Cnt, so whether they appear
                    // depends on that count at assembly time. The debounce and signal variables
                    // widen from Byte to Word once the count reaches 8: 6 keys give Byte, while 8
                    // or 12 give Word.
                    builder.Append(".IF\tC_T_Key_Cnt" + "\r\n");
                    builder.Append("Extern\tWord\tT_Key_Data_Now[C_T_Key_Cnt];" + "\r\n");
                    builder.Append("Extern\tWord\tT_Key_Data_Ref[C_T_Key_Cnt];" + "\r\n");
                    builder.Append(".If\tC_T_Key_Cnt<8" + "\r\n");
                    builder.Append("\tExtern\tByte\tT_Key_Debounce;" + "\r\n");
                    builder.Append("\tExtern\tByte\tT_Key_Signal;" + "\r\n");
                    builder.Append(".else" + "\r\n");
                    builder.Append("\tExtern\tWord\tT_Key_Debounce;" + "\r\n");
                    builder.Append("\tExtern\tWord\tT_Key_Signal;" + "\r\n");
                    builder.Append(".Endif" + "\r\n");
                    builder.Append(".ENDIF" + "\r\n");
                }
                {
                    // The draw-slip block, like the slip-ring block below it, is sized by its own
                    // IO count and guarded separately. A project that lacks one of these features
                    // therefore omits its arrays.
                    builder.Append(".IF\tC_Draw_Slip_IO_Cnt" + "\r\n");
                    builder.Append("Extern\tWord\tDraw_Slip_data_Now[C_Draw_Slip_IO_Cnt];" + "\r\n");
                    builder.Append("Extern\tWord\tDraw_Slip_data_Ref[C_Draw_Slip_IO_Cnt];" + "\r\n");
                    builder.Append("Extern\tByte\tDraw_Slip_Debounce;" + "\r\n");
                    builder.Append(".ENDIF" + "\r\n");
                }
                {
                    builder.Append(".IF\tC_Slip_Ring_IO_Cnt" + "\r\n");
                    builder.Append("Extern\tWord\tSlip_Ring_data_Now[C_Slip_Ring_IO_Cnt];" + "\r\n");
                    builder.Append("Extern\tWord\tSlip_Ring_data_Ref[C_Slip_Ring_IO_Cnt];" + "\r\n");
                    builder.Append("Extern\tByte\tSlip_Ring_Debounce;" + "\r\n");
                    builder.Append(".ENDIF" + "\r\n");
                }
                {
                    // These prototypes and the sleep timer declaration are emitted regardless of
                    // the key, slider and ring counts above.
                    builder.Append("Extern\tvoid\tT_Key_Scan();" + "\r\n");
                    builder.Append("Extern\tvoid\tRun_10ms_Func();" + "\r\n");
                    builder.Append("Extern\tvoid\tTK_Init_Auto();" + "\r\n");
                    builder.Append("Extern\tVoid\tTimer16_Init(void);" + "\r\n");
                    builder.Append("Extern\tVoid\tSleep_Mode();" + "\r\n");
                    builder.Append("Extern\tvoid\tUART_Send (void);" + "\r\n");
                    // Goto_Sleep_Timing gets 0 when the project does not define it, so the
                    // C_Goto_Sleep_Timing line that follows always has a value. That value is the
                    // timing divided by 10: 3000 gives 300.
                    builder.Append(".ifndef\tGoto_Sleep_Timing" + "\r\n");
                    builder.Append("\tEnum { Goto_Sleep_Timing = 0 };" + "\r\n");
                    builder.Append(".endif" + "\r\n");
                    builder.Append("ENUM { C_Goto_Sleep_Timing = Goto_Sleep_Timing/10 };" + "\r\n");
                    builder.Append("Extern\tWord\tSleep_Timer_10ms;" + "\r\n");
                }
                builder.Append("#Endif" + "\r\n");
                // Encoding.Default depends on the runtime and the machine. Every appended line
                // here is plain ASCII, however, so the written bytes come out the same either way.
                byte[] Info = System.Text.Encoding.Default.GetBytes(builder.ToString());
                fs.Write(Info, 0, Info.Length);
            }
        }
        #endregion
    }
}
