using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using AlvaRix.Common;
using System.IO;
using AlvaRix.TouchSliderSample.Common;
using AlvaRix.TouchSliderSample.Model;
using Microsoft.Win32;
using System.Windows.Interop;
using System.Text;
using System.IO.Ports;
using System.Windows;
using System.Windows.Forms;

namespace AlvaRix.TouchSliderSample.ViewModel
{
    /// <summary>
    /// TouchSliderViewModel class inherits from NotifyBase
    /// Including all the components' function. 
    /// </summary>
    public partial class TouchSliderViewModel : NotifyBase
    {
        #region Define
        #region Command
        public CommandBase GeneratorProgramCommand { get; set; }               //"Generate program" button
        #endregion

        #region War Args

        #region TouchArgs
        /// <summary>
        /// Save all Args
        /// </summary>
        public SliderArgsList ArgsList
        {
            get { return _argsList; }
            // ArgsList is usually replaced as a whole by a fresh object from the XML helper. The
            // notify call lets bindings pick up the new instance.
            set { _argsList = value; DoNotify("ArgsList"); }
        }

        /// <summary>
        /// Set the save ini file all control registers value.
        /// </summary>
        private string Reg_PAC = "0b1111_1111", Reg_PBC = "0b1111_1111", Reg_PCC = "0b1111_1111", Reg_PDC = "0b1111_1111";
        /// <summary>
        /// The PxPH registers start cleared for every port.
        /// </summary>
        private string Reg_PAPH = "0b0000_0000", Reg_PBPH = "0b0000_0000", Reg_PCPH = "0b0000_0000", Reg_PDPH = "0b0000_0000";
        /// <summary>
        /// The PxPL registers also start cleared.
        /// </summary>
        private string Reg_PAPL = "0b0000_0000", Reg_PBPL = "0b0000_0000", Reg_PCPL = "0b0000_0000", Reg_PDPL = "0b0000_0000";
        /// <summary>
        /// The PxDIER registers start cleared as well.
        /// </summary>
        private string Reg_PADIER = "0b0000_0000", Reg_PBDIER = "0b0000_0000", Reg_PCDIER = "0b0000_0000", Reg_PDDIER = "0b0000_0000";

        /// <summary>
        /// Set up current version in here.
        /// </summary>
        private string AlvaRixVersion = App.AlvaRixVersion;

        //contains xml method 
        SliderXmlHelper xmlHelper = new SliderXmlHelper();

        //Save all ini flies value
        public IniConfig iniConfig = new IniConfig();

        //Get argsList
        SliderArgsList _argsList = new SliderArgsList();

        //To save Draw in Slider Pin List
        private ObservableCollection<SliderPin> _drawSlipList = new ObservableCollection<SliderPin>();

        //To save Slippery ring Pin List
        private ObservableCollection<SliderPin> _slipRingList = new ObservableCollection<SliderPin>();

        //To save touch pad Pin List
        private ObservableCollection<SliderPin> _touchPinList = new ObservableCollection<SliderPin>();

        // Combo box is for mcu name.
        private List<string> _chipList = new List<string>();
        #endregion

        #region IDE Args
        //Save local ide content with multiple string
        List<string> localIdeList = new List<string>();
        #endregion
        #endregion

        #region Generator program
        /// <summary>
        ///program title.
        /// </summary>
        public string MainTitle
        {
            get { return mainTitle; }
            // The notify call is needed so the bound window title updates.
            set { mainTitle = value; DoNotify("MainTitle"); }
        }

        #endregion

        #region Sensor Pin
        /// <summary>
        /// Help to record and show pin function in textbox.
        /// </summary>
        List<string> RecordPin = new List<string>();

        /// <summary>
        /// Help to record pin and arranage them in textbox's order.
        /// </summary>
        Queue<string> HentPin = new Queue<string>();
        #endregion

        #endregion End Define

