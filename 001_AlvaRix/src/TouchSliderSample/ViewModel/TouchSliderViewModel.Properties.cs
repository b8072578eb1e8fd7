/*
 * Exposes the page's state to its bindings: each setter stores the value in its field and raises
 * PropertyChanged through DoNotify, even when the value is unchanged. The List properties notify
 * only when a whole list is assigned, which is why the handlers replace PackList and LocalIdeList
 * instead of editing them. The three ObservableCollections report their own item changes.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using AlvaRix.Common;
using AlvaRix.TouchSliderSample.Model;

namespace AlvaRix.TouchSliderSample.ViewModel
{
    /// <summary>
    /// The bound properties (over the fields the other files declare) and the commands the
    /// constructor creates.
    /// </summary>
    public partial class TouchSliderViewModel : NotifyBase
    {
        /// <summary>
        /// The names are passed as literals, so renaming a property means changing its string too,
        /// or the view stops updating.
        /// </summary>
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

        public List<string> ChipList
        {
            get { return _chipList; }
            set { _chipList = value; DoNotify("ChipList"); }
        }

        public List<string> PackList
        {
            get { return _packList; }
            set { _packList = value; DoNotify("PackList"); }
        }

        public string SetChip
        {
            get { return _setChip; }
            set { _setChip = value; DoNotify("SetChip"); }
        }

        public string SetPack
        {
            get { return _setPack; }
            set { _setPack = value; DoNotify("SetPack"); }
        }

        public string SetIde
        {
            get { return _setIde; }
            set { _setIde = value; DoNotify("SetIde"); }
        }

        /// <summary>
        /// EnableIdeFunction saves this flag as "True"/"False" and, when it is true, fills
        /// LocalIdeList and sets SetIde.
        /// </summary>
        public bool SetIdeNew
        {
            get { return _setIdeNew; }
            set { _setIdeNew = value; DoNotify("SetIdeNew"); }
        }

        public List<string> LocalIdeList
        {
            get { return localIdeList; }
            set { localIdeList = value; DoNotify("LocalIdeList"); }
        }

        /// <summary>
        /// The three lists hold the pins in generation order; AddPinFunction appends, MovePin
        /// reorders and DelPin removes, all in place, so the bound collection instance stays the
        /// same.
        /// </summary>
        public ObservableCollection<SliderPin> DrawSlipList
        {
            get { return _drawSlipList; }
            set { _drawSlipList = value; DoNotify("DrawSlipList"); }
        }

        public ObservableCollection<SliderPin> SlipRingList
        {
            get { return _slipRingList; }
            set { _slipRingList = value; DoNotify("SlipRingList"); }
        }

        public ObservableCollection<SliderPin> TouchPinList
        {
            get { return _touchPinList; }
            set { _touchPinList = value; DoNotify("TouchPinList"); }
        }

        /// <summary>
        /// Returns the installed IDE folder names newest first, or an empty list when
        /// C:\SYLEDEX_Tool is missing.
        /// </summary>
        public List<string> GetLocalIDE()
        {
            return LocalIde.GetLocalIDE();
        }

        /// <summary>
        /// Each command is a CommandBase; with no DoCanExecute set it is always enabled, and
        /// Execute passes the binding's parameter, such as a pin name or list name, to its handler.
        /// </summary>
        public CommandBase SelectChipCommand { get; set; }
        public CommandBase SelectPackCommand { get; set; }
        public CommandBase ShowPackageCommand { get; set; }
        public CommandBase SelectIdeCommand { get; set; }
        public CommandBase OpenMultiProCommand { get; set; }
        public CommandBase SelectPModeCommand { get; set; }
        public CommandBase OpenUartCommand { get; set; }
        public CommandBase SelectPortCommand { get; set; }
        public CommandBase EnableIdeCommand { get; set; }
        public CommandBase SelectTouchPinCommand { get; set; }
        public CommandBase AddPinCommand { get; set; }
        public CommandBase SelectGeneralCommand { get; set; }
        public CommandBase AddIoWakeCommand { get; set; }
        public CommandBase DelDrawSlipCommand { get; set; }
        public CommandBase UpDrawSlipCommand { get; set; }
        public CommandBase DownDrawSlipCommand { get; set; }
        public CommandBase DelSlipRingCommand { get; set; }
        public CommandBase UpSlipRingCommand { get; set; }
        public CommandBase DownSlipRingCommand { get; set; }
        public CommandBase DelTouchPinCommand { get; set; }
        public CommandBase UpTouchPinCommand { get; set; }
        public CommandBase DownTouchPinCommand { get; set; }
        public CommandBase SelectCSPinCommand { get; set; }
        public CommandBase OpenArgsCommand { get; set; }
        public CommandBase SaveArgsCommand { get; set; }
        public CommandBase UartCommand { get; set; }
    }
}
