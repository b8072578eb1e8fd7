using System.Collections.Generic;
using AlvaRix_002.Common;

namespace AlvaRix_002.Model
{
    /// <summary>
    /// 参数集合: the choices of one chip and package (filled by XmlHelper from Asserts\Series) and
    /// the values picked from them. Switches take their text from EnableList, where index 0 is
    /// "打开" (on).
    /// </summary>
    public class ArgumentList : NotifyBase
    {
        /// <summary>
        /// The order of the Adds below matters. GetParameters treats index 1 of ModelList as the
        /// wake mode and index 0 of EnableList as on.
        /// </summary>
        public ArgumentList()
        {
            // Swapping these two entries changes which mode GetParameters treats as the wake mode.
            ModelList.Add("一般模式");
            ModelList.Add("省电模式");
            // Keep "打开" first. GetParameters tests EnableList index 0 for the environment fix and
            // the noise strategy.
            EnableList.Add("打开");
            EnableList.Add("关闭");
            SliderTypeList.Add("普通滑条");
            SliderTypeList.Add("方向滑条");
            // The defaults are set after the lists are filled, so each matches an entry: mode
            // index 0, modify on, wake off.
            SetWorkModel = "一般模式";
            SetModify = "打开";
            SetWake = "关闭";
        }

        /// <summary>
        /// Neither these lists nor their setters raise change notices. A view sees items added
        /// later only when it reads the list again.
        /// </summary>
        public List<string> ModelList { get; set; } = new List<string>();
        public List<string> EnableList { get; set; } = new List<string>();
        public List<string> SliderTypeList { get; set; } = new List<string>();
        /// <summary>
        /// The lists from here down start empty. The constructor fills none of them.
        /// </summary>
        public List<string> PinList { get; set; } = new List<string>();
        public List<string> SliderList { get; set; } = new List<string>();
        public List<string> CsPinList { get; set; } = new List<string>();
        public List<string> IoWakeList { get; set; } = new List<string>();
        public List<string> IoWakeStyleList { get; set; } = new List<string>();
        public List<string> WakeTWatchModelList { get; set; } = new List<string>();
        public List<string> WakeTWatchPinList { get; set; } = new List<string>();
        public List<string> SourceClkList { get; set; } = new List<string>();
        public List<string> VRefList { get; set; } = new List<string>();
        public List<string> DisChargeList { get; set; } = new List<string>();
        public List<string> SmoothRankList { get; set; } = new List<string>();
        public List<string> NoiseRefList { get; set; } = new List<string>();
        public List<string> NoiseVRefList { get; set; } = new List<string>();
        public List<string> NoiseFixCnList { get; set; } = new List<string>();

        /// <summary>
        /// Every setter in this class raises PropertyChanged with its own name on each assignment,
        /// even when the value is unchanged.
        /// </summary>
        private bool _hasCsPin;
        public bool HasCsPin { get { return _hasCsPin; } set { _hasCsPin = value; DoNotify("HasCsPin"); } }

        private bool _setTWatch;
        public bool SetTWatch { get { return _setTWatch; } set { _setTWatch = value; DoNotify("SetTWatch"); } }

        private bool _setSlider;
        public bool SetSlider { get { return _setSlider; } set { _setSlider = value; DoNotify("SetSlider"); } }

        /// <summary>
        /// GetParameters sets each flag true only when its reference channel in the file is
        /// non-empty.
        /// </summary>
        private bool _noiseRef1;
        public bool NoiseRef1 { get { return _noiseRef1; } set { _noiseRef1 = value; DoNotify("NoiseRef1"); } }

        private bool _noiseRef2;
        public bool NoiseRef2 { get { return _noiseRef2; } set { _noiseRef2 = value; DoNotify("NoiseRef2"); } }

        /// <summary>
        /// GetParameters loads the slider channel count into this. Zero or negative counts are
        /// stored as they are.
        /// </summary>
        private int _sliderValue;
        public int SliderValue { get { return _sliderValue; } set { _sliderValue = value; DoNotify("SliderValue"); } }

        private string _setPin;
        public string SetPin { get { return _setPin; } set { _setPin = value; DoNotify("SetPin"); } }

        private string _setModify;
        public string SetModify { get { return _setModify; } set { _setModify = value; DoNotify("SetModify"); } }

        private string _setSen;
        public string SetSen { get { return _setSen; } set { _setSen = value; DoNotify("SetSen"); } }

        private string _setWake;
        public string SetWake { get { return _setWake; } set { _setWake = value; DoNotify("SetWake"); } }

        /// <summary>
        /// GetParameters compares this value's index in ModelList with 1. A text that is not in the
        /// list gives -1 and counts as the other mode.
        /// </summary>
        private string _setWorkModel;
        public string SetWorkModel { get { return _setWorkModel; } set { _setWorkModel = value; DoNotify("SetWorkModel"); } }

        private string _setCsPin;
        public string SetCsPin { get { return _setCsPin; } set { _setCsPin = value; DoNotify("SetCsPin"); } }

        private string _setInterval;
        public string SetInterval { get { return _setInterval; } set { _setInterval = value; DoNotify("SetInterval"); } }

