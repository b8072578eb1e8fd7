/*
 * Gathers every touch-slider project setting into one bindable object. It holds option lists
 * paired with a chosen value (PModeList with SetPMode, SourceClkList with SetSourceClk, and so
 * on), the free pins in PinList, the IO wake pins, and several numeric fields stored as strings
 * and marked with validation attributes. Every setter stores its value and calls DoNotify with the
 * property's own name, even when nothing changed. GetParameters in the view model fills the chosen
 * values from an INI file one section at a time. It also removes each pin it loads from PinList.
 */
using AlvaRix.Common;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;

namespace AlvaRix.TouchSliderSample.Model
{
    public class SliderArgsList : NotifyBase
    {
        private bool _haveMultiPro;
        public bool HaveMultiPro
        {
            get { return _haveMultiPro; }
            set
            {
                _haveMultiPro = value;
                DoNotify("HaveMultiPro");
            }
        }

        /// <summary>
        /// GetParameters sets this flag and SetPMode only when the MultipleFPPA Enable key is
        /// non-empty. If that key is empty, both keep the values they held before the load.
        /// </summary>
        private bool _setMultiPro;
        public bool SetMultiPro
        {
            get { return _setMultiPro; }
            set
            {
                _setMultiPro = value;
                DoNotify("SetMultiPro");
            }
        }

        private string _setPMode;
        public string SetPMode
        {
            get { return _setPMode; }
            set
            {
                _setPMode = value;
                DoNotify("SetPMode");
            }
        }
        /// <summary>
        /// Adding items to a List&lt;string&gt; raises no change notification. Only assigning a
        /// whole new list calls DoNotify. This applies to every List&lt;string&gt; property in this
        /// class.
        /// </summary>
        private List<string> _pModeList = new List<string>();
        public List<string> PModeList
        {
            get { return _pModeList; }
            set
            {
                _pModeList = value;
                DoNotify("PModeList");
            }
        }
        /// <summary>
        /// Starts as true. GetParameters keeps it true only when WorkMode is exactly "General" and
        /// sets it false otherwise. Only when it is false does that method read GotoSleepTiming,
        /// SetInterval and the IO wake entries.
        /// </summary>
        private bool _generalModel = true;
        public bool GeneralModel
        {
            get { return _generalModel; }
            set
            {
                _generalModel = value;
                DoNotify("GeneralModel");
            }
        }

        /// <summary>
        /// This is an ObservableCollection, so when GetParameters removes an item the collection
        /// itself raises a change notification. DoNotify("PinList") fires only when the whole
        /// collection is replaced. GetParameters removes the first entry whose PinName equals each
        /// pin it loads.
        /// </summary>
        private ObservableCollection<TouchPin> _pinList = new ObservableCollection<TouchPin>();
        public ObservableCollection<TouchPin> PinList
        {
            get { return _pinList; }
            set { _pinList = value;
                DoNotify("PinList");
            }
        }

        /// <summary>
        /// Holds a number as a string. RangeAttribute converts the text to an int before comparing
        /// it with 100..65530, so "100" passes while "99" or "abc" fails. Range lets an empty
        /// string through, so Required is what rejects an empty value.
        /// </summary>
        private string _gotoSleepTiming;
        [Required(ErrorMessage = "Can't be empty")]
        [Range(100, 65530, ErrorMessage = "Range:100~65530")]
        public string GotoSleepTiming
        {
            get { return _gotoSleepTiming; }
            set
            {
                _gotoSleepTiming = value;
                DoNotify("GotoSleepTiming");
            }
        }
        /// <summary>
        /// Same string-as-number check with bounds 50..500: "50" and "500" pass, "49" and "501"
        /// fail. GetParameters copies it from the Wake Setting Interval key without a default.
        /// </summary>
        private string _setInterval;
        [Required(ErrorMessage = "Can't be empty")]
        [Range(50, 500, ErrorMessage = "Range:50~500")]
        public string SetInterval
        {
            get { return _setInterval; }
            set
            {
                _setInterval = value;
                DoNotify("SetInterval");
            }
        }

        private string _wakeUpTimer;
        public string WakeUpTimer
        {
            get { return _wakeUpTimer; }
            set
            {
                _wakeUpTimer = value;
                DoNotify("WakeUpTimer");
            }
        }
        private List<string> _wakeUpTimerList = new List<string>();
        public List<string> WakeUpTimerList
        {
            get { return _wakeUpTimerList; }
            set
            {
                _wakeUpTimerList = value;
                DoNotify("WakeUpTimerList");
            }
        }

        /// <summary>
        /// Each item's WakePin is used as the key name in the "IO Wake" section of the
        /// configuration file. GetParameters checks an item when that key has a value but never
        /// unchecks one. Adding pins to this List raises no notification.
        /// </summary>
        private List<IoWakePin> _IoWakeLists = new List<IoWakePin>();
        public List<IoWakePin> IoWakeLists
        {
            get { return _IoWakeLists; }
            set
            {
                _IoWakeLists = value;
                DoNotify("IoWakeLists");
            }
        }