        public TouchSliderViewModel()
        {
            #region Command Bind
            // Every command's DoCanExecute returns true, so every command stays enabled. Any
            // validation has to happen inside the bound function.
            SelectChipCommand = new CommandBase(); SelectChipCommand.DoExecute = new Action<object>(SelectChipFunction); SelectChipCommand.DoCanExecute = (o) => { return true; };  //Use command to bind with SelectChipFunction.
            SelectPackCommand = new CommandBase(); SelectPackCommand.DoExecute = new Action<object>(SelectPackFunction); SelectPackCommand.DoCanExecute = (o) => { return true; };   //Use command to bind with SelectPackFunction.
            ShowPackageCommand = new CommandBase(); ShowPackageCommand.DoExecute = new Action<object>(ShowPackageFunction); ShowPackageCommand.DoCanExecute = (o) => { return true; };   //Use command to bind with ShowPackageFunction.
            GeneratorProgramCommand = new CommandBase(); GeneratorProgramCommand.DoExecute = new Action<object>(GeneratorProgramFunction); GeneratorProgramCommand.DoCanExecute = (o) => { return true; };   //Use command to bind with GeneratorProgramFunction.
            SelectIdeCommand = new CommandBase(); SelectIdeCommand.DoExecute = new Action<object>(SelectIdeFunction); SelectIdeCommand.DoCanExecute = (o) => { return true; };   //Use command to bind with SelectIdeFunction.
            OpenMultiProCommand = new CommandBase(); OpenMultiProCommand.DoExecute = new Action<object>(OpenMultiProFunction); OpenMultiProCommand.DoCanExecute = (o) => { return true; };  //Use command to bind with OpenMultiProFunction.
            SelectPModeCommand = new CommandBase(); SelectPModeCommand.DoExecute = new Action<object>(SelectPModeFunction); SelectPModeCommand.DoCanExecute = (o) => { return true; };  //Use command to bind with SelectPModeFunction.
            OpenUartCommand = new CommandBase(); OpenUartCommand.DoExecute = new Action<object>(OpenUartFunction); OpenUartCommand.DoCanExecute = (o) => { return true; };  //Use command to bind with OpenUartFunction.
            SelectPortCommand = new CommandBase(); SelectPortCommand.DoExecute = new Action<object>(SelectPortFunction); SelectPortCommand.DoCanExecute = (o) => { return true; };  //Use command to bind with SelectPortFunction.
            EnableIdeCommand = new CommandBase(); EnableIdeCommand.DoExecute = new Action<object>(EnableIdeFunction); EnableIdeCommand.DoCanExecute = (o) => { return true; };  //Use command to bind with EnableIdeFunction.
            SelectTouchPinCommand = new CommandBase(); SelectTouchPinCommand.DoExecute = new Action<object>(SelectTouchPinFunction); SelectTouchPinCommand.DoCanExecute = (o) => { return true; };  //Use command to bind with SelectTouchPinFunction.
            AddPinCommand = new CommandBase(); AddPinCommand.DoExecute = new Action<object>(AddPinFunction); AddPinCommand.DoCanExecute = (o) => { return true; };  //Use command to bind with AddPinFunction.
            SelectGeneralCommand = new CommandBase(); SelectGeneralCommand.DoExecute = new Action<object>(SelectGeneralFunction); SelectGeneralCommand.DoCanExecute = (o) => { return true; };  //Use command to bind with SelectGeneralFunction.
            AddIoWakeCommand = new CommandBase(); AddIoWakeCommand.DoExecute = new Action<object>(AddIoWakeFunction); AddIoWakeCommand.DoCanExecute = (o) => { return true; };  //Use command to bind with AddIoWakeFunction.
            #region Command Bind for sensor pin list
            // These sensor-list commands have no gating either. Their functions have to handle an
            // empty list or a missing selection themselves.
            DelDrawSlipCommand = new CommandBase(); DelDrawSlipCommand.DoExecute = new Action<object>(DelDrawSlipFunction); DelDrawSlipCommand.DoCanExecute = (o) => { return true; };
            UpDrawSlipCommand = new CommandBase(); UpDrawSlipCommand.DoExecute = new Action<object>(UpDrawSlipFunction); UpDrawSlipCommand.DoCanExecute = (o) => { return true; };
            DownDrawSlipCommand = new CommandBase(); DownDrawSlipCommand.DoExecute = new Action<object>(DownDrawSlipFunction); DownDrawSlipCommand.DoCanExecute = (o) => { return true; };
            DelSlipRingCommand = new CommandBase(); DelSlipRingCommand.DoExecute = new Action<object>(DelSlipRingFunction); DelSlipRingCommand.DoCanExecute = (o) => { return true; };
            UpSlipRingCommand = new CommandBase(); UpSlipRingCommand.DoExecute = new Action<object>(UpSlipRingFunction); UpSlipRingCommand.DoCanExecute = (o) => { return true; };
            DownSlipRingCommand = new CommandBase(); DownSlipRingCommand.DoExecute = new Action<object>(DownSlipRingFunction); DownSlipRingCommand.DoCanExecute = (o) => { return true; };
            DelTouchPinCommand = new CommandBase(); DelTouchPinCommand.DoExecute = new Action<object>(DelTouchPinFunction); DelTouchPinCommand.DoCanExecute = (o) => { return true; };
            UpTouchPinCommand = new CommandBase(); UpTouchPinCommand.DoExecute = new Action<object>(UpTouchPinFunction); UpTouchPinCommand.DoCanExecute = (o) => { return true; };
            DownTouchPinCommand = new CommandBase(); DownTouchPinCommand.DoExecute = new Action<object>(DownTouchPinFunction); DownTouchPinCommand.DoCanExecute = (o) => { return true; };
            SelectCSPinCommand = new CommandBase(); SelectCSPinCommand.DoExecute = new Action<object>(SelectCSPinFunction); SelectCSPinCommand.DoCanExecute = (o) => { return true; };
            #endregion
            OpenArgsCommand = new CommandBase(); OpenArgsCommand.DoExecute = new Action<object>(OpenArgsFunction); OpenArgsCommand.DoCanExecute = (o) => { return true; };  //Use command to bind with OpenArgsFunction.
            SaveArgsCommand = new CommandBase(); SaveArgsCommand.DoExecute = new Action<object>(SaveArgsFunction); SaveArgsCommand.DoCanExecute = (o) => { return true; };  //Use command to bind with SaveArgsFunction.
            UartCommand = new CommandBase(); UartCommand.DoExecute = new Action<object>(UartFunction); UartCommand.DoCanExecute = (o) => { return true; };  //Use command to bind with UartFunction.
            #endregion End Command Bind

            #region Initial variables
            // The title shows the version taken from App.AlvaRixVersion at construction. It is not
            // refreshed if that value changes later.
            MainTitle = "P-Touch " + AlvaRixVersion;  //Record program titile content.
            ChipList = xmlHelper.GetChipLists(); //Save all mcu-version.
            // The package list and ArgsList are loaded only when the chip list is not empty.
            // Otherwise ArgsList stays the empty default created with the field.
            if (ChipList.Count > 0)
            {
                SetChip = ChipList[0];   //DIY setChip value.
                PackList = xmlHelper.GetPackLists(SetChip); //Get current pack value.
                // ArgsList is loaded only when the first chip has at least one package. Otherwise
                // SetPack and ArgsList keep their defaults.
                if (PackList.Count > 0)
                {
                    SetPack = PackList[0]; //Set default pack in here.
                    ArgsList = xmlHelper.GetArgumentList(SetChip, SetPack); ; //To get all Sensor model parameters and thresholds.
                }
            }

            // The project path and the IDE setting come from the ini file before the IDE is chosen
            // below, because SetIdeNew decides which source is used.
            ProjectPath = iniConfig.GetProjectmPath();      //To get Project Path.
            SetIdeNew = iniConfig.GetIdeSetting();

            App.SetZh_cn = iniConfig.GetLanguage();
            // The English strings are applied only when the saved language is not zh_cn. Otherwise
            // the texts already bound stay in place.
            if (!App.SetZh_cn) //Not zh_cn, go through EN_function.
            {
                En_Us_Function();   //To return switch Language to En_Us version function.
            }
            LocalIdeList = GetLocalIDE();  //Use local IDE path to DetectIde.

            //Decide whether to add local ide into ide.ini list.
            if (LocalIdeList.Count > 0 && SetIdeNew)
            {
                SetIde = LocalIdeList[0]; //Just get SetIde, not combo-box content.
            }
            else
            {
                SetIde = iniConfig.GetIdeVersion();//Read the last time IDE value.
            }

            // The executable path is built from SetIde with no check. An empty or unknown SetIde
            // gives a path that may not exist.
            IDE_Path = "C:\\SYLEDEX_Tool\\" + SetIde + "\\FPPA IDE.exe";  //To set IDE_Flash_Path
            #endregion End Initial
        }