        private string _setIoWake;
        public string SetIoWake { get { return _setIoWake; } set { _setIoWake = value; DoNotify("SetIoWake"); } }

        private string _setIoWakeStyle;
        public string SetIoWakeStyle { get { return _setIoWakeStyle; } set { _setIoWakeStyle = value; DoNotify("SetIoWakeStyle"); } }

        private string _setTWatchWakeModel;
        public string SetTWatchWakeModel { get { return _setTWatchWakeModel; } set { _setTWatchWakeModel = value; DoNotify("SetTWatchWakeModel"); } }

        private string _setWakeTWatchPin;
        public string SetWakeTWatchPin { get { return _setWakeTWatchPin; } set { _setWakeTWatchPin = value; DoNotify("SetWakeTWatchPin"); } }

        private string _setSliderType;
        public string SetSliderType { get { return _setSliderType; } set { _setSliderType = value; DoNotify("SetSliderType"); } }

        private string _setSliderSen;
        public string SetSliderSen { get { return _setSliderSen; } set { _setSliderSen = value; DoNotify("SetSliderSen"); } }

        /// <summary>
        /// There are only six rank slots. A loaded count above six still fills no more than these.
        /// </summary>
        private string _setSliderRank1;
        public string SetSliderRank1 { get { return _setSliderRank1; } set { _setSliderRank1 = value; DoNotify("SetSliderRank1"); } }

        private string _setSliderRank2;
        public string SetSliderRank2 { get { return _setSliderRank2; } set { _setSliderRank2 = value; DoNotify("SetSliderRank2"); } }

        private string _setSliderRank3;
        public string SetSliderRank3 { get { return _setSliderRank3; } set { _setSliderRank3 = value; DoNotify("SetSliderRank3"); } }

        private string _setSliderRank4;
        public string SetSliderRank4 { get { return _setSliderRank4; } set { _setSliderRank4 = value; DoNotify("SetSliderRank4"); } }

        private string _setSliderRank5;
        public string SetSliderRank5 { get { return _setSliderRank5; } set { _setSliderRank5 = value; DoNotify("SetSliderRank5"); } }

        private string _setSliderRank6;
        public string SetSliderRank6 { get { return _setSliderRank6; } set { _setSliderRank6 = value; DoNotify("SetSliderRank6"); } }

        private string _setSourceClk;
        public string SetSourceClk { get { return _setSourceClk; } set { _setSourceClk = value; DoNotify("SetSourceClk"); } }

        private string _setVRef;
        public string SetVRef { get { return _setVRef; } set { _setVRef = value; DoNotify("SetVRef"); } }

        private string _setDisCharge;
        public string SetDisCharge { get { return _setDisCharge; } set { _setDisCharge = value; DoNotify("SetDisCharge"); } }

        private string _setSmoothRank;
        public string SetSmoothRank { get { return _setSmoothRank; } set { _setSmoothRank = value; DoNotify("SetSmoothRank"); } }

        private string _setReleaseMargin;
        public string SetReleaseMargin { get { return _setReleaseMargin; } set { _setReleaseMargin = value; DoNotify("SetReleaseMargin"); } }

        /// <summary>
        /// The index of this value in EnableList decides whether fast recovery and the down-fix
        /// count are loaded. Only index 0 loads them.
        /// </summary>
        private string _setEnvFix;
        public string SetEnvFix { get { return _setEnvFix; } set { _setEnvFix = value; DoNotify("SetEnvFix"); } }

        private string _setFastRecover;
        public string SetFastRecover { get { return _setFastRecover; } set { _setFastRecover = value; DoNotify("SetFastRecover"); } }

        private string _setEnvDwFixCnt;
        public string SetEnvDwFixCnt { get { return _setEnvDwFixCnt; } set { _setEnvDwFixCnt = value; DoNotify("SetEnvDwFixCnt"); } }

        private string _setHighSen;
        public string SetHighSen { get { return _setHighSen; } set { _setHighSen = value; DoNotify("SetHighSen"); } }

        private string _setEMI;
        public string SetEMI { get { return _setEMI; } set { _setEMI = value; DoNotify("SetEMI"); } }

        /// <summary>
        /// Only index 0 of EnableList lets GetParameters load the two reference channels.
        /// </summary>
        private string _setNoiseStrategy;
        public string SetNoiseStrategy { get { return _setNoiseStrategy; } set { _setNoiseStrategy = value; DoNotify("SetNoiseStrategy"); } }

        private string _setNoiseRef1;
        public string SetNoiseRef1 { get { return _setNoiseRef1; } set { _setNoiseRef1 = value; DoNotify("SetNoiseRef1"); } }

        private string _setNoiseRef2;
        public string SetNoiseRef2 { get { return _setNoiseRef2; } set { _setNoiseRef2 = value; DoNotify("SetNoiseRef2"); } }

        private string _setNoiseVRef;
        public string SetNoiseVRef { get { return _setNoiseVRef; } set { _setNoiseVRef = value; DoNotify("SetNoiseVRef"); } }

        private string _setNoiseFixCn;
        public string SetNoiseFixCn { get { return _setNoiseFixCn; } set { _setNoiseFixCn = value; DoNotify("SetNoiseFixCn"); } }
    }
}
