using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using AlvaRix.Common;
using AlvaRix.Model;

namespace AlvaRix.ViewModel
{
    /// <summary>
    /// The fields and bound properties the generator and command files of MainViewModel use.
    /// </summary>
    public partial class MainViewModel : NotifyBase
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this value and iniConfig are
        /// ready when MainTitle, ProjectPath and SetIde are set there.
        /// </summary>
        private string AlvaRixVersion = App.AlvaRixVersion;
        public IniConfig iniConfig = new IniConfig();
        private XmlHelper xmlHelper = new XmlHelper();
        private ArgumentList _argumentList;
        private List<string> hideChips = new List<string>();

        /// <summary>Pins in use, in the order the generator writes them.</summary>
        private List<string> RecordPin = new List<string>();
        private Queue<string> HentPin = new Queue<string>();

        /// <summary>
        /// Port register values written to the project: the *C registers start as all ones, the
        /// others as all zeros.
        /// </summary>
        private string Reg_PAC = "0b1111_1111", Reg_PBC = "0b1111_1111", Reg_PCC = "0b1111_1111", Reg_PDC = "0b1111_1111";
        private string Reg_PAPH = "0b0000_0000", Reg_PBPH = "0b0000_0000", Reg_PCPH = "0b0000_0000", Reg_PDPH = "0b0000_0000";
        private string Reg_PAPL = "0b0000_0000", Reg_PBPL = "0b0000_0000", Reg_PCPL = "0b0000_0000", Reg_PDPL = "0b0000_0000";
        private string Reg_PADIER = "0b0000_0000", Reg_PBDIER = "0b0000_0000", Reg_PCDIER = "0b0000_0000", Reg_PDDIER = "0b0000_0000";

        private ObservableCollection<string> _chipList = new ObservableCollection<string>();
        private ObservableCollection<string> _applicationList = new ObservableCollection<string>();
        private List<string> _localIdeList = new List<string>();

        public MainViewModel()
        {
            GeneratorProgramCommand = NewCommand(GeneratorProgramFunction);
            SelectChipCommand = NewCommand(SelectChipFunction);
            SelectPackCommand = NewCommand(SelectPackFunction);
            SelectApplicationCommand = NewCommand(SelectApplicationFunction);
            OpenMultiProCommand = NewCommand(OpenMultiProFunction);
            OpenSliderCommand = NewCommand(OpenSliderFunction);
            OpenTWatchCommand = NewCommand(OpenTWatchFunction);
            SelectTWatchPinCommand = NewCommand(SelectTWatchPinFunction);
            SelectIdeCommand = NewCommand(SelectIdeFunction);
            EnableIdeCommand = NewCommand(EnableIdeFunction);
            SelectGeneralCommand = NewCommand(SelectGeneralFunction);
            SelectSenTypeCommand = NewCommand(SelectSenTypeFunction);
            SelectCsPinCommand = NewCommand(SelectCsPinFunction);
            ShowPackageCommand = NewCommand(ShowPackageFunction);
            OnBoardDebugCommand = NewCommand(OnBoardDebugFunction);
            TWatchWakeCommand = NewCommand(TWatchWakeFunction);
            SelectTouchPinCommand = NewCommand(SelectTouchPinFunction);
            SelectAllCommand = NewCommand(SelectAllFunction);
            AddTouchPinCommand = NewCommand(AddTouchPinFunction);
            DelTouchPinCommand = NewCommand(DelTouchPinFunction);
            AddIoWakeCommand = NewCommand(AddIoWakeFunction);
            AddSliderPinCommand = NewCommand(AddSliderPinFunction);
            SelectSliderPinCommand = NewCommand(SelectSliderPinFunction);
            EnableEnvFixCommand = NewCommand(EnableEnvFixFunction);
            EnableNoiseStrategyCommand = NewCommand(EnableNoiseStrategyFunction);
            OpenNoiseRef1Command = NewCommand(OpenNoiseRef1Function);
            OpenNoiseRef2Command = NewCommand(OpenNoiseRef2Function);
            SelectNoiseRefCommand = NewCommand(SelectNoiseRefFunction);
            SelectTriggerModelCommand = NewCommand(SelectTriggerModelFunction);
            IfcModelSelectCommand = NewCommand(IfcModelSelectFunction);
            SelectIfcResolutionCommand = NewCommand(SelectIfcResolutionFunction);
            IfcFreAjustCommand = NewCommand(IfcFreAjustFunction);
            EnableIfcEnvFixCommand = NewCommand(EnableIfcEnvFixFunction);
            EnableMulWriteCommand = NewCommand(EnableMulWriteFunction);
            EnableCheckSumModifyCommand = NewCommand(EnableCheckSumModifyFunction);
            EnableAntiJamCommand = NewCommand(EnableAntiJamFunction);
            OpenAntiJamRef1Command = NewCommand(OpenAntiJamRef1Function);
            OpenAntiJamRef2Command = NewCommand(OpenAntiJamRef2Function);
            SelectAntiJamNoiseRefCommand = NewCommand(SelectAntiJamNoiseRefFunction);
            EnableAntiJamSenceCommand = NewCommand(EnableAntiJamSenceFunction);
            EnableExtenLongTouchReleaseCommand = NewCommand(EnableExtenLongTouchReleaseFunction);
            OpenArgsCommand = NewCommand(OpenArgsFunction);
            SaveArgsCommand = NewCommand(SaveArgsFunction);
            TWatchCommand = NewCommand(TWatchFunction);
            SmartTouchCommand = NewCommand(SmartTouchFunction);
            AboutCommand = NewCommand(AboutFunction);
            Zh_Cn_Command = NewCommand(Zh_Cn_Function);
            En_Us_Command = NewCommand(En_Us_Function);
            AddOptionsCmd = NewCommand(AddOptionsFunc);

            MainTitle = "P-Touch " + AlvaRixVersion;
            ProjectPath = iniConfig.GetProjectmPath();

            // The first chip is preselected; SelectChipFunction fills its packages, the
            // application list and the arguments of its first package.
            TouchPinItemList = new ObservableCollection<TouchPinItem>();
            ChipList = xmlHelper.GetChipLists();
            // With an empty chip list SetChip stays unset and SelectChipFunction never runs, so
            // packages, applications and arguments are not filled.
            if (ChipList.Count > 0)
            {
                SetChip = ChipList[0];
                SelectChipFunction(SetChip);
            }

            // The newest local IDE when that setting is on, else the version chosen last time.
            SetIdeNew = iniConfig.GetIdeSetting();
            LocalIdeList = GetLocalIDE();
            // && binds tighter than ?:, so the local list is used only when the setting is on and
            // at least one local IDE exists. The count check keeps LocalIdeList[0] from throwing
            // on an empty list, and with no local IDE the saved version is used even when the
            // setting is on.
            SetIde = SetIdeNew && LocalIdeList.Count > 0 ? LocalIdeList[0] : iniConfig.GetIdeVersion();
            // Built once from SetIde after it is chosen; the SetIde setter below does not rebuild
            // this path.
            IDE_Path = @"C:\SYLEDEX_Tool\" + SetIde + @"\FPPA IDE.exe";
        }