        #region Function
        /// <summary>
        /// To create *.PRE file.
        /// </summary>
        /// <param name="outputFile"> To set file name to store the content of pre file.</param>
        private void Create_pre_file_En(string outputFile)
        {
            StringBuilder strBuilder = new StringBuilder();
            // FileMode.Create overwrites an existing file. The text is built in memory and written
            // once at the end, so an exception while building leaves the file empty.
            using (FileStream fs = new FileStream(outputFile, FileMode.Create))  //Create a new file.
            {

                #region PFC460 Code Option / Working for PFC460 Only!!
                // Code options are written only for PFC460 and PMS163. For any other chip the file
                // still gets created, but it holds only the trailing blank line and possibly the
                // Writer line.
                if (SetChip == "PFC460")
                {
                    // The .CHIP line must name the same chip that the PRJ file uses for its INC
                    // dependency.
                    strBuilder.Append(".CHIP\t" + SetChip + "\r\n");
                    strBuilder.Append("//{{SYLEDEX_CODE_OPTION\r\n");
                    strBuilder.Append("\t.Code_Option\tSecurity\tDisable\t\t// Security Disable\r\n");

                    #region Dynamically set up lvr parameter.
                    // The LVR level follows the position of SystemClock in SystemClockList, not
                    // its text. Index 0 gives 4V and index 1 gives 2.7V. Any other index gives
                    // 2.2V, and so does -1 when SystemClock is not in the list. Reordering
                    // SystemClockList therefore changes the voltage written.
                    if (ArgsList.SystemClockList.IndexOf(ArgsList.SystemClock) == 0)  //FSS 8M
                    {
                        strBuilder.Append("\t.Code_Option\tLVR\t\t4V\r\n");
                    }
                    else if (ArgsList.SystemClockList.IndexOf(ArgsList.SystemClock) == 1) //FSS 4M
                    {
                        strBuilder.Append("\t.Code_Option\tLVR\t\t2.7V\r\n");
                    }
                    else  //FSS 1M
                    {
                        strBuilder.Append("\t.Code_Option\tLVR\t\t2.2V\r\n");
                    }
                    #endregion

                    strBuilder.Append("\t.Code_Option\tInterrupt_Src0\tPA.0\r\n");
                    strBuilder.Append("\t.Code_Option\tComparator_Edge\tAll_Edge\r\n");
                    strBuilder.Append("\t.Code_Option\tPWM_Source\t16MHz\r\n");
                    strBuilder.Append("\t.Code_Option\tInterrupt_Src1\tPA.4\r\n");
                    // SetCsPin goes into the option verbatim, so its text must already be in the
                    // form the IDE expects.
                    strBuilder.Append("\t.Code_Option\tCS_Sel\t\t" + ArgsList.SetCsPin + "\r\n");
                    strBuilder.Append("\t.Code_Option\tGPC_P_In\tPA.4\r\n");
                    strBuilder.Append("\t.Code_Option\tLPWM_Source\t16MHz\r\n");
                    strBuilder.Append("\t.Code_Option\tOPA_PWM\t\tDisable\r\n");
                    strBuilder.Append("\t.Code_Option\tTM2C[3:2]=1\tPB2\r\n");
                    strBuilder.Append("\t.Code_Option\tTMx_Bit\t\t6BIT\r\n");
                    strBuilder.Append("\t.Code_Option\tTMx_Source\t16MHz\r\n");

                    #region Set up the FPPA mode depending on MultiPro.
                    // 4-FPPA needs both HaveMultiPro and SetMultiPro to be true. With either one
                    // false, the option falls back to 1-FPPA.
                    if (ArgsList.HaveMultiPro && ArgsList.SetMultiPro) //Judge whether have setted MultiPro Yet.
                    {
                        strBuilder.Append("\t.Code_Option\tFPPA\t\t4-FPPA\r\n");
                    }
                    else
                    {
                        strBuilder.Append("\t.Code_Option\tFPPA\t\t1-FPPA\r\n");
                    }
                    #endregion

                    strBuilder.Append("\t.Code_Option\tEMI\t\tDisable\r\n");
                    // Option lines have to stay between the two SYLEDEX_CODE_OPTION markers.
                    // Everything after the closing marker is the fixed part of the file.
                    strBuilder.Append("//}}SYLEDEX_CODE_OPTION\r\n");
                    strBuilder.Append("\r\n");
                    strBuilder.Append("//\t----------- IMPORTANT -------------\r\n");
                    strBuilder.Append("//\tPlease don't change the follow code\r\n");
                    strBuilder.Append("//\tIt only be used for internal Mini-C\r\n");
                    strBuilder.Append("//\t-----------------------------------\r\n");
                    strBuilder.Append("\r\n");
                    // All four FPPA jump entries are written whatever FPPA mode was chosen above.
                    // The PMS163 branch writes only FPPA0.
                    strBuilder.Append("\t.JMP\tFPPA0\t<?>, 0\r\n");
                    strBuilder.Append("\t.JMP\tFPPA1\t<?>, 1\r\n");
                    strBuilder.Append("\t.JMP\tFPPA2\t<?>, 2\t// If you don't use the FPPAx,\r\n");
                    strBuilder.Append("\t.JMP\tFPPA3\t<?>, 3\t// System will automatic optimize it.\r\n");
                    strBuilder.Append(".ROMADR\t0x10\r\n");
                    strBuilder.Append("\t.PUT\tInterrupt <reti>, 8\r\n");
                }
                #endregion End PFC460 Code Option
                #region PMS163 Code Option / Working for PMS163 Only!!
                else if (SetChip == "PMS163")
                {
                    // As in the PFC460 branch, the .CHIP line must match the INC dependency chip.
                    strBuilder.Append(".CHIP\t" + SetChip + "\r\n");
                    strBuilder.Append("//{{SYLEDEX_CODE_OPTION\r\n");
                    strBuilder.Append("\t.Code_Option\tSecurity\tDisable\t\t// Security Disable\r\n");
                    strBuilder.Append("\t.Code_Option\tInterrupt_Src0\tPA.0\r\n");
                    strBuilder.Append("\t.Code_Option\tComparator_Edge\tAll_Edge\r\n");

                    #region Dynamically set up lvr parameter.
                    // This uses the same index-to-LVR mapping as the PFC460 branch, so a change to
                    // one branch should be matched in the other.
                    if (ArgsList.SystemClockList.IndexOf(ArgsList.SystemClock) == 0)  //FSS 8M
                    {
                        strBuilder.Append("\t.Code_Option\tLVR\t\t4V\r\n");
                    }
                    else if (ArgsList.SystemClockList.IndexOf(ArgsList.SystemClock) == 1) //FSS 4M
                    {
                        strBuilder.Append("\t.Code_Option\tLVR\t\t2.7V\r\n");
                    }
                    else  //FSS 1M
                    {
                        strBuilder.Append("\t.Code_Option\tLVR\t\t2.2V\r\n");
                    }
                    #endregion

                    strBuilder.Append("\t.Code_Option\tEMI\t\tDisable\r\n");
                    strBuilder.Append("\t.Code_Option\tPWM_Source\t16MHz\r\n");
                    strBuilder.Append("\t.Code_Option\tInterrupt_Src1\tPA.4\r\n");
                    strBuilder.Append("\t.Code_Option\tICE_Set\t\tPA7_as_CS\t// At ICE, use PA7 as CS pin\r\n");
                    // The CS pin value goes in verbatim, as in the PFC460 branch.
                    strBuilder.Append("\t.Code_Option\tCS_Sel\t\t" + ArgsList.SetCsPin + "\r\n");
                    strBuilder.Append("\t.Code_Option\tGPC_PWM\t\tDisable\r\n");
                    strBuilder.Append("\t.Code_Option\tBootup_Time\tFast\r\n");
                    strBuilder.Append("\t.Code_Option\tPB7_Drive\tNormal\r\n");
                    strBuilder.Append("\t.Code_Option\tPB4_Drive\tNormal\r\n");
                    // The same marker rule applies as in the PFC460 branch.
                    strBuilder.Append("//}}SYLEDEX_CODE_OPTION\r\n");
                    strBuilder.Append("\r\n");
                    strBuilder.Append("//\t----------- IMPORTANT -------------\r\n");
                    strBuilder.Append("//\tPlease don't change the follow code\r\n");
                    strBuilder.Append("//\tIt only be used for internal Mini-C\r\n");
                    strBuilder.Append("//\t-----------------------------------\r\n");
                    strBuilder.Append("\r\n");
                    strBuilder.Append("\t.JMP\tFPPA0\t<?>, 0\r\n");
                    strBuilder.Append(".ROMADR\t0x10\r\n");
                    strBuilder.Append("\t.PUT\tInterrupt <reti>, 8\r\n");
                }
                #endregion End PMS163 Code Option

                // This blank line is written for every chip. It separates the code-option block
                // from the optional Writer setting.
                strBuilder.Append("\r\n");
                // This test looks at SetMultiPro alone, unlike the FPPA choice above. So the
                // Writer line can appear while the FPPA option stays 1-FPPA.
                if (ArgsList.SetMultiPro)
                {
                    strBuilder.Append(".Writer\tSet\tISP_ICE\t//Simulation changed to burning,ICE Free Run\r\n");
                }
                // Encoding.Default is the machine's ANSI code page. Non-ASCII text, such as a chip
                // name or CS pin value, can turn into different bytes on machines with different
                // locales.
                byte[] data = Encoding.Default.GetBytes(strBuilder.ToString());
                fs.Write(data, 0, data.Length);
            }
        }


