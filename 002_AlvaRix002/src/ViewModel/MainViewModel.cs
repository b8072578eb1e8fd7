/*
 * Backs the main window of a project generator. It loads chip and package choices from XML and an
 * INI file, keeps the user's touch-key, wake, slider, noise and TWatch settings in one
 * ArgumentList, and writes a new project folder on request. The constructor wires every
 * CommandBase to a handler, then fills the state in dependency order: chip list, first chip, its
 * packages, first package, then the ArgumentList for that chip and package. The pin-selection
 * handlers share ReCordPinFunc, which gathers every assigned pin and rejects a duplicate so that
 * the handler can clear the new choice. GeneratorProgramFunction checks the settings in a fixed
 * order and stops at the first failure before it generates anything.
 */
using AlvaRix_002.Common;
using AlvaRix_002.Model;
using AlvaRix_002.Views;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows;

namespace AlvaRix_002.ViewModel
{
    public partial class MainViewModel : NotifyBase
    {
        /***********************************************************/
        private string AlvaRixVersion = "P-Touch V1.6C";
        /// <summary>
        /// Static, so every instance shares it; each constructor call rebuilds it from the IDE
        /// version read through iniConfig.
        /// </summary>
        public static string IDE_Path;        //IDE路径

        /// <summary>
        /// Source of the IDE version and the saved project path that the constructor reads.
        /// </summary>
        public IniConfig iniConfig = new IniConfig();
        /// <summary>
        /// Supplies chip lists, package lists, an ArgumentList for each chip and package, and
        /// default values for the noise strategy and TWatch options.
        /// </summary>
        private XmlHelper xmlHelper = new XmlHelper();

        /// <summary>
        /// Holds all generation settings for the selected chip and package. Chip and package
        /// changes replace the whole object rather than editing it, so the ArgumentList setter's
        /// DoNotify fires once for the swap.
        /// </summary>
        private ArgumentList _argumentList = new ArgumentList();      //参数集合
        private string mainTitle;
        private string _projectName;       //项目名称
        private string _projectPath;       //项目路径
        /// <summary>
        /// Filled from xmlHelper in the constructor; its first entry becomes the selected chip.
        /// </summary>
        private List<string> _chipList = new List<string>();      //芯片型号
        private string _setChip;
        /// <summary>
        /// Starts null and stays null until a chip's packages are read, so each place that reads it
        /// checks for null first.
        /// </summary>
        private List<string> _packList;     //封装型号
        private string _setPack;
        /***********************************************************/
        private ObservableCollection<TK_Item> _tk_Items = new ObservableCollection<TK_Item>();
        private string _tipMessage1;
        private string _tipMessage2;
        private List<string> _applicationList = new List<string>();
        private string _setApplication;

        /***********************************************************/
        private List<string> RecordPin = new List<string>();
        /// <summary>
        /// RecordPin collects the pins in use and HentPin holds the ones already seen during a
        /// scan. ReCordPinFunc clears both on every call, so they carry nothing from one call to
        /// the next.
        /// </summary>
        private Queue<string> HentPin = new Queue<string>();
        /// <summary>
        /// Wake items whose pins take part in the duplicate check; emptied whenever the chip or
        /// package changes.
        /// </summary>
        private ObservableCollection<IO_WakeItem> _nItemsList = new ObservableCollection<IO_WakeItem>();
        /// <summary>
        /// flg0 and flg1 decide whether ArgumentList.SetPin and ArgumentList.SetIoWake join the
        /// duplicate check in ReCordPinFunc; both start false.
        /// </summary>
        private bool flg0, flg1;
        /// <summary>
        /// Keeps at most one chip view window; ChipViewFunction reuses it until it is disposed.
        /// </summary>
        private FrmChipView objChip = null;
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
        /// <summary>
        /// Register values are held as text in binary-literal form, with an underscore between the
        /// two 4-bit groups. The four fields ending in C start with every bit set, and the rest
        /// start with every bit clear.
        /// </summary>
        private string Reg_PAC = "0b1111_1111";
        private string Reg_PBC = "0b1111_1111";
        private string Reg_PCC = "0b1111_1111";
        private string Reg_PDC = "0b1111_1111";
        private string Reg_PAPH = "0b0000_0000";
        private string Reg_PBPH = "0b0000_0000";
        private string Reg_PCPH = "0b0000_0000";
        private string Reg_PDPH = "0b0000_0000";
        private string Reg_PAPL = "0b0000_0000";
        private string Reg_PBPL = "0b0000_0000";
        private string Reg_PCPL = "0b0000_0000";
        private string Reg_PDPL = "0b0000_0000";
        private string Reg_PADIER = "0b0000_0000";
        private string Reg_PBDIER = "0b0000_0000";
        private string Reg_PCDIER = "0b0000_0000";
        private string Reg_PDDIER = "0b0000_0000";