        /// <summary>
        /// Copied from the DrawSlip Argument Resolution key only when the DrawSlip section is
        /// enabled, with no default. An empty value therefore stays empty and fails Required, while
        /// a number outside 10..255 fails Range.
        /// </summary>
        private string _drawSlipResolution;
        [Required(ErrorMessage = "Can't be empty")]
        [Range(10, 255, ErrorMessage = "Range:10~255")]
        public string DrawSlipResolution
        {
            get { return _drawSlipResolution; }
            set
            {
                _drawSlipResolution = value;
                DoNotify("DrawSlipResolution");
            }
        }

        private List<string> _drawSlipLibeList = new List<string>();
        public List<string> DrawSlipLibeList
        {
            get { return _drawSlipLibeList; }
            set
            {
                _drawSlipLibeList = value;
                DoNotify("DrawSlipLibeList");
            }
        }
        /// <summary>
        /// Read from the SlipLibe key of the DrawSlip Argument section, exactly as written.
        /// </summary>
        private string _drawSlipLibe;
        public string DrawSlipLibe
        {
            get { return _drawSlipLibe; }
            set
            {
                _drawSlipLibe = value;
                DoNotify("DrawSlipLibe");
            }
        }

        /// <summary>
        /// Follows the same rules as DrawSlipResolution, but for the SlipRing Argument section,
        /// with range 10..255 and no default.
        /// </summary>
        private string _slipRingResolution;
        [Required(ErrorMessage = "Can't be empty")]
        [Range(10, 255, ErrorMessage = "Range:10~255")]
        public string SlipRingResolution
        {
            get { return _slipRingResolution; }
            set
            {
                _slipRingResolution = value;
                DoNotify("SlipRingResolution");
            }
        }

        private List<string> _slipRingLibeList = new List<string>();
        public List<string> SlipRingLibeList
        {
            get { return _slipRingLibeList; }
            set
            {
                _slipRingLibeList = value;
                DoNotify("SlipRingLibeList");
            }
        }
        private string _slipRingLibe;
        public string SlipRingLibe
        {
            get { return _slipRingLibe; }
            set
            {
                _slipRingLibe = value;
                DoNotify("SlipRingLibe");
            }
        }
        private List<string> _sourceClkList = new List<string>();
        public List<string> SourceClkList
        {
            get { return _sourceClkList; }
            set
            {
                _sourceClkList = value;
                DoNotify("SourceClkList");
            }
        }
        /// <summary>
        /// Loaded from the General Setting key TKSourceClk, and copied as read even when empty.
        /// </summary>
        private string _setSourceClk;
        public string SetSourceClk
        {
            get { return _setSourceClk; }
            set { _setSourceClk = value;
                DoNotify("SetSourceClk");
            }
        }

        private List<string> _vRefList = new List<string>();
        public List<string> VRefList
        {
            get { return _vRefList; }
            set { _vRefList = value;
                DoNotify("VRefList");
            }
        }
        /// <summary>
        /// Loaded from the General Setting key TKVRef.
        /// </summary>
        private string _setVRef;
        public string SetVRef
        {
            get { return _setVRef; }
            set { _setVRef = value;
                DoNotify("SetVRef");
            }
        }

        private List<string> _disChargeList = new List<string>();
        public List<string> DisChargeList
        {
            get { return _disChargeList; }
            set { _disChargeList = value;
                DoNotify("DisChargeList");
            }
        }
        /// <summary>
        /// Loaded from the General Setting key TKDisCharge.
        /// </summary>
        private string _setDisCharge;
        public string SetDisCharge
        {
            get { return _setDisCharge; }
            set
            {
                _setDisCharge = value;
                DoNotify("SetDisCharge");
            }
        }

        private List<string> _smoothRankList = new List<string>();
        public List<string> SmoothRankList
        {
            get { return _smoothRankList; }
            set { _smoothRankList = value;
                DoNotify("SmoothRankList");
            }
        }
        private string _setSmoothRank;
        public string SetSmoothRank
        {
            get { return _setSmoothRank; }
            set { _setSmoothRank = value;
                DoNotify("SetSmoothRank");
            }
        }
        private List<string> _shakeRangList = new List<string>();
        public List<string> ShakeRangList
        {
            get { return _shakeRangList; }
            set { _shakeRangList = value;
                DoNotify("ShakeRangList");
            }
        }
        /// <summary>
        /// Stored in the file under the key DitheringRank, not under a key matching this property's
        /// name.
        /// </summary>
        private string _setShakeRang;
        public string SetShakeRang
        {
            get { return _setShakeRang; }
            set { _setShakeRang = value;
                DoNotify("SetShakeRang");
            }
        }

