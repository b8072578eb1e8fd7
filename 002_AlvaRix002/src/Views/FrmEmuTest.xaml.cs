/*
 * Generates a touch-key firmware demo project from template files and can open it in an external
 * IDE. The user enters a project name and folder, ticks up to twelve touch pins, and picks the IDE
 * or TWatch view. The generate click builds Program_path, deletes any folder with the same name
 * once the user confirms, and calls Generator_Programs. That method fills the template and output
 * path fields, copies four templates unchanged, and hands the other four to the writers in the
 * region below. Those writers read the checkbox and radio state directly and patch the text by
 * exact string replacement. Reg_Test fills Reg_PAC and Reg_PBC, so it must run before those values
 * are written into User_Function.C, and modify_user_function_c_file calls it first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using AlvaRix_002.Common;

namespace AlvaRix_002.Views
{
    /// <summary>
    /// FrmEmuTest.xaml 的交互逻辑
    /// </summary>
    public partial class FrmEmuTest : Window
    {
        /// <summary>
        /// Supplies the default save folder and the IDE version that the constructor uses to build
        /// idePath.
        /// </summary>
        public IniConfig iniConfig = new IniConfig();

        /// <summary>
        /// The project folder is the save path joined with the project name. The generate click
        /// sets it before calling Generator_Programs, which reads it for every output path.
        /// </summary>
        private string Program_path;
        private string demo_path;
        /// <summary>
        /// Template paths, filled by Generator_Programs; each numbered SourcesNNN.Config file under
        /// Asserts\Source\Simulation feeds exactly one output file.
        /// </summary>
        private string extern_h_file;
        private string uart_srt_file;
        private string xdt_lib_srt_file;
        private string pre_file;
        private string prj_file;
        private string xdt_lib_h_file;
        private string user_function_c_file;
        private string touch_demo_c_file;

        /// <summary>
        /// Output paths inside Program_path; the .PRE, .PRJ and main .C take the entered project
        /// name, the rest keep fixed names.
        /// </summary>
        private string new_extern_h_file;
        private string new_uart_srt_file;
        private string new_xdt_lib_srt_file;
        private string new_pre_file;
        private string new_prj_file;
        private string new_xdt_lib_h_file;
        private string new_user_function_c_file;
        private string new_touch_demo_c_file;

        /// <summary>
        /// Full path of the IDE executable: a fixed folder on drive C plus the version folder read
        /// from iniConfig; its existence is checked before each launch.
        /// </summary>
        private string idePath;

        List<int> Rem = new List<int>();
        private int[] remf = new int[14];

        /// <summary>
        /// Port settings held as binary literal text: index 2 is the top bit and index 10 the
        /// lowest, with the underscore at index 6. Reg_Test rebuilds both strings from all ones
        /// before each use.
        /// </summary>
        private string Reg_PAC = "0b1111_1111";
        private string Reg_PBC = "0b1111_1111";

        public FrmEmuTest()
        {
            // InitializeComponent must run first so the controls exist; checking rb_IDE_View
            // afterwards raises its Checked handler, which re-enables ck_TestPin7.
            InitializeComponent();
            tb_ProjectName.Text = "SimulationTest";
            tb_save_file_path.Text = iniConfig.GetProjectmPath();
            rb_IDE_View.IsChecked = true;

            //1. demo保存位置
            demo_path = AppDomain.CurrentDomain.BaseDirectory;


            //2. IDE路径
            idePath = @"C:\SYLEDEX_Tool\" + iniConfig.GetIdeVersion() + @"\FPPA IDE.exe";
        }

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_SelectAll_Click(object sender, RoutedEventArgs e)
        {
            // Ticks all twelve pins, including ck_TestPin7 while the TWatch view has it disabled,
            // since IsChecked is set regardless of IsEnabled.
            ck_TestPin1.IsChecked = true;
            ck_TestPin2.IsChecked = true;
            ck_TestPin3.IsChecked = true;
            ck_TestPin4.IsChecked = true;
            ck_TestPin5.IsChecked = true;
            ck_TestPin6.IsChecked = true;
            ck_TestPin7.IsChecked = true;
            ck_TestPin8.IsChecked = true;
            ck_TestPin9.IsChecked = true;
            ck_TestPin10.IsChecked = true;
            ck_TestPin11.IsChecked = true;
            ck_TestPin12.IsChecked = true;
        }

        /// <summary>
        /// 清空
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ClearAll_Click(object sender, RoutedEventArgs e)
        {
            // Unticks all twelve pins; the view radio buttons keep their state.
            ck_TestPin1.IsChecked = false;
            ck_TestPin2.IsChecked = false;
            ck_TestPin3.IsChecked = false;
            ck_TestPin4.IsChecked = false;
            ck_TestPin5.IsChecked = false;
            ck_TestPin6.IsChecked = false;
            ck_TestPin7.IsChecked = false;
            ck_TestPin8.IsChecked = false;
            ck_TestPin9.IsChecked = false;
            ck_TestPin10.IsChecked = false;
            ck_TestPin11.IsChecked = false;
            ck_TestPin12.IsChecked = false;
        }

        /// <summary>
        /// 选择生成程序的路径
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_SelectPath_Click(object sender, RoutedEventArgs e)
        {
            // Only an OK result replaces the save path text; cancelling keeps the folder already
            // shown.
            FolderBrowserDialog saveFileDialog = new FolderBrowserDialog();
            saveFileDialog.Description = "请选择程序的生成路径...";
            if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                tb_save_file_path.Text = saveFileDialog.SelectedPath;
            }
        }

        /// <summary>
        /// Leaving the TWatch view re-enables TK7 but does not re-tick it, so the pin stays off
        /// until the user checks it again.
        /// </summary>
        private void rb_IDE_View_Checked(object sender, RoutedEventArgs e)
        {
            if (ck_TestPin7.IsEnabled == false)
                ck_TestPin7.IsEnabled = true;
        }

        private void rb_TWatch_View_Checked(object sender, RoutedEventArgs e)
        {
            // TK7 (PA0) carries the UART in TWatch view, so it is unchecked and disabled.
            ck_TestPin7.IsChecked = false;
            ck_TestPin7.IsEnabled = false;
        }


        /// <summary>
        /// 生成程序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_GeneratorProgram_Click(object sender, RoutedEventArgs e)
        {
            // Only an exactly empty name or path is rejected; a name of spaces passes and goes
            // straight into the folder and file names.
            if (tb_ProjectName.Text == "")
            {
                System.Windows.MessageBox.Show("请输入程序名称！", "提示：", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            if (tb_save_file_path.Text == "")
            {
                System.Windows.MessageBox.Show("请选择保存路径！", "提示：", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            // Joined with a backslash: path D:\Work and name SimulationTest give
            // D:\Work\SimulationTest, which every output path in Generator_Programs builds on.
            Program_path = tb_save_file_path.Text + "\\" + tb_ProjectName.Text;

            //检测是否有相同名称的程序存在！
            if (Directory.Exists(Program_path))
            {
                // Overwriting means a recursive delete of the whole existing folder, including
                // files not produced here; Cancel leaves the folder untouched and generates
                // nothing.
                if (System.Windows.MessageBox.Show("已存在相同名称程序，确认覆盖吗？", "提示：", MessageBoxButton.OKCancel, MessageBoxImage.Hand) == MessageBoxResult.OK)
                {
                    try
                    {
                        Directory.Delete(Program_path, true);
                        Generator_Programs();
                    }
                    catch
                    {
                        // Generator_Programs catches its own exceptions, so this branch is reached
                        // when the recursive delete fails, for instance while a file in the folder
                        // is held open.
                        System.Windows.MessageBox.Show("程序已被打开，无法覆盖！", "提示：", MessageBoxButton.OKCancel, MessageBoxImage.Hand);
                    }
                }
            }
            else
            {
                Generator_Programs();
            }
        }

        /// <summary>
        /// 生成代码
        /// </summary>
        private void Generator_Programs()
        {
            try
            {
                // Creates the folder and any missing parents before any file is written. The outer
                // catch reports a failure here or below by its exception message, and files
                // already written stay in place.
                Directory.CreateDirectory(Program_path);

                //获取代码    
                string Const_demo_path = demo_path + @"\Asserts\Source\Simulation";

                // Fixed template-to-output mapping: 001 extern.h, 002 UART.srt, 003
                // PT_Lib_1.3.srt, 004 the .PRE, 005 the main .C, 006 User_Function.C, 007
                // PT_Lib.h, 008 the .PRJ.
                extern_h_file = Const_demo_path + @"\Sources001.Config";
                uart_srt_file = Const_demo_path + @"\Sources002.Config";
                xdt_lib_srt_file = Const_demo_path + @"\Sources003.Config";
                pre_file = Const_demo_path + @"\Sources004.Config";
                touch_demo_c_file = Const_demo_path + @"\Sources005.Config";
                user_function_c_file = Const_demo_path + @"\Sources006.Config";
                xdt_lib_h_file = Const_demo_path + @"\Sources007.Config";
                prj_file = Const_demo_path + @"\Sources008.Config";

                new_extern_h_file = Program_path + "\\extern.h";
                new_uart_srt_file = Program_path + "\\UART.srt";
                new_xdt_lib_srt_file = Program_path + "\\PT_Lib_1.3.srt";
                new_pre_file = Program_path + "\\" + tb_ProjectName.Text + ".PRE";
                new_prj_file = Program_path + "\\" + tb_ProjectName.Text + ".PRJ";
                new_touch_demo_c_file = Program_path + "\\" + tb_ProjectName.Text + ".C";

                new_user_function_c_file = Program_path + "\\User_Function.C";
                new_xdt_lib_h_file = Program_path + "\\PT_Lib.h";

                // File.Copy keeps the template's modification time, so each of the four verbatim
                // copies is then stamped with the current UTC time; overwrite is allowed in case
                // the file already exists.
                File.Copy(extern_h_file, new_extern_h_file, true);
                FileInfo fileInfo1 = new FileInfo(new_extern_h_file);
                fileInfo1.LastWriteTimeUtc = DateTime.UtcNow;

                File.Copy(uart_srt_file, new_uart_srt_file, true);
                FileInfo fileInfo2 = new FileInfo(new_uart_srt_file);
                fileInfo2.LastWriteTimeUtc = DateTime.UtcNow;

                File.Copy(xdt_lib_srt_file, new_xdt_lib_srt_file, true);
                FileInfo fileInfo3 = new FileInfo(new_xdt_lib_srt_file);
                fileInfo3.LastWriteTimeUtc = DateTime.UtcNow;

                File.Copy(pre_file, new_pre_file, true);
                FileInfo fileInfo4 = new FileInfo(new_pre_file);
                fileInfo4.LastWriteTimeUtc = DateTime.UtcNow;

                // The remaining four files depend on the form state and are each written by one
                // method below; the main .C text is composed entirely in code.
                modify_prj_file(new_prj_file, prj_file);

                creat_Touch_Demo_C_file(new_touch_demo_c_file);

                modify_user_function_c_file(new_user_function_c_file, user_function_c_file);

                creat_XDT_Lib_h_file(new_xdt_lib_h_file, xdt_lib_h_file);

                // The launch prompt appears only after all eight files were written; any earlier
                // exception jumps to the outer catch and skips it.
                if (System.Windows.MessageBox.Show("代码生成成功,是否使用IDE运行！", "提示：", MessageBoxButton.OKCancel, MessageBoxImage.Asterisk) == MessageBoxResult.OK)
                {
                    try
                    {
                        //1. 判断IDE是否存在
                        if (File.Exists(idePath))
                        {
                            // The project path is wrapped in quotes so a folder with spaces
                            // arrives as one argument; with UseShellExecute false the executable
                            // is started directly.
                            Process p = new Process();
                            p.StartInfo.FileName = idePath;
                            p.StartInfo.Arguments = "\"" + new_prj_file + "\"";
                            p.StartInfo.UseShellExecute = false;
                            p.Start();
                            // The IDE's exit is awaited off the UI thread, so the window keeps
                            // responding while the IDE runs.
                            System.Threading.Tasks.Task.Run(() => { p.WaitForExit(); p.Close(); });
                        }
                        else
                        {
                            // A missing IDE only produces a message; the generated project stays
                            // on disk.
                            System.Windows.MessageBox.Show("未能发现相应版本IDE，请先安装IDE !", "Error :", MessageBoxButton.OK, MessageBoxImage.Hand);
                        }
                    }
                    catch
                    {
                        // Start failures land here; the return just ends the method, since nothing
                        // follows.
                        System.Windows.MessageBox.Show("运行IDE出错 !", "err：", MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }
                }
            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show(e.Message);
            }

        }


        #region 生成代码事件
        /// <summary>
        /// 生成Touch-Demo.C代码
        /// </summary>
        /// <param name="file"></param>
        private void creat_Touch_Demo_C_file(string file)
        {
            // Builds the whole main program text and writes it once at the end; FileMode.Create
            // replaces any existing file of that name.
            StringBuilder sb = new StringBuilder();
            using (System.IO.FileStream fs = new FileStream(file, FileMode.Create))
            {
                sb.Append("/*****************************************************\r\n");
                // The header records the project name and the local generation time as text; the
                // chip and IDE lines are fixed.
                sb.Append("	FileName:	" + tb_ProjectName.Text + "\r\n");
                sb.Append("	CHIP	:	PMS164\r\n");
                sb.Append("	IDE		:	0.88D1 and later\r\n\r\n");
                sb.Append("	Data	:	" + DateTime.Now.ToString() + "\r\n");
                sb.Append("说明:\r\n");
                sb.Append("	主程序模式选择常量:Const_Work_Mode\r\n");
                sb.Append("	1	:	mode 1	正常模式 : 触摸灵敏，无休眠，可加定时器\r\n");
                sb.Append("	2	:	mode 2	省电模式 : 带睡眠，可唤醒，睡眠前可加定时,比Mode 1更省电\r\n");
                sb.Append("******************************************************/\r\n");
                sb.Append("MainFile_TOP:\r\n");
                // These include names must match the output names chosen in Generator_Programs,
                // extern.h, PT_Lib_1.3.srt and User_Function.C, or the generated program will not
                // find its files.
                sb.Append("#include	\"extern.h\"\r\n");
                sb.Append("#include	\"PT_Lib_1.3.srt\"\r\n");
                sb.Append("#include	\"User_Function.C\"\r\n");
                sb.Append("//---------------------------------------\r\n");
                sb.Append("//-------主程序模式选择------------------\r\n");
                sb.Append("///正常模式 : 触摸灵敏，无休眠，可使用定时器\r\n\r\n");
                sb.Append("void	FPPA0 (void)\r\n");
                sb.Append("{\r\n");
                sb.Append("	.ADJUST_IC	SYSCLK=IHRC/8, IHRC=16MHz, VDD=4V,Init_RAM;\r\n");
                sb.Append("		//	WatchDog Disable, RAM 0 ~ 0xF temporary be used\r\n");
                sb.Append("	//	You can add the follow code :\r\n");
                sb.Append("//	CLKMD.En_WatchDog	=	1;		// WatchDog Enable\r\n");
                sb.Append("//	CLKMD.En_ILRC		=	1;\r\n");
                sb.Append("//	$ MISC	Fast_Wake_Up;\r\n");
                sb.Append("	IO_Init();		//IO Initial\r\n");
                sb.Append("	Variable_Init();\r\n");
                sb.Append("	//	Insert Initial Code\r\n");
                // TWatch view adds a Uart_Auto call before touch initialisation and another after
                // each completed scan; in IDE view neither line is written, and the rest of the
                // program is identical.
                if (rb_TWatch_View.IsChecked == true) { sb.Append("	Uart_Auto();	//调用此函数,UART自动检测上位机和收发数据,不用上位机请忽略\r\n"); sb.Append("					//结合Auto_Scan_Twatch()使用\r\n"); }
                sb.Append("//	En_Interrupt;	//开启全局中断	//用UART时请使用这种写法开中断\r\n");
                sb.Append("//	Dis_Interrupt;	//关闭中断		//用UART时请使用这种写法关中断\r\n");
                sb.Append("	TK_Init_Auto();	//初始化Tk并自动根据预设常量Const_EN_CH_T_Keyx配置寄存器\r\n");
                sb.Append("					//如若中途改变通道请使用T_Key_Scan_Reg寄存器,对应Const_EN_CH_T_Keyx应置1\r\n\r\n");
                sb.Append("	while (1)\r\n");
                sb.Append("	{\r\n");
                sb.Append("//		.wdreset;\r\n");
                sb.Append("		//-----------------------------------------------------------//\r\n");
                sb.Append("		//mode 1	正常模式 : 无休眠功能\r\n");
                sb.Append("		T_Key_Scan();			//扫描T_Key\r\n");
                sb.Append("		T_Key_Warning();		//处理Tkey计数溢出异常\r\n");
                sb.Append("		if(T_Key_Scan_End)		//触摸按键轮询结束\r\n");
                sb.Append("		{\r\n");
                sb.Append("			T_Key_Process();		//处理Tkey数据并判断触摸状态(如果滑条开启,一同判断滑条状态)\r\n");
                if (rb_TWatch_View.IsChecked == true)
                {
                    // The second UART call sits inside the T_Key_Scan_End block, so it runs once
                    // per finished scan pass and not on every loop turn.
                    sb.Append("			Uart_Auto();	//接上位机自动Uart收发,不用上位机请将Const_EN_Uart置0\r\n");
                }
                sb.Append("		}\r\n");
                sb.Append("		//------------------------------------------------------------------------------------//\r\n");
                sb.Append("//		...\r\n");
                sb.Append("//		wdreset;\r\n\r\n");
                sb.Append("	}\r\n");
                sb.Append("}\r\n");

                // Encoded with the system default encoding, the same one the template readers and
                // writers use, so the Chinese comment text is stored the same way across the
                // project.
                Byte[] file_byte = System.Text.Encoding.Default.GetBytes(sb.ToString());
                fs.Write(file_byte, 0, file_byte.Length);
            }
        }

        /// <summary>
        /// 修改Project_Result.PRJ文件
        /// </summary>
        /// <param name="filepath"></param>
        private void modify_prj_file(string newFile, string oldFile)
        {
            // Every occurrence of the template name Test_TouchKit becomes the entered name, for
            // example SimulationTest, which also names the .PRE and .C files; all other text is
            // copied unchanged.
            string text = File.ReadAllText(oldFile, System.Text.Encoding.Default);

            string err = "Test_TouchKit";
            string new_err = tb_ProjectName.Text.ToString();

            text = text.Replace(err, new_err);

            // WriteAllText creates or overwrites the output and uses the same default encoding the
            // template was read with.
            File.WriteAllText(newFile, text, System.Text.Encoding.Default);
        }


        /// <summary>
        /// 修改PT_Lib.h文件
        /// </summary>
        /// <param name="filepath"></param>
        private void creat_XDT_Lib_h_file(string newFile, string oldFile)
        {
            string text = File.ReadAllText(oldFile, System.Text.Encoding.Default);
            string err, new_err1, err7, new_err7, err8, new_err8, err10, new_err10, err12, new_err12;

            // The section label acts as an anchor: Replace swaps every occurrence for the label
            // followed by twelve lines, so a template without this exact label gets no channel
            // lines at all.
            err = "Touch_Channel_Selection:";
            new_err1 = "Touch_Channel_Selection:\r\n";

            //mode 1 触摸灵敏，无休眠， 可加定时器
            //TK_Main
            if (ck_TestPin1.IsChecked == true)
                new_err1 += "	Const_EN_CH_T_Key1	=>	1	//TK1(PB4)通道使能(自动T_Key_Scan_Reg置能)\r\n";
            else
                new_err1 += "//	Const_EN_CH_T_Key1	=>	1	//TK1(PB4)通道使能(自动T_Key_Scan_Reg置能)\r\n";
            if (ck_TestPin2.IsChecked == true)
                new_err1 += "	Const_EN_CH_T_Key2	=>	1	//TK2(PB5)通道使能	1 : 置能  0 : 除能\r\n";
            else
                new_err1 += "//	Const_EN_CH_T_Key2	=>	1	//TK2(PB5)通道使能	1 : 置能  0 : 除能\r\n";
            if (ck_TestPin3.IsChecked == true)
                new_err1 += "	Const_EN_CH_T_Key3	=>	1	//TK3(PB6)\r\n";
            else
                new_err1 += "//	Const_EN_CH_T_Key3	=>	1	//TK3(PB6)\r\n";
            if (ck_TestPin4.IsChecked == true)
                new_err1 += "	Const_EN_CH_T_Key4	=>	1	//TK4(PB7)\r\n";
            else
                new_err1 += "//	Const_EN_CH_T_Key4	=>	1	//TK4(PB7)\r\n";
            if (ck_TestPin5.IsChecked == true)
                new_err1 += "	Const_EN_CH_T_Key5	=>	1	//TK5(PA3)\r\n";
            else
                new_err1 += "//	Const_EN_CH_T_Key5	=>	1	//TK5(PA3)\r\n";
            if (ck_TestPin6.IsChecked == true)
                new_err1 += "	Const_EN_CH_T_Key6	=>	1	//TK6(PA4)\r\n";
            else
                new_err1 += "//	Const_EN_CH_T_Key6	=>	1	//TK6(PA4)\r\n";
            if (ck_TestPin7.IsChecked == true)
                new_err1 += "	Const_EN_CH_T_Key7	=>	1	//TK7(PA0)\r\n";
            else
                new_err1 += "//	Const_EN_CH_T_Key7	=>	1	//TK7(PA0)\r\n";
            if (ck_TestPin8.IsChecked == true)
                new_err1 += "	Const_EN_CH_T_Key8	=>	1	//TK8(PA6)\r\n";
            else
                new_err1 += "//	Const_EN_CH_T_Key8	=>	1	//TK8(PA6)\r\n";
            if (ck_TestPin9.IsChecked == true)
                new_err1 += "	Const_EN_CH_T_Key9	=>	1	//TK9(PB2)\r\n";
            else
                new_err1 += "//	Const_EN_CH_T_Key9	=>	1	//TK9(PB2)\r\n";
            if (ck_TestPin10.IsChecked == true)
                new_err1 += "	Const_EN_CH_T_Key10	=>	1	//TK10(PB3)\r\n";
            else
                new_err1 += "//	Const_EN_CH_T_Key10	=>	1	//TK10(PB3)\r\n";
            if (ck_TestPin11.IsChecked == true)
                new_err1 += "	Const_EN_CH_T_Key11	=>	1	//TK11(PB0)\r\n";
            else
                new_err1 += "//	Const_EN_CH_T_Key11	=>	1	//TK11(PB0)\r\n";
            if (ck_TestPin12.IsChecked == true)
                new_err1 += "	Const_EN_CH_T_Key12	=>	1	//TK12(PB1)\r\n";
            else
                new_err1 += "//	Const_EN_CH_T_Key12	=>	1	//TK12(PB1)\r\n";
            // A ticked pin gives an active line; an unticked pin keeps the line commented out with
            // //. With only pins 1 and 3 ticked, Const_EN_CH_T_Key1 and Const_EN_CH_T_Key3 are
            // active and the other ten stay commented.
            text = text.Replace(err, new_err1);


            //灵敏度
            err7 = "Touch_Sensitivity_Set:";
            // The sensitivity block uses the same anchor scheme: one Const_SEN_T_Key line per pin
            // at a fixed 160, active only for ticked pins so it lines up with the enabled
            // channels.
            new_err7 = "Touch_Sensitivity_Set:\r\n";
            if (ck_TestPin1.IsChecked == true)
                new_err7 += "	Const_SEN_T_Key1		=>	160	//Max=210,Min=0,该应灵敏度设定,数值越大,灵敏度越高\r\n";
            else
                new_err7 += "//	Const_SEN_T_Key1		=>	160	//Max=210,Min=0,该应灵敏度设定,数值越大,灵敏度越高\r\n";
            if (ck_TestPin2.IsChecked == true)
                new_err7 += "	Const_SEN_T_Key2		=>	160	//0:最不灵敏 210:最灵敏 default:180\r\n";
            else
                new_err7 += "//	Const_SEN_T_Key2		=>	160	//0:最不灵敏 210:最灵敏 default:180\r\n";
            if (ck_TestPin3.IsChecked == true)
                new_err7 += "	Const_SEN_T_Key3		=>	160\r\n";
            else
                new_err7 += "//	Const_SEN_T_Key3		=>	160\r\n";
            if (ck_TestPin4.IsChecked == true)
                new_err7 += "	Const_SEN_T_Key4		=>	160\r\n";
            else
                new_err7 += "//	Const_SEN_T_Key4		=>	160\r\n";
            if (ck_TestPin5.IsChecked == true)
                new_err7 += "	Const_SEN_T_Key5		=>	160\r\n";
            else
                new_err7 += "//	Const_SEN_T_Key5		=>	160\r\n";
            if (ck_TestPin6.IsChecked == true)
                new_err7 += "	Const_SEN_T_Key6		=>	160\r\n";
            else
                new_err7 += "//	Const_SEN_T_Key6		=>	160\r\n";
            if (ck_TestPin7.IsChecked == true)
                new_err7 += "	Const_SEN_T_Key7		=>	160\r\n";
            else
                new_err7 += "//	Const_SEN_T_Key7		=>	160\r\n";
            if (ck_TestPin8.IsChecked == true)
                new_err7 += "	Const_SEN_T_Key8		=>	160\r\n";
            else
                new_err7 += "//	Const_SEN_T_Key8		=>	160\r\n";
            if (ck_TestPin9.IsChecked == true)
                new_err7 += "	Const_SEN_T_Key9		=>	160\r\n";
            else
                new_err7 += "//	Const_SEN_T_Key9		=>	160\r\n";
            if (ck_TestPin10.IsChecked == true)
                new_err7 += "	Const_SEN_T_Key10		=>	160\r\n";
            else
                new_err7 += "//	Const_SEN_T_Key10		=>	160\r\n";
            if (ck_TestPin11.IsChecked == true)
                new_err7 += "	Const_SEN_T_Key11		=>	160\r\n";
            else
                new_err7 += "//	Const_SEN_T_Key11		=>	160\r\n";
            if (ck_TestPin12.IsChecked == true)
                new_err7 += "	Const_SEN_T_Key12		=>	160\r\n";
            else
                new_err7 += "//	Const_SEN_T_Key12		=>	160\r\n";
            text = text.Replace(err7, new_err7);



            // These must match the template lines character for character, tabs included; a line
            // that differs is left as it was, without any error.
            err8 = "//	T_Key_Debug			=>	1		//1:Open	0:Close	default:0";
            err10 = "//	Const_EN_Uart		=>	1		//Uart enabled";
            err12 = "//	Interrupt_Uart		=>	0		//UART select";

            // IDE view uncomments T_Key_Debug and keeps both UART lines commented out; TWatch view
            // does the reverse. In both views the trailing comment text is replaced with the
            // Chinese wording.
            if (rb_IDE_View.IsChecked == true)
            {
                //mode 1 触摸灵敏，无休眠， 可加定时器
                new_err8 = "	T_Key_Debug			=>	1		//打开可在Log中看到已打开通道的触摸信号	1:打开	0:关闭	default:0";
                text = text.Replace(err8, new_err8);
                new_err10 = "//	Const_EN_Uart		=>	1		//Uart使能, 0:Uart除能	1:Uart置能";
                text = text.Replace(err10, new_err10);
                new_err12 = "//	Interrupt_Uart		=>	0		//UART中断及传输端口选择";
                text = text.Replace(err12, new_err12);
            }
            else
            {
                //mode 1 触摸灵敏，无休眠， 可加定时器
                new_err8 = "//	T_Key_Debug			=>	1		//打开可在Log中看到已打开通道的触摸信号	1:打开	0:关闭	default:0";
                text = text.Replace(err8, new_err8);
                new_err10 = "	Const_EN_Uart		=>	1		//Uart使能, 0:Uart除能	1:Uart置能";
                text = text.Replace(err10, new_err10);
                new_err12 = "	Interrupt_Uart		=>	0		//UART中断及传输端口选择";
                text = text.Replace(err12, new_err12);
            }


            // All three replacement groups act on one in-memory text, which is written in a single
            // call.
            File.WriteAllText(newFile, text, System.Text.Encoding.Default);

        }

        /// <summary>
        /// 修改User_Function.C文件
        /// </summary>
        /// <param name="filepath"></param>
        private void modify_user_function_c_file(string newFile, string oldFile)
        {
            // Must run before the replacements below, which read Reg_PAC and Reg_PBC.
            Reg_Test();

            string text = File.ReadAllText(oldFile, System.Text.Encoding.Default);
            string err, err1, new_err, new_err1;

            //使用到的通道无需定义
            err = "	PAC		=	0b1111_1111;";
            // The all-ones port lines are matched exactly, tabs included. With no pin ticked, PBC
            // stays 0b1111_1111 but PAC still becomes 0b0111_1111, because Reg_Test always clears
            // its top bit.
            err1 = "	PBC		=	0b1111_1111;";
            new_err = "	PAC		=	" + Reg_PAC + ";";
            new_err1 = "	PBC		=	" + Reg_PBC + ";";
            text = text.Replace(err, new_err);
            text = text.Replace(err1, new_err1);


            //添加自动检测twatch函数
            string Scan_Twatch = "	pushaf;";
            string Auto_Scan_Twatch;
            // In TWatch view every occurrence of the tab-indented pushaf; text gets an
            // Auto_Scan_Twatch call and its notes inserted after it; IDE view leaves the
            // template's pushaf lines alone.
            if (rb_TWatch_View.IsChecked == true)
            {
                Auto_Scan_Twatch = "	pushaf;	\r\n\r\n";
                Auto_Scan_Twatch += "	Auto_Scan_Twatch();	//直接在此调用即可自动扫描Twatch,配合Uart_Auto()使用\r\n";
                Auto_Scan_Twatch += "						//注意,使用此功能时请勿关闭全局中断,否则无法检测上位机\r\n";
                Auto_Scan_Twatch += "						//检测到上位机后或低电平唤醒UART后此函数失效,Uart会自动发送数据到上位机,主程序中调用Uart_Auto()即可\r\n";
                text = text.Replace(Scan_Twatch, Auto_Scan_Twatch);
            }

            // Written with the default encoding, like every other patched file.
            File.WriteAllText(newFile, text, System.Text.Encoding.Default);
        }

        /// <summary>
        /// Rebuilds both port strings from all ones, then clears one digit for each ticked pin. The
        /// digit is the bit of the port pin named for that channel in PT_Lib.h; for example, TK5 on
        /// PA3 clears index 7.
        /// </summary>
        private void Reg_Test()
        {
            Reg_PAC = "0b1111_1111";
            Reg_PBC = "0b1111_1111";
            // Remove followed by Insert of one character replaces that digit in place and keeps
            // the 11-character length, so the fixed indexes stay valid for the pins handled after
            // it.
            if (ck_TestPin5.IsChecked == true)
                Reg_PAC = Reg_PAC.Remove(7, 1).Insert(7, "0");
            if (ck_TestPin6.IsChecked == true)
                Reg_PAC = Reg_PAC.Remove(5, 1).Insert(5, "0");
            // TK7 and the TWatch view both clear PAC bit 0 (index 10), the PA0 pin, so that bit is
            // 0 in TWatch view whether or not TK7 is ticked.
            if (ck_TestPin7.IsChecked == true)
                Reg_PAC = Reg_PAC.Remove(10, 1).Insert(10, "0");
            if (ck_TestPin8.IsChecked == true)
                Reg_PAC = Reg_PAC.Remove(3, 1).Insert(3, "0");
            if (rb_TWatch_View.IsChecked == true)
                Reg_PAC = Reg_PAC.Remove(10, 1).Insert(10, "0");

            // PAC bit 7 is cleared on every run. Example with pins 5 and 7 in IDE view:
            // 0b1111_1111 becomes 0b1111_0111, then 0b1111_0110, then 0b0111_0110.
            Reg_PAC = Reg_PAC.Remove(2, 1).Insert(2, "0");

            // Port B mapping: TK1 PB4 index 5, TK2 PB5 index 4, TK3 PB6 index 3, TK4 PB7 index 2,
            // TK9 PB2 index 8, TK10 PB3 index 7, TK11 PB0 index 10, TK12 PB1 index 9.
            if (ck_TestPin1.IsChecked == true)
                Reg_PBC = Reg_PBC.Remove(5, 1).Insert(5, "0");
            if (ck_TestPin2.IsChecked == true)
                Reg_PBC = Reg_PBC.Remove(4, 1).Insert(4, "0");
            if (ck_TestPin3.IsChecked == true)
                Reg_PBC = Reg_PBC.Remove(3, 1).Insert(3, "0");
            if (ck_TestPin4.IsChecked == true)
                Reg_PBC = Reg_PBC.Remove(2, 1).Insert(2, "0");
            if (ck_TestPin9.IsChecked == true)
                Reg_PBC = Reg_PBC.Remove(8, 1).Insert(8, "0");
            if (ck_TestPin10 .IsChecked == true)
                Reg_PBC = Reg_PBC.Remove(7, 1).Insert(7, "0");
            if (ck_TestPin11.IsChecked == true)
                Reg_PBC = Reg_PBC.Remove(10, 1).Insert(10, "0");
            if (ck_TestPin12.IsChecked == true)
                Reg_PBC = Reg_PBC.Remove(9, 1).Insert(9, "0");
        }
        #endregion

    }
}