        /***********************************************************/
        #region 构造函数
        public MainViewModel()
        {
            // These entries must match the strings compared in SelectApplicationFunction exactly;
            // a value that matches no branch makes that handler change nothing.
            ApplicationList.Add("自定义");
            ApplicationList.Add("高灵敏度");
            ApplicationList.Add("高抗干扰");
            ApplicationList.Add("省电");
            // Assigning SetApplication only stores the value and notifies;
            // SelectApplicationFunction does not run here.
            SetApplication = "自定义";

            // Every command is built the same way: DoExecute points at its handler and
            // DoCanExecute always returns true, so this view model never disables any of them.
            this.SelectPathCommand = new CommandBase();
            this.SelectPathCommand.DoExecute = new Action<object>(this.SelectPathFunction);
            this.SelectPathCommand.DoCanExecute = (o) => { return true; };

            this.GeneratorProgramCommand = new CommandBase();
            this.GeneratorProgramCommand.DoExecute = new Action<object>(this.GeneratorProgramFunction);
            this.GeneratorProgramCommand.DoCanExecute = (o) => { return true; };

            this.SelectChipCommand = new CommandBase();
            this.SelectChipCommand.DoExecute = new Action<object>(this.SelectChipFunction);
            this.SelectChipCommand.DoCanExecute = (o) => { return true; };

            this.SelectPackCommand = new CommandBase();
            this.SelectPackCommand.DoExecute = new Action<object>(this.SelectPackFunction);
            this.SelectPackCommand.DoCanExecute = (o) => { return true; };

            this.ChipViewCommand = new CommandBase();
            this.ChipViewCommand.DoExecute = new Action<object>(this.ChipViewFunction);
            this.ChipViewCommand.DoCanExecute = (o) => { return true; };

            this.SelectApplicationCommand = new CommandBase();
            this.SelectApplicationCommand.DoExecute = new Action<object>(this.SelectApplicationFunction);
            this.SelectApplicationCommand.DoCanExecute = (o) => { return true; };

            this.SelectCsPinCommand = new CommandBase();
            this.SelectCsPinCommand.DoExecute = new Action<object>(this.SelectCsPinFunction);
            this.SelectCsPinCommand.DoCanExecute = (o) => { return true; };

            this.OpenTWatchCommand = new CommandBase();
            this.OpenTWatchCommand.DoExecute = new Action<object>(this.OpenTWatchFunction);
            this.OpenTWatchCommand.DoCanExecute = (o) => { return true; };

            this.SelectTWatchPinCommand = new CommandBase();
            this.SelectTWatchPinCommand.DoExecute = new Action<object>(this.SelectTWatchPinFunction);
            this.SelectTWatchPinCommand.DoCanExecute = (o) => { return true; };

            this.SelectEnvFixCommand = new CommandBase();
            this.SelectEnvFixCommand.DoExecute = new Action<object>(this.SelectEnvFixFunction);
            this.SelectEnvFixCommand.DoCanExecute = (o) => { return true; };

            this.SelectNoiseStrategyCommand = new CommandBase();
            this.SelectNoiseStrategyCommand.DoExecute = new Action<object>(this.SelectNoiseStrategyFunction);
            this.SelectNoiseStrategyCommand.DoCanExecute = (o) => { return true; };

            this.OpenNoiseRef1Command = new CommandBase();
            this.OpenNoiseRef1Command.DoExecute = new Action<object>(this.OpenNoiseRef1Function);
            this.OpenNoiseRef1Command.DoCanExecute = (o) => { return true; };

            this.OpenNoiseRef2Command = new CommandBase();
            this.OpenNoiseRef2Command.DoExecute = new Action<object>(this.OpenNoiseRef2Function);
            this.OpenNoiseRef2Command.DoCanExecute = (o) => { return true; };

            this.SelectNoiseRefCommand = new CommandBase();
            this.SelectNoiseRefCommand.DoExecute = new Action<object>(this.SelectNoiseRefFunction);
            this.SelectNoiseRefCommand.DoCanExecute = (o) => { return true; };

            this.AddPinCommand = new CommandBase();
            this.AddPinCommand.DoExecute = new Action<object>(this.AddPinFunction);
            this.AddPinCommand.DoCanExecute = (o) => { return true; };

            this.EditCommand = new CommandBase();
            this.EditCommand.DoExecute = new Action<object>(this.EditFunction);
            this.EditCommand.DoCanExecute = (o) => { return true; };

            this.DelCommand = new CommandBase();
            this.DelCommand.DoExecute = new Action<object>(this.DelFunction);
            this.DelCommand.DoCanExecute = (o) => { return true; };

            this.AddIoWakeCommand = new CommandBase();
            this.AddIoWakeCommand.DoExecute = new Action<object>(this.AddIoWakeFunction);
            this.AddIoWakeCommand.DoCanExecute = (o) => { return true; };

            this.DelIoWakeCommand = new CommandBase();
            this.DelIoWakeCommand.DoExecute = new Action<object>(this.DelIoWakeFunction);
            this.DelIoWakeCommand.DoCanExecute = (o) => { return true; };

            this.OpenSliderCommand = new CommandBase();
            this.OpenSliderCommand.DoExecute = new Action<object>(this.OpenSliderFunction);
            this.OpenSliderCommand.DoCanExecute = (o) => { return true; };

            this.SliderValueChangedCommand = new CommandBase();
            this.SliderValueChangedCommand.DoExecute = new Action<object>(this.SliderValueChangedFunction);
            this.SliderValueChangedCommand.DoCanExecute = (o) => { return true; };

            this.SelectSliderPinCommand = new CommandBase();
            this.SelectSliderPinCommand.DoExecute = new Action<object>(this.SelectSliderPinFunction);
            this.SelectSliderPinCommand.DoCanExecute = (o) => { return true; };

            this.OpenArgsCommand = new CommandBase();
            this.OpenArgsCommand.DoExecute = new Action<object>(this.OpenArgsFunction);
            this.OpenArgsCommand.DoCanExecute = (o) => { return true; };

            this.SaveArgsCommand = new CommandBase();
            this.SaveArgsCommand.DoExecute = new Action<object>(this.SaveArgsFunction);
            this.SaveArgsCommand.DoCanExecute = (o) => { return true; };

            this.IDE_ClickCommand = new CommandBase();
            this.IDE_ClickCommand.DoExecute = new Action<object>(this.IDE_ClickFunction);
            this.IDE_ClickCommand.DoCanExecute = (o) => { return true; };

            this.TWatchCommand = new CommandBase();
            this.TWatchCommand.DoExecute = new Action<object>(this.TWatchFunction);
            this.TWatchCommand.DoCanExecute = (o) => { return true; };

            this.EmuTestCommand = new CommandBase();
            this.EmuTestCommand.DoExecute = new Action<object>(this.EmuTestFunction);
            this.EmuTestCommand.DoCanExecute = (o) => { return true; };

            this.ShowAboutCommand = new CommandBase();
            this.ShowAboutCommand.DoExecute = new Action<object>(this.ShowAboutFunction);
            this.ShowAboutCommand.DoCanExecute = (o) => { return true; };


            // Example: if GetIdeVersion returns V, the title becomes AlvaRixVersion followed by "
            // -【V】".
            MainTitle = AlvaRixVersion + " -【" + iniConfig.GetIdeVersion() + "】" ;

            // The executable path is a fixed tool folder, then the IDE version as a subfolder,
            // then the executable name, so each IDE version has its own folder.
            IDE_Path = "C:\\SYLEDEX_Tool\\" + iniConfig.GetIdeVersion() + "\\FPPA IDE.exe";

            ProjectPath = iniConfig.GetProjectmPath();

            // Each step needs the one before it: packages need the chosen chip, and the argument
            // list needs both chip and package. If no chips or no packages are found, the
            // selections stay null and the default ArgumentList created in the field initializer
            // remains.
            ChipList = xmlHelper.GetChipLists();
            if ((ChipList != null) && (ChipList.Count > 0))
            {
                SetChip = ChipList[0];
                PackList = xmlHelper.GetPackLists(SetChip);
                if ((PackList != null) && (PackList.Count > 0))
                {
                    SetPack = PackList[0];

                    ArgumentList = xmlHelper.GetArgumentList(SetChip, SetPack);

                    // The first pin becomes the default SetPin; an empty PinList leaves SetPin as
                    // GetArgumentList returned it.
                    if (ArgumentList.PinList.Count > 0)
                    {
                        ArgumentList.SetPin = ArgumentList.PinList[0];
                    }
                }

            }

        }
        #endregion