        /// <summary>
        /// To create *.PRJ file.
        /// </summary>
        /// <param name="outputFile"> To set file name to store the content of prj file.</param>
        private void Create_prj_file_En(string outputFile)
        {
            StringBuilder strBuilder = new StringBuilder();
            // As with the PRE file, any existing project file is replaced and written in one go at
            // the end.
            using (FileStream fs = new FileStream(outputFile, FileMode.Create))
            {

                // The break and control sections hold constant values and do not depend on any
                // setting.
                strBuilder.Append("[Ram_Break]\r\n");
                strBuilder.Append("Break1=No 0000\r\n");
                strBuilder.Append("Break2=No 0000\r\n");
                strBuilder.Append("Break3=No 0000\r\n");
                strBuilder.Append("Break4=No 0000\r\n");
                strBuilder.Append("[Stack_Break]\r\n");
                strBuilder.Append("Break1=Au 0000 00FF\r\n");
                strBuilder.Append("Break2=Au 0000 00FF\r\n");
                strBuilder.Append("Break3=Au 0000 00FF\r\n");
                strBuilder.Append("Break4=Au 0000 00FF\r\n");
                strBuilder.Append("Break5=Au 0000 00FF\r\n");
                strBuilder.Append("Break6=Au 0000 00FF\r\n");
                strBuilder.Append("Break7=Au 0000 00FF\r\n");
                strBuilder.Append("Break8=Au 0000 00FF\r\n");
                strBuilder.Append("[Ctrl_Break]\r\n");
                strBuilder.Append("Mark=51 1\r\n");
                strBuilder.Append("ICE=0 6 2 1388\r\n");
                strBuilder.Append("[INI]\r\n");

                //Will compile Pre_file
                strBuilder.Append("PROJECT=PRE_FILE\r\n");

                strBuilder.Append("[LINKS]\r\n");
                // ProjectName is used for the C source, the PRE dependency and the PRE section.
                // The PRE and PRJ files must be written with the same ProjectName, or the project
                // will point at files that do not exist.
                strBuilder.Append("~" + ProjectName + ".C\r\n");
                strBuilder.Append("~Library\\Touch_Slider.SRT\r\n");

                strBuilder.Append("[HEAD]\r\n");
                strBuilder.Append("~Header\\Extern.H\r\n");
                strBuilder.Append("~Header\\Touch_Slider.H\r\n");
                strBuilder.Append("~Header\\Touch_Slider.INC\r\n");

                //Depend has chip, so need to use "~$" to represent the path to open chip-ini in directory \Help\INC_PDK
                strBuilder.Append("[DEPEND]\r\n");
                // The include file name comes from SetChip. A chip without a matching INC file in
                // that directory gives a dependency that cannot be resolved.
                strBuilder.Append("~$:INC_PDK\\" + SetChip + ".INC\r\n");
                strBuilder.Append("~" + ProjectName + ".PRE\r\n");
                strBuilder.Append("~User_Function.C\r\n");
                strBuilder.Append("~Library\\Uart.SRT\r\n");
                strBuilder.Append("~$:Help\\Key\\TKE.C\r\n");
                strBuilder.Append("[PRE]\r\n");
                // The PRE section lists this project file itself and the PRE file produced by
                // Create_pre_file_En.
                strBuilder.Append("~" + ProjectName + ".PRJ\r\n");
                strBuilder.Append("~" + ProjectName + ".PRE\r\n");

                // This uses the same ANSI encoding as the PRE file, so both files share one code
                // page.
                byte[] data = Encoding.Default.GetBytes(strBuilder.ToString());
                fs.Write(data, 0, data.Length);
            }
        }
        #endregion
    }
}