        private static CommandBase NewCommand(Action<object> execute)
        {
            // CanExecute always returns true, so every command stays enabled; a command that must
            // be disabled needs its own predicate.
            return new CommandBase { DoExecute = execute, DoCanExecute = o => true };
        }

        public CommandBase GeneratorProgramCommand { get; set; }

        public string MainTitle
        {
            get { return mainTitle; }
            // The name passed to DoNotify must match the property name exactly or bound controls
            // are not updated; these setters call DoNotify even when the value is unchanged.
            set { mainTitle = value; DoNotify("MainTitle"); }
        }

        public string ProjectName
        {
            get { return _projectName; }
            set { _projectName = value; DoNotify("ProjectName"); }
        }

        public string ProjectPath
        {
            get { return _projectPath; }
            set { _projectPath = value; DoNotify("ProjectPath"); }
        }

        public ObservableCollection<string> ChipList
        {
            get { return _chipList; }
            // Replacing the collection raises this notification; items added to or removed from
            // the current ObservableCollection notify through the collection itself.
            set { _chipList = value; DoNotify("ChipList"); }
        }

        /// <summary>
        /// A List raises no change events of its own, so the view sees new packs only when a new
        /// list is assigned; Add or Remove on the current list goes unseen.
        /// </summary>
        public List<string> PackList
        {
            get { return _packList; }
            set { _packList = value; DoNotify("PackList"); }
        }

        public ObservableCollection<string> ApplicationList
        {
            get { return _applicationList; }
            set { _applicationList = value; DoNotify("ApplicationList"); }
        }

        public string SetApplication
        {
            get { return _setApplication; }
            set { _setApplication = value; DoNotify("SetApplication"); }
        }

        public string SetIde
        {
            get { return _setIde; }
            set { _setIde = value; DoNotify("SetIde"); }
        }

        /// <summary>Use the newest local IDE (EnableIdeCommand).</summary>
        public bool SetIdeNew
        {
            get { return _setIdeNew; }
            set { _setIdeNew = value; DoNotify("SetIdeNew"); }
        }

        /// <summary>Select every touch pin (SelectAllCommand).</summary>
        public bool SelectAll
        {
            get { return _selectAll; }
            set { _selectAll = value; DoNotify("SelectAll"); }
        }

        /// <summary>
        /// As with PackList, assign a new list to refresh the bound view.
        /// </summary>
        public List<string> LocalIdeList
        {
            get { return _localIdeList; }
            set { _localIdeList = value; DoNotify("LocalIdeList"); }
        }

        public List<string> GetLocalIDE()
        {
            return LocalIde.GetLocalIDE();
        }
    }
}