        /// <summary>
        /// Returns true when no pin is assigned to two functions; otherwise it shows a warning and
        /// returns false. It rebuilds RecordPin from every current assignment, then walks it and
        /// adds each entry to HentPin; the first entry already in HentPin is the duplicate. The
        /// callers set the new pin before calling, so the new pin is part of the scan.
        /// </summary>
        public bool ReCordPinFunc()
        {
            RecordPin.Clear();
            HentPin.Clear();

            // The TWatch and CS pins are added whole, while every other source below adds only its
            // last three characters. A match across the two groups therefore needs the whole value
            // to equal the other value's three-character suffix.
            if (!string.IsNullOrEmpty(ArgumentList.SetWakeTWatchPin))
            {
                RecordPin.Add(ArgumentList.SetWakeTWatchPin);
            }
            if (!string.IsNullOrEmpty(ArgumentList.SetCsPin))
            {
                RecordPin.Add(ArgumentList.SetCsPin);
            }
            if (tk_Items.Count > 0)
            {
                foreach (TK_Item item in tk_Items)
                {
                    // Substring(Length - 3, 3) keeps the last three characters, and a pin text
                    // shorter than three throws ArgumentOutOfRangeException. Example: two pins
                    // that end in the same three characters reduce to the same entry and count as
                    // a duplicate even when their prefixes differ.
                    RecordPin.Add(item.Pin.Substring(item.Pin.Length - 3, 3));
                }
            }
            if (nItemsList.Count > 0)
            {
                foreach (IO_WakeItem item in nItemsList)
                {
                    RecordPin.Add(item.Pin.Substring(item.Pin.Length - 3, 3));
                }
            }
            // Each slider rank is added whenever it is filled, whatever SliderValue is, so a
            // filled rank beyond the active count still takes part.
            if (!string.IsNullOrEmpty(ArgumentList.SetSliderRank1))
            {
                RecordPin.Add(ArgumentList.SetSliderRank1.Substring(ArgumentList.SetSliderRank1.Length - 3, 3));
            }
            if (!string.IsNullOrEmpty(ArgumentList.SetSliderRank2))
            {
                RecordPin.Add(ArgumentList.SetSliderRank2.Substring(ArgumentList.SetSliderRank2.Length - 3, 3));
            }
            if (!string.IsNullOrEmpty(ArgumentList.SetSliderRank3))
            {
                RecordPin.Add(ArgumentList.SetSliderRank3.Substring(ArgumentList.SetSliderRank3.Length - 3, 3));
            }
            if (!string.IsNullOrEmpty(ArgumentList.SetSliderRank4))
            {
                RecordPin.Add(ArgumentList.SetSliderRank4.Substring(ArgumentList.SetSliderRank4.Length - 3, 3));
            }
            if (!string.IsNullOrEmpty(ArgumentList.SetSliderRank5))
            {
                RecordPin.Add(ArgumentList.SetSliderRank5.Substring(ArgumentList.SetSliderRank5.Length - 3, 3));
            }
            if (!string.IsNullOrEmpty(ArgumentList.SetSliderRank6))
            {
                RecordPin.Add(ArgumentList.SetSliderRank6.Substring(ArgumentList.SetSliderRank6.Length - 3, 3));
            }
            if (!string.IsNullOrEmpty(ArgumentList.SetNoiseRef1))
            {
                RecordPin.Add(ArgumentList.SetNoiseRef1.Substring(ArgumentList.SetNoiseRef1.Length - 3, 3));
            }
            if (!string.IsNullOrEmpty(ArgumentList.SetNoiseRef2))
            {
                RecordPin.Add(ArgumentList.SetNoiseRef2.Substring(ArgumentList.SetNoiseRef2.Length - 3, 3));
            }
            // SetPin and SetIoWake join only while flg0 or flg1 is set.
            if (flg0 && !string.IsNullOrEmpty(ArgumentList.SetPin))
            {
                RecordPin.Add(ArgumentList.SetPin.Substring(ArgumentList.SetPin.Length - 3, 3));
            }
            if (flg1 && !string.IsNullOrEmpty(ArgumentList.SetIoWake))
            {
                RecordPin.Add(ArgumentList.SetIoWake.Substring(ArgumentList.SetIoWake.Length - 3, 3));
            }


            // Example: RecordPin [A, B, A] enqueues A, then B, then finds A already queued at
            // index 2 and returns false. An empty RecordPin returns true.
            for (int i = 0; i < RecordPin.Count; i++)
            {

                if (HentPin.Contains(RecordPin[i]))
                {
                    MessageBox.Show("该引脚已被使用，请重新设定...", "提示：", MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
                }

                HentPin.Enqueue(RecordPin[i]);
            }
            return true;
        }

        /// <summary>
        /// The setter runs only when the whole object is replaced; edits to its members go through
        /// ArgumentList's own properties.
        /// </summary>
        public ArgumentList ArgumentList
        {
            get
            {
                return _argumentList;
            }

            set
            {
                _argumentList = value;
                this.DoNotify("ArgumentList");
            }
        }

        public string MainTitle
        {
            get
            {
                return mainTitle;
            }

            set
            {
                mainTitle = value;
                this.DoNotify("MainTitle");
            }
        }
        public string ProjectName
        {
            get
            {
                return _projectName;
            }
            set
            {
                _projectName = value;
                this.DoNotify("ProjectName");
            }
        }

        public string ProjectPath
        {
            get
            {
                return _projectPath;
            }
            set
            {
                _projectPath = value;
                this.DoNotify("ProjectPath");
            }
        }

        public List<string> ChipList
        {
            get
            {
                return _chipList;
            }
            set
            {
                _chipList = value;
                this.DoNotify("ChipList");
            }
        }

        public string SetChip
        {
            get
            {
                return _setChip;
            }

            set
            {
                _setChip = value;
                this.DoNotify("SetChip");
            }
        }

        public List<string> PackList
        {
            get
            {
                return _packList;
            }

            set
            {
                _packList = value;
                this.DoNotify("PackList");
            }
        }

        public string SetPack
        {
            get
            {
                return _setPack;
            }

            set
            {
                _setPack = value;
                this.DoNotify("SetPack");
            }
        }

        /// <summary>
        /// Touch-key items whose pins feed ReCordPinFunc. Chip and package changes empty this
        /// collection in place rather than replacing it, so the same instance is kept.
        /// </summary>
        public ObservableCollection<TK_Item> tk_Items
        {
            get
            {
                return _tk_Items;
            }

            set
            {
                _tk_Items = value;
                this.DoNotify("tk_Items");
            }
        }

        public string TipMessage1
        {
            get
            {
                return _tipMessage1;
            }

            set
            {
                _tipMessage1 = value;
                this.DoNotify("TipMessage1");
            }
        }

        public string TipMessage2
        {
            get
            {
                return _tipMessage2;
            }

            set
            {
                _tipMessage2 = value;
                this.DoNotify("TipMessage2");
            }
        }

        public List<string> ApplicationList
        {
            get
            {
                return _applicationList;
            }

            set
            {
                _applicationList = value;
                this.DoNotify("ApplicationList");
            }
        }

        public string SetApplication
        {
            get
            {
                return _setApplication;
            }

            set
            {
                _setApplication = value;
                this.DoNotify("SetApplication");
            }
        }
        public ObservableCollection<IO_WakeItem> nItemsList
        {
            get
            {
                return _nItemsList;
            }

            set
            {
                _nItemsList = value;
                this.DoNotify("nItemsList");
            }
        }

        #region 选择项目路径
        public CommandBase SelectPathCommand { get; set; }
        private void SelectPathFunction(object obj)
        {

        }
        #endregion

        #region 生产程序
        public CommandBase GeneratorProgramCommand { get; set; }
        /// <summary>
        /// Checks run in this order, and the first failure shows an error and returns, so the user
        /// sees one message at a time: name, path, path existence, sleep interval, CS pin for two
        /// chips, slider, TWatch pin, release margin present, env fix count present, noise
        /// references, work mode with TWatch wake model, then the numeric ranges of release margin
        /// and env fix count. Generation happens only after all of them pass, with a prompt first
        /// when the folder already exists.
        /// </summary>
        private void GeneratorProgramFunction(object obj)
        {
            // IsNullOrEmpty treats a whitespace-only name as filled, so such a name passes.
            if (string.IsNullOrEmpty(ProjectName))
            {
                MessageBox.Show("项目名称不能为空！", "提示：", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            if (string.IsNullOrEmpty(ProjectPath))
            {
                MessageBox.Show("项目路径不能为空！", "提示：", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            // Only the parent folder must exist here; the project folder under it is handled at
            // the end.
            if (Directory.Exists(ProjectPath) == false)
            {
                MessageBox.Show("项目路径不存在！", "提示：", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            // Index 1 of ModelList is the work mode that needs a sleep scan interval. The allowed
            // range is 50 to 500, both ends included. Text that is not numeric is reported as out
            // of range.
            if (ArgumentList.ModelList.IndexOf(ArgumentList.SetWorkModel) == 1)
            {
                if (string.IsNullOrEmpty(ArgumentList.SetInterval))
                {
                    MessageBox.Show("睡眠扫描间隔不能为空！", "提示：", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                int interval;
                // Example: "49" and "501" fail, while "50" and "500" pass.
                if (!int.TryParse(ArgumentList.SetInterval, out interval) || (interval < 50) || (interval > 500))
                {
                    MessageBox.Show("睡眠扫描间隔的值不在范围内，范围：50~500！", "提示：", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
            }
            // Only these two chip names require a CS pin; the comparison is exact and
            // case-sensitive.
            if ((SetChip == "PFC161") || (SetChip == "PGC464"))
            {
                if (string.IsNullOrEmpty(ArgumentList.SetCsPin))
                {
                    MessageBox.Show("CS引脚不能为空！", "提示：", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
            }
            if (ArgumentList.SetSlider)
            {
                if (string.IsNullOrEmpty(ArgumentList.SetSliderSen))
                {
                    MessageBox.Show("请检查滑条模块的灵敏度设置！", "提示：", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                int sliderSen;
                // The bounds are inclusive: "0" and "210" pass, while "211" and "-1" fail.
                if (!int.TryParse(ArgumentList.SetSliderSen, out sliderSen) || (sliderSen < 0) || (sliderSen > 210))
                {
                    MessageBox.Show("滑条模块灵敏度的值不在有效范围内，范围：0~210！", "提示：", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                // A SliderValue of n requires ranks 1 to n to be set. The checks run from rank 6
                // downward, so the highest missing rank is found first. Example: SliderValue 3
                // with rank 2 empty skips the checks for 6, 5 and 4, passes 3 and stops at 2.
                // Ranks above n are not required.
                if ((ArgumentList.SliderValue >= 6) && (string.IsNullOrEmpty(ArgumentList.SetSliderRank6)))
                {
                    MessageBox.Show("请检查滑条模块的通道设置！", "提示：", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                if ((ArgumentList.SliderValue >= 5) && (string.IsNullOrEmpty(ArgumentList.SetSliderRank5)))
                {
                    MessageBox.Show("请检查滑条模块的通道设置！", "提示：", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                if ((ArgumentList.SliderValue >= 4) && (string.IsNullOrEmpty(ArgumentList.SetSliderRank4)))
                {
                    MessageBox.Show("请检查滑条模块的通道设置！", "提示：", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                if ((ArgumentList.SliderValue >= 3) && (string.IsNullOrEmpty(ArgumentList.SetSliderRank3)))
                {
                    MessageBox.Show("请检查滑条模块的通道设置！", "提示：", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                if ((ArgumentList.SliderValue >= 2) && (string.IsNullOrEmpty(ArgumentList.SetSliderRank2)))
                {
                    MessageBox.Show("请检查滑条模块的通道设置！", "提示：", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                if ((ArgumentList.SliderValue >= 1) && (string.IsNullOrEmpty(ArgumentList.SetSliderRank1)))
                {
                    MessageBox.Show("请检查滑条模块的通道设置！", "提示：", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                // A value of 0 passes every rank check above, so it is caught here instead.
                if (ArgumentList.SliderValue == 0)
                {
                    MessageBox.Show("滑条模块使能已打开，但是未设置通道！", "提示：", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
            }
            // Once TWatch is enabled, its communication pin must be chosen.
            if (ArgumentList.SetTWatch && string.IsNullOrEmpty(ArgumentList.SetWakeTWatchPin))
            {
                MessageBox.Show("T-Watch使能已打开，但未设置通讯口！", "提示：", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            // The release margin is only checked for empty here. Its 0 to 20 range is checked
            // further down, after the mode checks, so an empty value never reaches
            // the range check.
            if (string.IsNullOrEmpty(ArgumentList.SetReleaseMargin))
            {
                MessageBox.Show("TK释放裕量不能为空！", "提示：", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            // Index 0 of EnableList marks the option as on, both here and in the noise strategy
            // check. The same index test is repeated later for the range check.
            if ((ArgumentList.EnableList.IndexOf(ArgumentList.SetEnvFix) == 0) && (string.IsNullOrEmpty(ArgumentList.SetEnvDwFixCnt)))
            {
                MessageBox.Show("环境值下调难度不能为空！", "提示：", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            // With the noise strategy on, at least one reference flag must be set, and each set
            // flag needs its channel.
            if (ArgumentList.EnableList.IndexOf(ArgumentList.SetNoiseStrategy) == 0)
            {
                if ((ArgumentList.NoiseRef1 == false) && (ArgumentList.NoiseRef2 == false))
                {
                    MessageBox.Show("请设置CS应对策略参考通道！", "提示：", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                if (ArgumentList.NoiseRef1 && string.IsNullOrEmpty(ArgumentList.SetNoiseRef1))
                {
                    MessageBox.Show("请设置CS应对策略参考通道一！", "提示：", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                if (ArgumentList.NoiseRef2 && string.IsNullOrEmpty(ArgumentList.SetNoiseRef2))
                {
                    MessageBox.Show("请设置CS应对策略参考通道二！", "提示：", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
            }
            // Work model index 1 together with TWatch wake model index 0 is refused.
            if ((ArgumentList.ModelList.IndexOf(ArgumentList.SetWorkModel) == 1) && (ArgumentList.WakeTWatchModelList.IndexOf(ArgumentList.SetTWatchWakeModel) == 0))
            {
                MessageBox.Show("在省电模式下使用T-Watch时，只能选择低电平唤醒！", "提示：", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            int releaseMargin;
            // Inclusive 0 to 20. Example: "20" passes, while "21" fails and "1.5" fails because
            // int.TryParse rejects decimals here.
            if (!int.TryParse(ArgumentList.SetReleaseMargin, out releaseMargin) || (releaseMargin < 0) || (releaseMargin > 20))
            {
                MessageBox.Show("TK释放裕量的值不在范围内，范围：0~20！", "提示：", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            if (ArgumentList.EnableList.IndexOf(ArgumentList.SetEnvFix) == 0)
            {
                int envDwFixCnt;
                // Checked only while the env fix option is on; inclusive 0 to 10000.
                if (!int.TryParse(ArgumentList.SetEnvDwFixCnt, out envDwFixCnt) || (envDwFixCnt < 0) || (envDwFixCnt > 10000))
                {
                    MessageBox.Show("环境值下调难度的值不在范围内，范围：0~10000！", "提示：", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
            }
            // The target folder is ProjectPath, a backslash, then ProjectName; for path P and name
            // N it is P\N.
            if (Directory.Exists(ProjectPath + "\\" + ProjectName))
            {
                // Cancel leaves the existing folder untouched and generates nothing.
                if (MessageBox.Show("已存在相同名称程序，确认覆盖吗？", "提示：", MessageBoxButton.OKCancel, MessageBoxImage.Error) == MessageBoxResult.OK)
                {
                    try
                    {
                        // The recursive delete removes the whole old project before generation. If
                        // either the delete or the generation throws, the catch shows one message
                        // about the program being open and ignores the result of its OK/Cancel
                        // box.
                        Directory.Delete(ProjectPath + "\\" + ProjectName, true);
                        NewProjectGenerate();
                    }
                    catch
                    {
                        MessageBox.Show("程序已被打开，无法覆盖！", "提示：", MessageBoxButton.OKCancel, MessageBoxImage.Error);
                    }

                }
            }
            else
            {
                NewProjectGenerate();
            }
        }
        #endregion

        #region 选择芯片与型号
        public CommandBase SelectChipCommand { get; set; }
        /// <summary>
        /// Reloads everything that depends on the chip: its packages, the first package, and a
        /// fresh ArgumentList with the first pin selected. The wake and touch-key lists are
        /// emptied, and the scenario text resets to custom without running the scenario handler. If
        /// the new chip has no packages, SetPack and ArgumentList keep the previous chip's values.
        /// </summary>
        private void SelectChipFunction(object obj)
        {
            nItemsList.Clear();
            PackList = xmlHelper.GetPackLists(SetChip);
            if ((PackList != null) && (PackList.Count > 0))
            {
                SetPack = PackList[0];

                ArgumentList = xmlHelper.GetArgumentList(SetChip, SetPack);

                if (ArgumentList.PinList.Count > 0)
                {
                    ArgumentList.SetPin = ArgumentList.PinList[0];
                }
            }

            tk_Items.Clear();
            SetApplication = "自定义";
        }

        public CommandBase SelectPackCommand { get; set; }
        /// <summary>
        /// Works like a chip change but uses the current SetChip and SetPack and leaves PackList
        /// unchanged.
        /// </summary>
        private void SelectPackFunction(object obj)
        {
            nItemsList.Clear();
            ArgumentList = xmlHelper.GetArgumentList(SetChip, SetPack);
            tk_Items.Clear();
            if (ArgumentList.PinList.Count > 0)
            {
                ArgumentList.SetPin = ArgumentList.PinList[0];
            }
            SetApplication = "自定义";
        }
        #endregion

        #region  查看配置
        public CommandBase ChipViewCommand { get; set; }
        /// <summary>
        /// There are three cases. With no window yet, it creates one, shows it and returns. A
        /// disposed window is replaced, shown and then activated. A live window is only activated.
        /// The config path replaces each '/' in the package with '&amp;', which Windows file names
        /// cannot hold; for example, chip C with package A/B reads Asserts\Package\C\C_A&amp;B.cfg.
        /// A live window keeps showing the chip and package it was opened with, even after the
        /// selection changes.
        /// </summary>
        private void ChipViewFunction(object obj)
        {
            if (objChip == null)
            {
                objChip = new FrmChipView(SetChip + "-" + SetPack, "Asserts\\Package\\" + SetChip + "\\" + SetChip + "_" + SetPack.Replace('/', '&') + ".cfg");
                objChip.Show();
                return;
            }
            if ((objChip.IsDisposed == true))
            {
                objChip = new FrmChipView(SetChip + "-" + SetPack, "Asserts\\Package\\" + SetChip + "\\" + SetChip + "_" + SetPack.Replace('/', '&') + ".cfg");
                objChip.Show();
            }
            objChip.Activate();
        }
        #endregion

        #region 选择应用场景
        public CommandBase SelectApplicationCommand { get; set; }
        /// <summary>
        /// Each scenario rewrites a fixed set of ArgumentList fields from literal values. The high
        /// sensitivity branch leaves SetWorkModel as it was. The anti-interference branch keeps the
        /// reference flags and channels and loads the strategy defaults from XML. A SetApplication
        /// value that matches no branch changes nothing.
        /// </summary>
        private void SelectApplicationFunction(object obj)
        {
            if (SetApplication == "自定义")
            {
                // The custom branch sets the general work mode, turns high sensitivity and the
                // noise strategy off, and clears both reference flags and all four noise fields.
                ArgumentList.SetWorkModel = "一般模式";

                ArgumentList.SetHighSen = "关闭";
                ArgumentList.SetNoiseStrategy = "关闭";
                ArgumentList.NoiseRef1 = false;
                ArgumentList.NoiseRef2 = false;
                ArgumentList.SetNoiseRef1 = "";
                ArgumentList.SetNoiseRef2 = "";
                ArgumentList.SetNoiseVRef = "";
                ArgumentList.SetNoiseFixCn = "";
            }
            else if (SetApplication == "高灵敏度")
            {
                ArgumentList.SetHighSen = "打开";
                ArgumentList.SetNoiseStrategy = "关闭";
                ArgumentList.NoiseRef1 = false;
                ArgumentList.NoiseRef2 = false;
                ArgumentList.SetNoiseRef1 = "";
                ArgumentList.SetNoiseRef2 = "";
                ArgumentList.SetNoiseVRef = "";
                ArgumentList.SetNoiseFixCn = "";
            }
            else if (SetApplication == "高抗干扰")
            {
                ArgumentList.SetWorkModel = "一般模式";
                ArgumentList.SetHighSen = "关闭";
                ArgumentList.SetNoiseStrategy = "打开";
                // GetNoiseStrategyArgument must return at least two entries: index 0 goes to
                // SetNoiseVRef and index 1 goes to SetNoiseFixCn. Fewer entries throw
                // ArgumentOutOfRangeException.
                List<string> DefArr = xmlHelper.GetNoiseStrategyArgument(SetChip, SetPack);
                ArgumentList.SetNoiseVRef = DefArr[0];
                ArgumentList.SetNoiseFixCn = DefArr[1];
            }
            else if (SetApplication == "省电")
            {
                ArgumentList.SetWorkModel = "省电模式";
                ArgumentList.SetHighSen = "关闭";
                ArgumentList.SetNoiseStrategy = "关闭";
                ArgumentList.NoiseRef1 = false;
                ArgumentList.NoiseRef2 = false;
                ArgumentList.SetNoiseRef1 = "";
                ArgumentList.SetNoiseRef2 = "";
                ArgumentList.SetNoiseVRef = "";
                ArgumentList.SetNoiseFixCn = "";
            }
        }
        #endregion

        #region 选择CS引脚
        public CommandBase SelectCsPinCommand { get; set; }
        /// <summary>
        /// Runs with the new CS pin already stored. If ReCordPinFunc finds a duplicate, the new
        /// value is cleared; an empty value skips the check.
        /// </summary>
        private void SelectCsPinFunction(object obj)
        {
            if ((!string.IsNullOrEmpty(ArgumentList.SetCsPin)) && (!ReCordPinFunc()))
            {
                ArgumentList.SetCsPin = "";
            }
        }
        #endregion

        #region 开启T-Watch
        public CommandBase OpenTWatchCommand { get; set; }
        /// <summary>
        /// Enabling TWatch loads the default wake model for the current chip and package. Disabling
        /// it clears the wake model and any pin chosen for it, so that pin drops out of later
        /// duplicate checks.
        /// </summary>
        private void OpenTWatchFunction(object obj)
        {
            if (ArgumentList.SetTWatch)
            {
                ArgumentList.SetTWatchWakeModel = xmlHelper.GetTWatchArgument(SetChip, SetPack);
            }
            else
            {
                ArgumentList.SetTWatchWakeModel = "";
                if (!string.IsNullOrEmpty(ArgumentList.SetWakeTWatchPin))
                {
                    ArgumentList.SetWakeTWatchPin = "";
                }
            }
        }
        #endregion

        #region 选择T-Watch引脚
        public CommandBase SelectTWatchPinCommand { get; set; }
        /// <summary>
        /// Follows the same pattern as the CS handler: the new TWatch pin is kept only if
        /// ReCordPinFunc finds no duplicate.
        /// </summary>
        private void SelectTWatchPinFunction(object obj)
        {
            if ((!string.IsNullOrEmpty(ArgumentList.SetWakeTWatchPin)) && (!ReCordPinFunc()))
            {
                ArgumentList.SetWakeTWatchPin = "";
            }
        }
        #endregion

    }
}
