/*
 * Generates a firmware project folder from the touch key, slider and ring settings held by this
 * view model and by ArgsList. CodeGenerator creates the folders and writes the header and source
 * files through the Create_* methods. It then copies four embedded library resources into the
 * project, saves the parameters to an .ini file, and can launch the IDE on the generated .PRJ
 * file. Each writer opens its target with FileMode.Create, so existing files are replaced. It
 * collects the text in a StringBuilder and writes it once as GB2312 bytes. The path fields are
 * assigned in CodeGenerator just before each file is written, and new_prj_file is read again
 * afterwards when deciding whether the IDE can be started.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows;
using System.Diagnostics;

using AlvaRix.Common;
using AlvaRix.TouchSliderSample.Model;
using AlvaRix.View;

namespace AlvaRix.TouchSliderSample.ViewModel
{
    public partial class TouchSliderViewModel : NotifyBase
    {
        /// <summary>
        /// Pack URIs of library resources embedded in the TouchSliderLibrary assembly; each is
        /// assigned in CodeGenerator right before its resource is copied into the project.
        /// </summary>
        string lib_math_srt_file;
        string lib_touch_slider_srt_file;
        string lib_touch_slider_inc_file;
        string lib_uart_c_file;

        /// <summary>
        /// Absolute output paths under ProjectPath\ProjectName, filled in by CodeGenerator before
        /// the matching file is created; they keep their values after generation.
        /// </summary>
        string new_pre_file;
        string new_prj_file;
        string new_extern_h_file;
        string new_touch_slider_h_file;
        string new_user_function_c_file;
        string new_touch_slider_c_file;
        string new_touch_slider_srt_file;
        string new_lib_math_srt_file;
        string new_lib_touch_slider_srt_file;
        string new_lib_touch_slider_inc_file;
        string new_lib_uart_c_file;
        /// <summary>
        /// Static, so every instance shares one IDE executable path; CodeGenerator runs it with
        /// "-c" and the quoted .PRJ path.
        /// </summary>
        public static String IDE_Path = "";

        string mainTitle = "";
        ShowPackWindow objPack;
        string _projectName;
        string _projectPath;
        string _setChip;
        List<string> _packList;

        string _setPack;

        bool _setIdeNew;

        string _setIde;
        int dsNum = 0;
        int srNum = 0;
        int tpNum = 0;

        /// <summary>
        /// Steps run in a fixed order: folders first, then generated files, then library copies,
        /// then the .ini file, and last the optional IDE launch, which needs the .PRJ file written
        /// earlier. A failure at any step stops the remaining ones but leaves the files already
        /// written on disk.
        /// </summary>
        private void CodeGenerator()
        {
            try {
                // FileStream with FileMode.Create does not create missing folders, so the project,
                // Header and Library folders must exist before any file is opened.
                // Directory.CreateDirectory does nothing for a folder that already exists, so
                // generating into an existing project overwrites its files instead of failing.
                Directory.CreateDirectory(ProjectPath + "\\" + ProjectName);
                Directory.CreateDirectory(ProjectPath + "\\" + ProjectName + "\\" + "Header");
                Directory.CreateDirectory(ProjectPath + "\\" + ProjectName + "\\" + "Library");

                new_extern_h_file = ProjectPath + "\\" + ProjectName + "\\" + "Header\\" + "Extern.H";
                Create_extern_h_file(new_extern_h_file);

                new_touch_slider_h_file = ProjectPath + "\\" + ProjectName + "\\" + "Header\\" + "Touch_Slider.H";
                Create_touch_slider_h_file(new_touch_slider_h_file);

                // The main source file is named after the project; for example, ProjectName "Demo"
                // under ProjectPath "D:\Work" gives D:\Work\Demo\Demo.C.
                new_touch_slider_c_file = ProjectPath + "\\" + ProjectName + "\\" + ProjectName + ".C";
                Create_touch_slider_c_file(new_touch_slider_c_file);

                // RegisterCheck is called after the three files above are written and before the
                // remaining files are generated.
                RegisterCheck();

                new_user_function_c_file = ProjectPath + "\\" + ProjectName + "\\" + "User_Function.C";
                Create_user_function_c_file(new_user_function_c_file);

                // The .PRE and .PRJ files share the project name; the .PRJ path is kept in
                // new_prj_file for the IDE launch below.
                new_pre_file = ProjectPath + "\\" + ProjectName + "\\" + ProjectName + ".PRE";
                Create_pre_file(new_pre_file);

                new_prj_file = ProjectPath + "\\" + ProjectName + "\\" + ProjectName + ".PRJ";
                Create_prj_file(new_prj_file);

                // Application.GetResourceStream resolves the pack URI to the embedded resource,
                // and its stream is copied byte for byte into a newly created or truncated file.
                lib_math_srt_file = "pack://application:,,,/TouchSliderLibrary;component/Library/math.srt";
                new_lib_math_srt_file = ProjectPath + "\\" + ProjectName + "\\" + "Library\\" + "math.srt";
                using (var fileStream = new FileStream(new_lib_math_srt_file, FileMode.Create)) {
                    Application.GetResourceStream(new Uri(lib_math_srt_file, UriKind.Absolute)).Stream.CopyTo(fileStream);
                }

                lib_touch_slider_srt_file = "pack://application:,,,/TouchSliderLibrary;component/Library/" + "Touch_Slider.SRT";
                new_lib_touch_slider_srt_file = ProjectPath + "\\" + ProjectName + "\\" + "Library\\" + "Touch_Slider.SRT";
                using (var fileStream = new FileStream(new_lib_touch_slider_srt_file, FileMode.Create)) {
                    Application.GetResourceStream(new Uri(lib_touch_slider_srt_file, UriKind.Absolute)).Stream.CopyTo(fileStream);
                }

                lib_touch_slider_inc_file = "pack://application:,,,/TouchSliderLibrary;component/Library/" + "Touch_Slider.INC";
                // Unlike the other library files, Touch_Slider.INC is placed in the Header folder,
                // next to Extern.H, which includes it by name.
                new_lib_touch_slider_inc_file = ProjectPath + "\\" + ProjectName + "\\" + "Header\\" + "Touch_Slider.INC";
                using (var fileStream = new FileStream(new_lib_touch_slider_inc_file, FileMode.Create)) {
                    Application.GetResourceStream(new Uri(lib_touch_slider_inc_file, UriKind.Absolute)).Stream.CopyTo(fileStream);
                }

                lib_uart_c_file = "pack://application:,,,/TouchSliderLibrary;component/Library/" + "Uart.SRT";
                new_lib_uart_c_file = ProjectPath + "\\" + ProjectName + "\\" + "Library\\" + "Uart.SRT";
                using (var fileStream = new FileStream(new_lib_uart_c_file, FileMode.Create)) {
                    Application.GetResourceStream(new Uri(lib_uart_c_file, UriKind.Absolute)).Stream.CopyTo(fileStream);
                }

                // The current settings are saved as ProjectName.ini inside the project folder,
                // after every source file has been written.
                SetParameters(ProjectPath + "\\" + ProjectName + "\\" + ProjectName + ".ini");

                // The prompt appears only after generation succeeds; choosing Cancel ends the
                // method with the project left on disk.
                if (MessageBox.Show("代码生成成功,是否使用IDE运行？", "提示：", MessageBoxButton.OKCancel, MessageBoxImage.Asterisk) == MessageBoxResult.OK) {
                    try {
                        // Both checks show a warning and return without starting anything; the
                        // generated files are left as they are.
                        if (!File.Exists(IDE_Path)) {
                            MessageBox.Show("未能发现相应版本IDE，请先安装IDE !", "提示：", MessageBoxButton.OK, MessageBoxImage.Warning);
                            return;
                        }
                        if (!File.Exists(new_prj_file)) {
                            MessageBox.Show("程序文件出错 !", "提示：", MessageBoxButton.OK, MessageBoxImage.Warning);
                            return;
                        }
                        Process process = new Process();
                        process.StartInfo.FileName = IDE_Path;
                        // The project path is wrapped in quotes so that a path with spaces stays
                        // one argument, for example -c "D:\My Work\Demo\Demo.PRJ".
                        process.StartInfo.Arguments = "-c " + "\"" + new_prj_file + "\"";
                        process.StartInfo.UseShellExecute = false;
                        // Close only releases this Process object's resources; the started IDE
                        // keeps running on its own, and this method does not wait for it.
                        process.Start();
                        process.Close();
                    }
                    catch {
                        // This inner handler covers only launch failures and shows a short
                        // message; generation errors fall through to the outer handler, which
                        // shows the full exception text.
                        MessageBox.Show("Error running IDE !", "err：", MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                }

            }
            catch (Exception exc) {
                MessageBox.Show(exc.ToString());
            }
        }
        /// <summary>
        /// Writes Extern.H: a fixed block of extern declarations for the shared touch variables and
        /// routines. The only part that depends on the settings is the optional Program_Mode line.
        /// The file is opened before the text is built, so an exception while building leaves an
        /// empty file behind.
        /// </summary>
        private void Create_extern_h_file(string outputFile)
        {
            var sb = new StringBuilder();
            using (var fileStream = new FileStream(outputFile, FileMode.Create)) {
                // The whole file sits inside an include guard that is closed by the #Endif
                // appended last.
                sb.Append("#Ifndef\tExtern_H\r\n");
                sb.Append(".define\tExtern_H\r\n");
                sb.Append("Extend_Date\t=>\t1;\r\n");
                sb.Append("//------Check Rule---------\r\n");
                sb.Append("//.define\tNo_Check_Touch_Pin\r\n");
                sb.Append("//-------------------------\r\n");

                sb.Append(".include\tTouch_Slider.INC\r\n");
                sb.Append(".include\tTouch_Slider.H\r\n");

                // Program_Mode is emitted only when the chip offers several program modes and the
                // user turned the option on. The value is the position of SetPMode in PModeList:
                // positions 0 to 5 map to the same number, and any other position, including -1
                // when SetPMode is not in the list, falls to 6. For example, the third list entry
                // gives "Program_Mode EQU 2".
                if (ArgsList.HaveMultiPro && ArgsList.SetMultiPro) {
                    if (ArgsList.PModeList.IndexOf(ArgsList.SetPMode) == 0) {
                        sb.Append("Program_Mode\tEQU\t0\t\t// /2,/2\r\n");
                    }
                    else if (ArgsList.PModeList.IndexOf(ArgsList.SetPMode) == 1) {
                        sb.Append("Program_Mode\tEQU\t1\t\t// /2,/4,/4\r\n");
                    }
                    else if (ArgsList.PModeList.IndexOf(ArgsList.SetPMode) == 2) {
                        sb.Append("Program_Mode\tEQU\t2\t\t// /4,/2,/4\r\n");
                    }
                    else if (ArgsList.PModeList.IndexOf(ArgsList.SetPMode) == 3) {
                        sb.Append("Program_Mode\tEQU\t3\t\t// /2,/4,/8,/8\r\n");
                    }
                    else if (ArgsList.PModeList.IndexOf(ArgsList.SetPMode) == 4) {
                        sb.Append("Program_Mode\tEQU\t4\t\t// /4,/2,/8,/8\r\n");
                    }
                    else if (ArgsList.PModeList.IndexOf(ArgsList.SetPMode) == 5) {
                        sb.Append("Program_Mode\tEQU\t5\t\t// /8,/2,/4,/8\r\n");
                    }
                    else {
                        sb.Append("Program_Mode\tEQU\t6\t\t// /4,/4,/4,/4\r\n");
                    }
                }

                sb.Append("Extern\tWord\tReload_T16;\r\n");
                sb.Append("Extern\tWord\tT16_10ms;\r\n");
                sb.Append("Extern\tByte\tDraw_Slip_Shift;\r\n");
                sb.Append("Extern\tByte\tSlip_Ring_Shift;\r\n");
                sb.Append("Extern\tByte\tFlag_Tey;\r\n");
                // Each BIT extern names a bit of Flag_Tey, as noted in its trailing comment, so
                // the flag byte and its bits are declared together.
                sb.Append("Extern\tBIT\t\tTkey_Press;\t\t\t//Flag_Tey.0\r\n");
                sb.Append("Extern\tBIT\t\tDraw_Slip_Press;\t//Flag_Tey.1\r\n");
                sb.Append("Extern\tBIT\t\tSlip_Ring_Press;\t//Flag_Tey.2\r\n");
                sb.Append("Extern\tBIT\t\tT_Key_Scan_End;\t\t//Flag_Tey.3\r\n");
                sb.Append("Extern\tBIT\t\tIndex_Interrupt;\t//Flag_Tey.6\r\n");
                sb.Append("Extern\tBIT\t\tWakeup_Signal;\t\t//Flag_Tey.7\r\n");

                // The key arrays are wrapped in .IF on the key count, so they are declared only
                // when keys are configured. Debounce and signal masks are bytes below 8 keys and
                // words otherwise.
                sb.Append(".IF\tC_T_Key_Cnt\r\n");
                sb.Append("Extern\tWord\tT_Key_Data_Now[C_T_Key_Cnt];\r\n");
                sb.Append("Extern\tWord\tT_Key_Data_Ref[C_T_Key_Cnt];\r\n");
                sb.Append(".If\tC_T_Key_Cnt<8\r\n");
                sb.Append("\tExtern\tByte\tT_Key_Debounce;\r\n");
                sb.Append("\tExtern\tByte\tT_Key_Signal;\r\n");
                sb.Append(".else\r\n");
                sb.Append("\tExtern\tWord\tT_Key_Debounce;\r\n");
                sb.Append("\tExtern\tWord\tT_Key_Signal;\r\n");
                sb.Append(".Endif\r\n");
                sb.Append(".ENDIF\r\n");

                // Slider and ring buffers follow the same pattern, each guarded by its own IO
                // count.
                sb.Append(".IF\tC_Draw_Slip_IO_Cnt\r\n");
                sb.Append("Extern\tWord\tDraw_Slip_data_Now[C_Draw_Slip_IO_Cnt];\r\n");
                sb.Append("Extern\tWord\tDraw_Slip_data_Ref[C_Draw_Slip_IO_Cnt];\r\n");
                sb.Append("Extern\tByte\tDraw_Slip_Debounce;\r\n");
                sb.Append(".ENDIF\r\n");

                sb.Append(".IF\tC_Slip_Ring_IO_Cnt\r\n");
                sb.Append("Extern\tWord\tSlip_Ring_data_Now[C_Slip_Ring_IO_Cnt];\r\n");
                sb.Append("Extern\tWord\tSlip_Ring_data_Ref[C_Slip_Ring_IO_Cnt];\r\n");
                sb.Append("Extern\tByte\tSlip_Ring_Debounce;\r\n");
                sb.Append(".ENDIF\r\n");

                sb.Append("Extern\tvoid\tT_Key_Scan();\r\n");
                sb.Append("Extern\tvoid\tRun_10ms_Func();\r\n");
                sb.Append("Extern\tvoid\tTK_Init_Auto();\r\n");
                sb.Append("Extern\tVoid\tTimer16_Init(void);\r\n");
                sb.Append("Extern\tVoid\tSleep_Mode();\r\n");
                sb.Append("Extern\tvoid\tUART_Send (void);\r\n");
                // Goto_Sleep_Timing defaults to 0 when it was not defined, so C_Goto_Sleep_Timing
                // can always be computed; for example, 3000 ms gives 300 ticks of 10 ms.
                // Touch_Slider.H defines Goto_Sleep_Timing only when GeneralModel is false.
                sb.Append(".ifndef\tGoto_Sleep_Timing\r\n");
                sb.Append("\tEnum { Goto_Sleep_Timing = 0 };\r\n");
                sb.Append(".endif\r\n");
                sb.Append("ENUM { C_Goto_Sleep_Timing = Goto_Sleep_Timing/10 };\r\n");
                sb.Append("Extern\tWord\tSleep_Timer_10ms;\r\n");
                sb.Append("#Endif\r\n");

                var text = sb.ToString();
                // The GB2312 encoding keeps the Chinese comments in the generated sources readable
                // by the target toolchain's editor.
                var bytes = Encoding.GetEncoding("GB2312").GetBytes(text);
                fileStream.Write(bytes, 0, bytes.Length);
            }
        }
        /// <summary>
        /// Writes Touch_Slider.H, the project's configuration header. Key, slider and ring sections
        /// appear only when their pin list is not empty. Wake-up pin lines appear only when
        /// GeneralModel is false, while the IO wake condition, the general enum and the closing
        /// externs are always written. The debug UART block is added only when the UART is enabled.
        /// </summary>
        private void Create_touch_slider_h_file(string outputFile)
        {
            var sb = new StringBuilder();
            using (var fileStream = new FileStream(outputFile, FileMode.Create)) {

                sb.Append("\r\n");
                sb.Append("#IFNDEF\tTOUCH_SLIDER_H\r\n");
                sb.Append("#DEFINE\tTOUCH_SLIDER_H\r\n");
                sb.Append("TOUCH_SLIDER_TOP:\r\n");

                if (TouchPinList.Count > 0) {
                    sb.Append("//----------------------------------------\r\n");
                    sb.Append("T_Keyx_Set:\t\t\t//触摸按键(T_Keyx)设置\r\n");
                    // Each pin is written as the last three characters of its PinName, separated
                    // by commas, with the descriptive comment after the last pin. For example,
                    // names ending in PA0 and PB3 give ".C_T_Keyx\tPA0,PB3". A PinName shorter
                    // than three characters makes Substring throw, and the outer handler in
                    // CodeGenerator reports it.
                    string Ctkx = ".C_T_Keyx\t";
                    for (int j = 0; j < TouchPinList.Count; j++) {
                        if (j != TouchPinList.Count - 1) {
                            Ctkx += TouchPinList[j].PinName.Substring(TouchPinList[j].PinName.Length - 3, 3) + ",";
                        }
                        else {
                            Ctkx += TouchPinList[j].PinName.Substring(TouchPinList[j].PinName.Length - 3, 3) + "\t\t//独立触摸键，最多选择，最多选择15个触摸键";
                        }
                    }
                    sb.Append(Ctkx + "\r\n");

                    sb.Append("ENUM\r\n");
                    sb.Append("{\r\n");
                    sb.Append("\t//触摸按键(T_Keyx)灵敏度设置\r\n");
                    // Sensitivity constants are numbered from 1 by list position, not by pin; only
                    // the first line carries the range comment.
                    for (int i = 0; i < TouchPinList.Count; i++) {
                        if (i == 0) {
                            sb.Append("\tC_Sen_T_Key" + (i + 1) + "\t=\t" + TouchPinList[i].Sen + ",\t\t\t\t//触摸灵敏度,数值越小,灵敏度越高;取值范围 (10 ~ 255)\r\n");
                        }
                        else {
                            sb.Append("\tC_Sen_T_Key" + (i + 1) + "\t=\t" + TouchPinList[i].Sen + ",\r\n");
                        }
                    }
                    // The forced release time is written into the same enum, in units of 0.1 s as
                    // its emitted comment states.
                    sb.Append("\tC_Compulsory_release_K\t=\t" + ArgsList.KeyForceRelease + ",\t//触摸按键强制释放时间(*0.1s)，对于需要加隔板或外壳的应用务必开启此选项，范围：2-220，默认：30\r\n");

                    // Disable_Press_Fix lines are emitted only for pins with Modify set, and they
                    // keep the list position as their number, so gaps can appear. Modify on the
                    // first and third keys gives T_Key1 and T_Key3.
                    for (int i = 0; i < TouchPinList.Count; i++) {
                        if (TouchPinList[i].Modify) {
                            if (i == 0) {
                                sb.Append("\tDisable_Press_Fix_T_Key" + (i + 1) + "\t=\t1,\t//开启后，关闭按键触发修复，常用于长触摸\r\n");
                            }
                            else {
                                sb.Append("\tDisable_Press_Fix_T_Key" + (i + 1) + "\t=\t1,\r\n");
                            }
                        }
                    }
                    sb.Append("}\t;\r\n");
                }

                // The slider section repeats the key pattern: a pin list, one sensitivity constant
                // per pin, then resolution, smoothing and forced release values from ArgsList.
                if (DrawSlipList.Count > 0) {
                    sb.Append("//----------------------------------------\r\n");
                    sb.Append("Draw_Slip_Set:\t//触摸滑条(Draw_Slip)设置\r\n");
                    string CDs = ".C_Draw_Slip\t";
                    for (int j = 0; j < DrawSlipList.Count; j++) {
                        if (j != DrawSlipList.Count - 1) {
                            CDs += DrawSlipList[j].PinName.Substring(DrawSlipList[j].PinName.Length - 3, 3) + ",";
                        }
                        else {
                            CDs += DrawSlipList[j].PinName.Substring(DrawSlipList[j].PinName.Length - 3, 3) + "\t//触摸滑条(Draw_Slip)设置";
                        }
                    }
                    sb.Append(CDs + "\r\n");
                    sb.Append("ENUM\r\n");
                    sb.Append("{\r\n");
                    sb.Append("\t//触摸滑条(Draw_Slip)灵敏度设置\r\n");
                    for (int i = 0; i < DrawSlipList.Count; i++) {
                        if (i == 0) {
                            sb.Append("\tC_Sen_Draw_Slip_T" + (i + 1) + "\t=\t" + DrawSlipList[i].Sen + ",\t\t//触摸滑条灵敏度,数值越小,灵敏度越高;取值范围 (10 ~ 255)\r\n");
                        }
                        else {
                            sb.Append("\tC_Sen_Draw_Slip_T" + (i + 1) + "\t=\t" + DrawSlipList[i].Sen + ",\r\n");
                        }
                    }
                    sb.Append("\t//-----------------------\r\n");
                    sb.Append("\tC_Draw_Slip_Resolution=\t" + ArgsList.DrawSlipResolution + ",\t//滑条分辨率\r\n");
                    sb.Append("\tC_Draw_Slip_Libe\t\t\t=\t" + ArgsList.DrawSlipLibe + ",\t//连接处润滑处理,分辨率比较低可以设为0\r\n");
                    sb.Append("\tC_Compulsory_release_D=\t" + ArgsList.DrawSlipForceRelease + ",\t//滑条强制释放时间*0.1s，对于需要加隔板或外壳的应用务必开启此选项，范围：2-220，默认：30\r\n");
                    sb.Append("\t//-----------------------\r\n");
                    sb.Append("}\t;\r\n");
                }

                // The ring section follows the same layout as the slider, using the ring values
                // from ArgsList.
                if (SlipRingList.Count > 0) {
                    sb.Append("//----------------------------------------\r\n");
                    sb.Append("Slip_Ring_Set:\t//触摸滑环(Slip_Ring)设置\r\n");
                    string CSr = ".C_Slip_Ring\t";
                    for (int k = 0; k < SlipRingList.Count; k++) {
                        if (k != SlipRingList.Count - 1) {
                            CSr += SlipRingList[k].PinName.Substring(SlipRingList[k].PinName.Length - 3, 3) + ",";
                        }
                        else {
                            CSr += SlipRingList[k].PinName.Substring(SlipRingList[k].PinName.Length - 3, 3) + "\t//滑环触摸键选择，最多选择6个，建议使用4键滑环";
                        }
                    }
                    sb.Append(CSr + "\r\n");
                    sb.Append("ENUM\r\n");
                    sb.Append("{\r\n");
                    sb.Append("\t//触摸滑环(Slip_Ring)灵敏度设置\r\n");
                    for (int i = 0; i < SlipRingList.Count; i++) {
                        if (i == 0) {
                            sb.Append("\tC_Sen_Slip_Ring_T" + (i + 1) + "\t=\t" + SlipRingList[i].Sen + ",\t\t//触摸滑环灵敏度,数值越小,灵敏度越高;取值范围 (10 ~ 255)\r\n");
                        }
                        else {
                            sb.Append("\tC_Sen_Slip_Ring_T" + (i + 1) + "\t=\t" + SlipRingList[i].Sen + ",\r\n");
                        }
                    }
                    sb.Append("\t//-----------------------\r\n");
                    sb.Append("\tC_Slip_Ring_Resolution=\t" + ArgsList.SlipRingResolution + ",\t//滑环分辨率\r\n");
                    sb.Append("\tC_Slip_Ring_Libe\t\t\t=\t" + ArgsList.SlipRingLibe + ",\t//连接处润滑处理,分辨率比较低可以设为0\r\n");
                    sb.Append("\tC_Compulsory_release_R=\t" + ArgsList.SlipRingForceRelease + ",\t//滑环强制释放时间*0.1s，对于需要加隔板或外壳的应用务必开启此选项，范围：2-220，默认：30\r\n");
                    sb.Append("\t//-----------------------\r\n");
                    sb.Append("}\t;\r\n");
                }

                // Wakeup_set
                sb.Append("//----------------------------------------\r\n");
                // Wake-up pin lines are written only in the non-general model. For each module,
                // isFirstPin records whether a pin was already added. That choice decides whether
                // a comma goes before the next pin, and whether the line is emitted at all.
                if (ArgsList.GeneralModel == false) {
                    sb.Append("Wakeup_Set:\r\n");
                    bool isFirstPin = false;
                    string Kstr = ".C_WakeUp_T_Keyx\t\t";
                    for (int i = 0; i < TouchPinList.Count; i++) {
                        if (TouchPinList[i].Wake == true) {
                            if (isFirstPin == false) {
                                Kstr += TouchPinList[i].PinName.Substring(TouchPinList[i].PinName.Length - 3, 3);
                                isFirstPin = true;
                            }
                            else
                                Kstr += "," + TouchPinList[i].PinName.Substring(TouchPinList[i].PinName.Length - 3, 3);
                            isFirstPin = true;
                        }
                    }
                    if (isFirstPin == true) {
                        sb.Append(Kstr + "\t//触摸按键唤醒,有省电模式可以开启\r\n");
                    }

                    // The flag is reset before each module so that each wake-up list starts
                    // without a leading comma.
                    isFirstPin = false;
                    string Sstr = ".C_WakeUp_Draw_Slip\t";
                    for (int i = 0; i < DrawSlipList.Count; i++) {
                        if (DrawSlipList[i].Wake == true) {
                            if (isFirstPin == false) {
                                Sstr += DrawSlipList[i].PinName.Substring(DrawSlipList[i].PinName.Length - 3, 3);
                                isFirstPin = true;
                            }
                            else
                                Sstr += "," + DrawSlipList[i].PinName.Substring(DrawSlipList[i].PinName.Length - 3, 3);
                        }
                    }
                    if (isFirstPin == true) {
                        sb.Append(Sstr + "\t//触摸滑条唤醒,参数同滑条\r\n");
                    }

                    isFirstPin = false;
                    string Rstr = ".C_WakeUp_Slip_Ring\t";
                    for (int i = 0; i < SlipRingList.Count; i++) {
                        if (SlipRingList[i].Wake == true) {
                            if (isFirstPin == false) {
                                Rstr += SlipRingList[i].PinName.Substring(SlipRingList[i].PinName.Length - 3, 3);
                                isFirstPin = true;
                            }
                            else
                                Rstr += "," + SlipRingList[i].PinName.Substring(SlipRingList[i].PinName.Length - 3, 3);
                        }
                    }
                    if (isFirstPin == true) {
                        sb.Append(Rstr + "\t//触摸滑条唤醒,参数同滑条\r\n");
                    }
                }

                // Each checked IoWakePin becomes a port.bit comparison: a dot is inserted after
                // the first two characters, VIL compares with 0, and any other type compares with
                // 1. Comparisons are joined with ||; for example, PA3 as VIL plus PA5 as another
                // type gives (PA.3==0 || PA.5==1). This part runs whatever the model.
                int c = 0;
                String OtherIO = "";
                foreach (IoWakePin item in ArgsList.IoWakeLists) {
                    if (item.IsChecked) {
                        if (c == 0) {
                            if (item.WakeType == "VIL")
                                OtherIO += item.WakePin.Insert(2, ".") + "==0";
                            else
                                OtherIO += item.WakePin.Insert(2, ".") + "==1";
                        }
                        else {
                            if (item.WakeType == "VIL")
                                OtherIO += " || " + item.WakePin.Insert(2, ".") + "==0";
                            else
                                OtherIO += " || " + item.WakePin.Insert(2, ".") + "==1";
                        }
                        c++;
                    }
                }
                // Every counted pin appends text, so the define is written exactly when at least
                // one IO wake pin is checked.
                if (c > 0 && OtherIO != "") {
                    sb.Append("#define\tWakeup_Other\t(" + OtherIO + ")\t\t//其他唤醒条件设置，如(PA.3==1 || PA.5==0)\r\n");
                }

                // The sleep timeout and sleep scan interval are written only in the non-general
                // model; this is where the Goto_Sleep_Timing used by Extern.H comes from.
                if (ArgsList.GeneralModel == false) {
                    sb.Append("ENUM\r\n");
                    sb.Append("{\r\n");
                    sb.Append("\t//-----------------------\r\n");
                    sb.Append("\tGoto_Sleep_Timing=" + ArgsList.GotoSleepTiming + ",\t//无触摸多久进入睡眠,单位ms,不定义或定义为0不使用此功能100~65530\r\n");
                    sb.Append("\tC_Wakeup_Timing\t=\t" + ArgsList.SetInterval + ",\t//睡眠时扫描间隔，单位ms(注: 此时间存在较大温差压差，误差较大)\r\n");
                    sb.Append("\t//-----------------------\r\n");
                    sb.Append("};\r\n");
                }
                // General_Set
                sb.Append("General_Set:\t//通用(General)设置\r\n");
                sb.Append("ENUM\r\n");
                sb.Append("{\r\n");
                sb.Append("\t//-----------------------\r\n");
                // The first clock option is written as index 0. Later options are shifted up by
                // one to skip value 1, which the emitted option list marks as reserved. For
                // example, list index 3 becomes 4, shown as IHRC/16.
                if (ArgsList.SourceClkList.IndexOf(ArgsList.SetSourceClk) == 0) {
                    sb.Append("\tC_Touch_Source_CLK\t=\t" + ArgsList.SourceClkList.IndexOf(ArgsList.SetSourceClk) + ",\t//触摸时钟选择\r\n");
                }
                else {
                    sb.Append("\tC_Touch_Source_CLK=\t" + (ArgsList.SourceClkList.IndexOf(ArgsList.SetSourceClk) + 1) + ",\t\t\t//触摸时钟选择\r\n");
                }
                sb.Append("\t\t\t\t\t\t\t\t//取值选项: 0:ILRC, 1:IHRC/2, 2:IHRC/4, 3:IHRC/8, 4:IHRC/16, 5:IHRC/32, 6:IHRC/64, 7:IHRC/128 (1:reserved)\r\n");
                sb.Append("\t\t\t\t\t\t\t\t//默认选项: 4\r\n");
                // The VRef list position is written directly, while the discharge position is
                // written plus one because value 0 is reserved.
                sb.Append("\tC_Touch_VRef\t\t=\t" + ArgsList.VRefList.IndexOf(ArgsList.SetVRef) + ",\t//触摸参考电压选择，对触摸灵敏度的表现和CS电容大小的选择有影响，理论参考电压越大，灵敏度越高\r\n");
                sb.Append("\t\t\t\t\t\t\t\t//取值选项: 0:0.8*Touch Power(简称TP), 1:0.7*TP, 2:0.6*TP, 3:0.5*TP, 4:0.4*TP, 5:0.3*TP, 6:0.2*TP\r\n");
                sb.Append("\t\t\t\t\t\t\t\t//默认选项: 0\r\n");
                sb.Append("\tC_Touch_Discharge\t=\t" + (ArgsList.DisChargeList.IndexOf(ArgsList.SetDisCharge) + 1) + ",\t//触摸前CS放电时间选择，时间越长，放电越干净\r\n");
                sb.Append("\t\t\t\t\t\t\t\t//0:reserved, 1:CLK_32, 2:CLK_64, 3:CLK_128\r\n");
                sb.Append("\t\t\t\t\t\t\t\t//默认选项: 3\r\n");
                // Power mode and scan busy mode are list positions, and the smoothing and shake
                // settings are written as stored. The emitted comment gives 2^rank + 2 filter
                // passes, so rank 2 means 6.
                sb.Append("\tC_Touch_PowerMode\t=\t" + ArgsList.CsModeList.IndexOf(ArgsList.SetCsMode) + ",\t//触摸电源模式选择:0:ByPass 1:LDO    0:CS脚接VDD，0:CS脚接GND\r\n");
                sb.Append("\t\t\t\t\t\t\t\t//默认选项:ByPass\r\n");
                sb.Append("\tC_Smooth_Rank\t\t=\t" + ArgsList.SetSmoothRank.ToString() + ",\t//滤波等级，滤波次数 = 2^滤波等级 + 2\r\n");
                sb.Append("\tC_Shake_Rang\t\t=\t" + ArgsList.SetShakeRang.ToString() + ",\t//抖动允许范围，超过范围且低于灵敏度，环境值将开始修正\r\n");
                sb.Append("\tC_TKScan_BusyMode\t=\t" + ArgsList.ScanBusyModeList.IndexOf(ArgsList.SetScanBusyMode) + ",\t//触摸扫描繁忙时动作 0: 只扫描已经触发的模块 1: 1/2间歇扫描未触发的模块 2: 扫描所有模块\r\n");
                sb.Append("\t//-----------------------\r\n");
                sb.Append("}\t;\r\n");


                // The debug block is added only when the UART is enabled. System_Clock depends on
                // the position of SystemClock in SystemClockList: 0 gives 8000000, 1 gives
                // 4000000, and any other position gives 2000000.
                if (ArgsList.SetUartEnable == true) {
                    sb.Append("//----------------------------------------\r\n");
                    sb.Append("Debug_Set:\t//除错/调试设置\r\n");
                    sb.Append("ENUM\r\n");
                    sb.Append("{\r\n");
                    sb.Append("\t//-----------------------\r\n");
                    sb.Append("\t//C_Debug_printf\t=\t1,\t//Debug printf 触摸滑条/滑环值\r\n");
                    sb.Append("\t//-----------------------\r\n");
                    if (ArgsList.SystemClockList.IndexOf(ArgsList.SystemClock) == 0) {
                        sb.Append("\tSystem_Clock\t=\t" + (8000000).ToString() + ",\t//\tSYSCLK,Used at UART\r\n");
                    }
                    else if (ArgsList.SystemClockList.IndexOf(ArgsList.SystemClock) == 1) {
                        sb.Append("\tSystem_Clock\t=\t" + (4000000).ToString() + ",\t//\tSYSCLK,Used at UART\r\n");
                    }
                    else {
                        sb.Append("\tSystem_Clock\t=\t" + (2000000).ToString() + ",\t//\tSYSCLK,Used at UART\r\n");
                    }
                    sb.Append("\tEn_Uart\t\t=\t1,\r\n");
                    sb.Append("\tFPPA\t\t\t=\t" + ArgsList.UartFPPA + ",\t\t\t\t\t\t//\tUart所在FPPA\r\n");
                    sb.Append("\tBaud_Rate\t=\t" + ArgsList.BaudRate + ",\t\t\t\t//\tUart波特率\r\n");
                    sb.Append("\t//-----------------------\r\n");
                    sb.Append("}\t;\r\n");
                    // The UART pin is written like the wake pins, with a dot after the port
                    // letters; for example, PA6 becomes PA.6.
                    sb.Append("UART_Out\t\tBIT\t" + ArgsList.SetUartPort.Insert(2, ".") + "\r\n");
                }

                sb.Append("//----------------------------------------\r\n");
                sb.Append("//----------------------------------------\r\n");
                // These two externs are always emitted at the end of the header, before the
                // closing label and #ENDIF.
                sb.Append("Extern\tWord\tReload_T16;\r\n");
                sb.Append("Extern\tVoid\tTimer16_Init(void);\r\n");
                sb.Append("//----------------------------------------\r\n");
                sb.Append("TOUCH_SLIDER_Bottom:\r\n");
                sb.Append("#ENDIF\r\n");

                // The text is written to the file in one call, in the same GB2312 encoding as
                // Extern.H.
                var text = sb.ToString();
                var bytes = Encoding.GetEncoding("GB2312").GetBytes(text);
                fileStream.Write(bytes, 0, bytes.Length);
            }
        }

    }
}