        private List<string> _csPinList = new List<string>();
        public List<string> CsPinList
        {
            get { return _csPinList; }
            set { _csPinList = value;
                DoNotify("CsPinList");
            }
        }
        private string _setCsPin;
        public string SetCsPin
        {
            get { return _setCsPin; }
            set { _setCsPin = value;
                DoNotify("SetCsPin");
            }
        }
        /// <summary>
        /// GetParameters falls back to "ByPass" when the CsMode key is empty.
        /// </summary>
        private string _setCsMode;
        public string SetCsMode
        {
            get { return _setCsMode; }
            set { _setCsMode = value;
                DoNotify("SetCsMode");
            }
        }
        private List<string> _csModeList = new List<string>();
        public List<string> CsModeList
        {
            get { return _csModeList; }
            set { _csModeList = value;
                DoNotify("CsModeList");
            }
        }
        /// <summary>
        /// Read with Convert.ToBoolean, which accepts only "True" or "False" in any letter case. It
        /// decides whether GetParameters reads UartPort, FPPA and Baudrate, so those keep their old
        /// values while it is false.
        /// </summary>
        private bool _setUartEnable;
        public bool SetUartEnable
        {
            get { return _setUartEnable; }
            set { _setUartEnable = value;
                DoNotify("SetUartEnable");
            }
        }

        private List<string> _uartPortList = new List<string>();
        public List<string> UartPortList
        {
            get { return _uartPortList; }
            set
            {
                _uartPortList = value;
                DoNotify("UartPortList");
            }
        }
        private string _setUartPort;
        public string SetUartPort
        {
            get { return _setUartPort; }
            set
            {
                _setUartPort = value;
                DoNotify("SetUartPort");
            }
        }

        private List<string> _systemClockList = new List<string>();
        public List<string> SystemClockList
        {
            get { return _systemClockList; }
            set
            {
                _systemClockList = value;
                DoNotify("SystemClockList");
            }
        }
        private string _systemClock;
        public string SystemClock
        {
            get { return _systemClock; }
            set
            {
                _systemClock = value;
                DoNotify("SystemClock");
            }
        }

        /// <summary>
        /// Unlike the other option lists, this is an ObservableCollection, so adding or removing
        /// FPPA entries notifies bound views without replacing the collection.
        /// </summary>
        private ObservableCollection<String> _fppaList = new ObservableCollection<string>();
        public ObservableCollection<String> FPPAList
        {
            get { return _fppaList; }
            set
            {
                _fppaList = value;
                DoNotify("FPPAList");
            }
        }
        /// <summary>
        /// Read from the Uart Setting FPPA key only when SetUartEnable is true.
        /// </summary>
        private string _uartFPPA;
        public string UartFPPA
        {
            get { return _uartFPPA; }
            set
            {
                _uartFPPA = value;
                DoNotify("UartFPPA");
            }
        }

        private List<string> _baudRateList = new List<string>();
        public List<string> BaudRateList
        {
            get { return _baudRateList; }
            set
            {
                _baudRateList = value;
                DoNotify("BaudRateList");
            }
        }
        private string _baudRate;
        public string BaudRate
        {
            get { return _baudRate; }
            set
            {
                _baudRate = value;
                DoNotify("BaudRate");
            }
        }

        private List<string> _scanBusyModeList = new List<string>();
        public List<string> ScanBusyModeList
        {
            get { return _scanBusyModeList; }
            set { _scanBusyModeList = value;
                DoNotify("ScanBusyModeList");
            }
        }
        /// <summary>
        /// GetParameters falls back to "2" when the ScanBusyMode key is empty.
        /// </summary>
        private string _setScanBusyMode;
        public string SetScanBusyMode
        {
            get { return _setScanBusyMode; }
            set
            {
                _setScanBusyMode = value;
                DoNotify("SetScanBusyMode");
            }
        }

        /// <summary>
        /// Validated against 10..255 like the resolutions. When the ForceRelease key is empty,
        /// GetParameters writes "30", which falls inside that range.
        /// </summary>
        private string _drawSlipForceRelease;
        [Required(ErrorMessage = "Can't be empty")]
        [Range(10, 255, ErrorMessage = "Range:2~220")]
        public string DrawSlipForceRelease
        {
            get { return _drawSlipForceRelease; }
            set { _drawSlipForceRelease = value;
                DoNotify("DrawSlipForceRelease");
            }
        }

        /// <summary>
        /// Gets the same "30" fallback as the DrawSlip value, read from the SlipRing Argument
        /// section.
        /// </summary>
        private string _slipRingForceRelease;
        [Required(ErrorMessage = "Can't be empty")]
        [Range(10, 255, ErrorMessage = "Range:2~220")]
        public string SlipRingForceRelease
        {
            get { return _slipRingForceRelease; }
            set
            {
                _slipRingForceRelease = value;
                DoNotify("SlipRingForceRelease");
            }
        }

        /// <summary>
        /// Comes from the ForceRelease key of the "TouchPin" section, with "30" used when that key
        /// is empty.
        /// </summary>
        private string _keyForceRelease;
        [Required(ErrorMessage = "Can't be empty")]
        [Range(10, 255, ErrorMessage = "Range:2~220")]
        public string KeyForceRelease
        {
            get { return _keyForceRelease; }
            set
            {
                _keyForceRelease = value;
                DoNotify("KeyForceRelease");
            }
        }
    }
}
