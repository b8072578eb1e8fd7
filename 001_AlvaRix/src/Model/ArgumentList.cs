/*
 * Holds one flat set of configuration values as bindable properties: booleans for on/off switches,
 * strings for both picked and typed-in values, and string lists for the choices a picked value can
 * come from. Every setter stores the new value in its backing field and then calls DoNotify from
 * NotifyBase. No property reads or changes another, so the class needs no call order and keeps no
 * rule across fields. Matching a picked value to its list, or an enable flag to its value, is left
 * to callers. Numeric limits exist only as DataAnnotations attributes on some string properties,
 * and they act only when something runs validation over the object.
 */
using System;
using System.Collections.Generic;
using AlvaRix.Common;
using System.ComponentModel.DataAnnotations;
using System.Windows;
using System.Linq.Expressions;
using System.Collections.ObjectModel;

namespace AlvaRix.Model
{
    /// <summary>
    /// A new instance starts with every list empty (never null) and every string null. Every bool
    /// starts false except GeneralModel and SetSliderType, which start true. Because the strings
    /// start null, each [Required] property fails validation until a value is assigned.
    /// </summary>
    public class ArgumentList : NotifyBase
    {
        /// <summary>
        /// Support Multi-protocol, SPI/IIC
        /// </summary>
        private bool _haveMultiPro;
        /// <summary>
        /// Stored apart from SetMultiPro. Setting this to false does not reset SetMultiPro, which
        /// keeps whatever it last held.
        /// </summary>
        public bool HaveMultiPro
        {
            get { return _haveMultiPro; }
            set
            {
                // The field is written before DoNotify runs, so anything DoNotify sets off that
                // reads HaveMultiPro back sees the new value rather than the old one. Every setter
                // in this class keeps this store-then-notify order.
                _haveMultiPro = value;
                // No equality check comes before this call, so assigning the same value again
                // still calls DoNotify. The same holds for every other setter here.
                DoNotify();
            }
        }
        /// <summary>
        /// Switch between Multi-protocol, SPI/IIC
        /// </summary>
        private bool _setMultiPro;
        public bool SetMultiPro
        {
            get { return _setMultiPro; }
            set
            {
                _setMultiPro = value;
                DoNotify();
            }
        }
        /// <summary>
        /// Power Mode
        /// 「Low Freq」、「High Freq」
        /// </summary>
        private string _setPMode;
        /// <summary>
        /// Accepts any string, including null or text that is not in PModeList. Nothing here checks
        /// that the chosen value belongs to that list.
        /// </summary>
        public string SetPMode
        {
            get { return _setPMode; }
            set
            {
                _setPMode = value;
                DoNotify();
            }
        }
        /// <summary>
        /// Initialised to an empty list, so code that enumerates PModeList before any assignment
        /// gets zero items instead of a null reference. The setter still accepts null and would
        /// replace the list with it.
        /// </summary>
        private List<String> _pModeList = new List<string>();
        /// <summary>
        /// Replacing the whole list through this setter calls DoNotify. Adding to or removing from
        /// the existing List&lt;string&gt; in place does not, because List&lt;T&gt; raises no
        /// change events. Callers that fill the list after binding should assign a new list to make
        /// the change visible.
        /// </summary>
        public List<String> PModeList
        {
            get { return _pModeList; }
            set
            {
                _pModeList = value;
                DoNotify();
            }
        }
        /// <summary>
        /// Receiving From Pin(Is_Wakeup)
        /// First time get message
        /// 「Data Return Enable(MCU return Ack or Nack)」
        /// To MCU/P-Touch Wake Up
        /// </summary>
        private bool _setTWatch;
        /// <summary>
        /// An independent flag. It does not gate SetTWatchWakeModel or SetWakeTWatchPin, which keep
        /// their values when this is turned off.
        /// </summary>
        public bool SetTWatch
        {
            get { return _setTWatch; }
            set
            {
                _setTWatch = value;
                DoNotify();
            }
        }
        /// <summary>
        /// Board Debug(Is_Wakeup)(Io17)
        /// </summary>
        private bool _onBoardDebug;
        /// <summary>
        /// A plain flag with the same store-then-notify setter. No other property in this class
        /// reads it.
        /// </summary>
        public bool OnBoardDebug
        {
            get { return _onBoardDebug; }
            set
            {
                _onBoardDebug = value;
                DoNotify();
            }
        }
        private List<String> _wakeTWatchModelList = new List<string>();
        public List<String> WakeTWatchModelList
        {
            get { return _wakeTWatchModelList; }
            set
            {
                _wakeTWatchModelList = value;
                DoNotify();
            }
        }
        private string _setTWatchWakeModel;
        /// <summary>
        /// Like the other picked values, this is not checked against WakeTWatchModelList, so a
        /// stale choice survives if that list is replaced.
        /// </summary>
        public string SetTWatchWakeModel
        {
            get { return _setTWatchWakeModel; }
            set
            {
                _setTWatchWakeModel = value;
                DoNotify();
            }
        }
        private List<String> _wakeTWatchPinList = new List<string>();
        public List<String> WakeTWatchPinList
        {
            get { return _wakeTWatchPinList; }
            set
            {
                _wakeTWatchPinList = value;
                DoNotify();
            }
        }
        private string _setWakeTWatchPin;
        /// <summary>
        /// Holds the chosen entry for WakeTWatchPinList as free text. Replacing the pin list does
        /// not clear or re-check it.
        /// </summary>
        public string SetWakeTWatchPin
        {
            get { return _setWakeTWatchPin; }
            set
            {
                _setWakeTWatchPin = value;
                DoNotify();
            }
        }
        private List<String> _csPinList = new List<string>();
        public List<String> CsPinList
        {
            get { return _csPinList; }
            set
            {
                _csPinList = value;
                DoNotify();
            }
        }
        private string _setCsPin;
        /// <summary>
        /// Chosen chip-select pin. It is stored apart from SetCsMode, and neither is checked
        /// against CsPinList or CsModeList.
        /// </summary>
        public string SetCsPin
        {
            get { return _setCsPin; }
            set
            {
                _setCsPin = value;
                DoNotify();
            }
        }
        private string _setCsMode;
        public string SetCsMode
        {
            get { return _setCsMode; }
            set
            {
                _setCsMode = value;
                DoNotify();
            }
        }
        private List<String> _csModeList = new List<string>();
        public List<String> CsModeList
        {
            get { return _csModeList; }
            set
            {
                _csModeList = value;
                DoNotify();
            }
        }
        /// <summary>
        /// General Model/射频抗干扰模式
        /// </summary>
        private bool _generalModel = true;
        /// <summary>
        /// Starts true, unlike most bools here, which start false. A fresh instance therefore
        /// reports GeneralModel enabled before anything is loaded into it.
        /// </summary>
        public bool GeneralModel
        {
            get { return _generalModel; }
            set
            {
                _generalModel = value;
                DoNotify();
            }
        }
        /// <summary>
        /// 選配 4 點
        /// Checkbox
        /// </summary>
        private ObservableCollection<TouchPin> _pinList = new ObservableCollection<TouchPin>();
        /// <summary>
        /// Unlike the List&lt;string&gt; properties, this ObservableCollection raises
        /// CollectionChanged when TouchPin items are added, removed or replaced in place. Edits to
        /// its contents can therefore be seen without going through the setter, whose DoNotify
        /// fires only when the whole collection is swapped. Property changes inside a TouchPin item
        /// are not reported by the collection itself.
        /// </summary>
        public ObservableCollection<TouchPin> PinList
        {
            get { return _pinList; }
            set
            {
                _pinList = value;
                DoNotify();
            }
        }
        private string _setSen;
        /// <summary>
        /// Carries no validation attribute, unlike SetSliderSen, so any text, including null,
        /// passes whatever validator inspects this class.
        /// </summary>
        public string SetSen
        {
            get { return _setSen; }
            set
            {
                _setSen = value;
                DoNotify();
            }
        }
        private string _setSen2;
        /// <summary>
        /// Stored apart from SetSen. No attribute ties the two values together or limits either
        /// one.
        /// </summary>
        public string SetSen2
        {
            get { return _setSen2; }
            set
            {
                _setSen2 = value;
                DoNotify();
            }
        }
        /// <summary>
        /// 滑
        /// </summary>
        private bool _setSlider;
        /// <summary>
        /// Stored apart from the EnableSliderRankN, SetSliderRankN and SetSliderWakeN properties.
        /// Turning it off leaves all of their values as they were.
        /// </summary>
        public bool SetSlider
        {
            get { return _setSlider; }
            set
            {
                _setSlider = value;
                DoNotify();
            }
        }
        /// <summary>
        /// 夹角参考值
        /// </summary>
        private bool _setSliderType = true;
        /// <summary>
        /// Starts true. It is one of only two bools in the class with a true default, the other
        /// being GeneralModel.
        /// </summary>
        public bool SetSliderType
        {
            get { return _setSliderType; }
            set
            {
                _setSliderType = value;
                DoNotify();
            }
        }
        private string _setSliderSen;
        /// <summary>
        /// [Range(0, 210)] uses int bounds, so the string is converted to an int before it is
        /// compared. "150" passes; "211" and "-1" fail; "12.5" and "abc" fail because they do not
        /// convert. An empty string passes Range itself, which is why [Required] is paired with it:
        /// Required rejects null, empty and whitespace-only text.
        /// </summary>
        [Required(ErrorMessage = "Can't be empty")]
        [Range(0, 210, ErrorMessage = "Range:0~210")]
        public string SetSliderSen
        {
            get { return _setSliderSen; }
            set
            {
                // The setter stores out-of-range text unchanged. The attributes only report an
                // error when a validator inspects this property, so invalid values can sit in the
                // object until then.
                _setSliderSen = value;
                DoNotify();
            }
        }
        private List<String> _sliderList = new List<string>();
        /// <summary>
        /// Replaced through the setter to notify. In-place edits to the list raise nothing, as with
        /// the other List&lt;string&gt; properties.
        /// </summary>
        public List<String> SliderList
        {
            get { return _sliderList; }
            set
            {
                _sliderList = value;
                DoNotify();
            }
        }
        /// <summary>
        /// First of twelve numbered EnableSliderRankN/SetSliderRankN pairs, from 1 to 12. Each pair
        /// has its own fields rather than an array slot, so code that walks them must name all
        /// twelve, and a thirteenth means adding another pair. The flag neither clears nor requires
        /// its SetSliderRankN value.
        /// </summary>
        private bool _enableSliderRank1;
        public bool EnableSliderRank1
        {
            get { return _enableSliderRank1; }
            set
            {
                _enableSliderRank1 = value;
                DoNotify();
            }
        }
        private string _setSliderRank1;
        /// <summary>
        /// Has no [Required] or [Range] attribute, so the value may be null or any text whether
        /// EnableSliderRank1 is on or off.
        /// </summary>
        public string SetSliderRank1
        {
            get { return _setSliderRank1; }
            set
            {
                _setSliderRank1 = value;
                DoNotify();
            }
        }
        private bool _enableSliderRank2;
        public bool EnableSliderRank2
        {
            get { return _enableSliderRank2; }
            set
            {
                _enableSliderRank2 = value;
                DoNotify();
            }
        }
        private string _setSliderRank2;
        /// <summary>
        /// Same pattern as rank 1. No rule orders the ranks, so this class does not require
        /// SetSliderRank2 to exceed SetSliderRank1.
        /// </summary>
        public string SetSliderRank2
        {
            get { return _setSliderRank2; }
            set
            {
                _setSliderRank2 = value;
                DoNotify();
            }
        }
        private bool _enableSliderRank3;
        public bool EnableSliderRank3
        {
            get { return _enableSliderRank3; }
            set
            {
                _enableSliderRank3 = value;
                DoNotify();
            }
        }
        private string _setSliderRank3;
        public string SetSliderRank3
        {
            get { return _setSliderRank3; }
            set
            {
                _setSliderRank3 = value;
                DoNotify();
            }
        }
        private bool _enableSliderRank4;
        public bool EnableSliderRank4
        {
            get { return _enableSliderRank4; }
            set
            {
                _enableSliderRank4 = value;
                DoNotify();
            }
        }
        private string _setSliderRank4;
        public string SetSliderRank4
        {
            get { return _setSliderRank4; }
            set
            {
                _setSliderRank4 = value;
                DoNotify();
            }
        }
        private bool _enableSliderRank5;
        public bool EnableSliderRank5
        {
            get { return _enableSliderRank5; }
            set
            {
                _enableSliderRank5 = value;
                DoNotify();
            }
        }
        private string _setSliderRank5;
        public string SetSliderRank5
        {
            get { return _setSliderRank5; }
            set
            {
                _setSliderRank5 = value;
                DoNotify();
            }
        }
        private bool _enableSliderRank6;
        /// <summary>
        /// The enable flags are independent: turning on rank 6 does not require ranks 1 to 5 to be
        /// on.
        /// </summary>
        public bool EnableSliderRank6
        {
            get { return _enableSliderRank6; }
            set
            {
                _enableSliderRank6 = value;
                DoNotify();
            }
        }
        private string _setSliderRank6;
        public string SetSliderRank6
        {
            get { return _setSliderRank6; }
            set
            {
                _setSliderRank6 = value;
                DoNotify();
            }
        }
        private bool _enableSliderRank7;
        public bool EnableSliderRank7
        {
            get { return _enableSliderRank7; }
            set
            {
                _enableSliderRank7 = value;
                DoNotify();
            }
        }
        private string _setSliderRank7;
        public string SetSliderRank7
        {
            get { return _setSliderRank7; }
            set
            {
                _setSliderRank7 = value;
                DoNotify();
            }
        }
        private bool _enableSliderRank8;
        public bool EnableSliderRank8
        {
            get { return _enableSliderRank8; }
            set
            {
                _enableSliderRank8 = value;
                DoNotify();
            }
        }
        private string _setSliderRank8;
        public string SetSliderRank8
        {
            get { return _setSliderRank8; }
            set
            {
                _setSliderRank8 = value;
                DoNotify();
            }
        }
        private bool _enableSliderRank9;
        public bool EnableSliderRank9
        {
            get { return _enableSliderRank9; }
            set
            {
                _enableSliderRank9 = value;
                DoNotify();
            }
        }
        private string _setSliderRank9;
        public string SetSliderRank9
        {
            get { return _setSliderRank9; }
            set
            {
                _setSliderRank9 = value;
                DoNotify();
            }
        }
        private bool _enableSliderRank10;
        public bool EnableSliderRank10
        {
            get { return _enableSliderRank10; }
            set
            {
                _enableSliderRank10 = value;
                DoNotify();
            }
        }
        private string _setSliderRank10;
        /// <summary>
        /// Like every rank value, this is free text with no validation attribute. A numeric check
        /// for it would have to live outside this class.
        /// </summary>
        public string SetSliderRank10
        {
            get { return _setSliderRank10; }
            set
            {
                _setSliderRank10 = value;
                DoNotify();
            }
        }
        private bool _enableSliderRank11;
        public bool EnableSliderRank11
        {
            get { return _enableSliderRank11; }
            set
            {
                _enableSliderRank11 = value;
                DoNotify();
            }
        }
        private string _setSliderRank11;
        public string SetSliderRank11
        {
            get { return _setSliderRank11; }
            set
            {
                _setSliderRank11 = value;
                DoNotify();
            }
        }
        private bool _enableSliderRank12;
        public bool EnableSliderRank12
        {
            get { return _enableSliderRank12; }
            set
            {
                _enableSliderRank12 = value;
                DoNotify();
            }
        }
        /// <summary>
        /// Last of the rank pairs. Indexes 1 to 12 each have an enable flag, a value and a
        /// SetSliderWakeN flag.
        /// </summary>
        private string _setSliderRank12;
        public string SetSliderRank12
        {
            get { return _setSliderRank12; }
            set
            {
                _setSliderRank12 = value;
                DoNotify();
            }
        }
        /// <summary>
        /// 可以從休眠被喚醒
        /// checkbox 
        /// </summary>
        private bool _setSliderWake1;
        /// <summary>
        /// First of twelve SetSliderWakeN flags. Each is independent of the EnableSliderRankN with
        /// the same number, so a wake flag can be true for a rank that is disabled.
        /// </summary>
        public bool SetSliderWake1
        {
            get { return _setSliderWake1; }
            set
            {
                _setSliderWake1 = value;
                DoNotify();
            }
        }
        private bool _setSliderWake2;
        public bool SetSliderWake2
        {
            get { return _setSliderWake2; }
            set
            {
                _setSliderWake2 = value;
                DoNotify();
            }
        }
        private bool _setSliderWake3;
        public bool SetSliderWake3
        {
            get { return _setSliderWake3; }
            set
            {
                _setSliderWake3 = value;
                DoNotify();
            }
        }
        private bool _setSliderWake4;
        public bool SetSliderWake4
        {
            get { return _setSliderWake4; }
            set
            {
                _setSliderWake4 = value;
                DoNotify();
            }
        }
        private bool _setSliderWake5;
        public bool SetSliderWake5
        {
            get { return _setSliderWake5; }
            set
            {
                _setSliderWake5 = value;
                DoNotify();
            }
        }
        private bool _setSliderWake6;
        public bool SetSliderWake6
        {
            get { return _setSliderWake6; }
            set
            {
                _setSliderWake6 = value;
                DoNotify();
            }
        }
        private bool _setSliderWake7;
        public bool SetSliderWake7
        {
            get { return _setSliderWake7; }
            set
            {
                _setSliderWake7 = value;
                DoNotify();
            }
        }
        private bool _setSliderWake8;
        public bool SetSliderWake8
        {
            get { return _setSliderWake8; }
            set
            {
                _setSliderWake8 = value;
                DoNotify();
            }
        }
        private bool _setSliderWake9;
        public bool SetSliderWake9
        {
            get { return _setSliderWake9; }
            set
            {
                _setSliderWake9 = value;
                DoNotify();
            }
        }
        private bool _setSliderWake10;
        public bool SetSliderWake10
        {
            get { return _setSliderWake10; }
            set
            {
                _setSliderWake10 = value;
                DoNotify();
            }
        }
        private bool _setSliderWake11;
        public bool SetSliderWake11
        {
            get { return _setSliderWake11; }
            set
            {
                _setSliderWake11 = value;
                DoNotify();
            }
        }
        private bool _setSliderWake12;
        /// <summary>
        /// Last wake flag, matching rank 12. As with the ranks, adding a thirteenth index means a
        /// new field and property here.
        /// </summary>
        public bool SetSliderWake12
        {
            get { return _setSliderWake12; }
            set
            {
                _setSliderWake12 = value;
                DoNotify();
            }
        }
        /// <summary>
        /// 訊框間距
        /// </summary>
        private string _setInterval;
        /// <summary>
        /// The Range bounds are inclusive: "50" and "500" pass, while "49" and "501" fail. The
        /// setter still stores any of them.
        /// </summary>
        [Required(ErrorMessage = "Can't be empty")]
        [Range(50, 500, ErrorMessage = "Range:50~500")]
        public string SetInterval
        {
            get { return _setInterval; }
            set
            {
                _setInterval = value;
                DoNotify();
            }
        }
        private string _wakeUpTimer;
        /// <summary>
        /// Unlike SetInterval, this has no attribute, so no validator limits it. It is also not
        /// checked against WakeUpTimerList.
        /// </summary>
        public string WakeUpTimer
        {
            get { return _wakeUpTimer; }
            set
            {
                _wakeUpTimer = value;
                DoNotify();
            }
        }
        private List<String> _wakeUpTimerList = new List<string>();
        public List<String> WakeUpTimerList
        {
            get { return _wakeUpTimerList; }
            set
            {
                _wakeUpTimerList = value;
                DoNotify();
            }
        }
        private List<IoWakePin> _IoWakeLists = new List<IoWakePin>();
        /// <summary>
        /// Holds IoWakePin objects in a List, so adding or editing entries in place raises no
        /// notification. Only assigning a new list calls DoNotify.
        /// </summary>
        public List<IoWakePin> IoWakeLists
        {
            get { return _IoWakeLists; }
            set
            {
                _IoWakeLists = value;
                DoNotify();
            }
        }
        private List<String> _sourceClkList = new List<string>();
        public List<String> SourceClkList
        {
            get { return _sourceClkList; }
            set
            {
                _sourceClkList = value;
                DoNotify();
            }
        }
        private string _setSourceClk;
        /// <summary>
        /// Chosen entry for SourceClkList. Replacing that list leaves this value as it was.
        /// </summary>
        public string SetSourceClk
        {
            get { return _setSourceClk; }
            set
            {
                _setSourceClk = value;
                DoNotify();
            }
        }

        private List<String> _vRefList = new List<string>();
        public List<String> VRefList
        {
            get { return _vRefList; }
            set
            {
                _vRefList = value;
                DoNotify();
            }
        }
        private string _setVRef;
        /// <summary>
        /// Picked voltage reference. It is kept apart from SetNoiseVRef, and changing one does not
        /// touch the other.
        /// </summary>
        public string SetVRef
        {
            get { return _setVRef; }
            set
            {
                _setVRef = value;
                DoNotify();
            }
        }
        private List<String> _disChargeList = new List<string>();
        public List<String> DisChargeList
        {
            get { return _disChargeList; }
            set
            {
                _disChargeList = value;
                DoNotify();
            }
        }
        private string _setDisCharge;
        /// <summary>
        /// Stored apart from SetDisCharge2. Only SetDisCharge2 carries range limits.
        /// </summary>
        public string SetDisCharge
        {
            get { return _setDisCharge; }
            set
            {
                _setDisCharge = value;
                DoNotify();
            }
        }
        /// <summary>
        /// 每次總放電時間
        /// </summary>
        private string _setDisCharge2;
        /// <summary>
        /// Accepts "0" through "1000" inclusive. Non-integer text such as "1.5" fails conversion
        /// and is reported invalid.
        /// </summary>
        [Required(ErrorMessage = "Can't be empty")]
        [Range(0, 1000, ErrorMessage = "Range:0~1000")]
        public string SetDisCharge2
        {
            get { return _setDisCharge2; }
            set
            {
                _setDisCharge2 = value;
                DoNotify();
            }
        }
        private string _setTriggerModel;
        /// <summary>
        /// Free text, not checked against TriggerModelList.
        /// </summary>
        public string SetTriggerModel
        {
            get { return _setTriggerModel; }
            set
            {
                _setTriggerModel = value;
                DoNotify();
            }
        }
        private List<String> _triggerModelList = new List<string>();
        public List<String> TriggerModelList
        {
            get { return _triggerModelList; }
            set
            {
                _triggerModelList = value;
                DoNotify();
            }
        }
        private string _setSleepEnvFix;
        /// <summary>
        /// Stored apart from SetEnvFix. Turning SetEnvFix off does not clear this choice.
        /// </summary>
        public string SetSleepEnvFix
        {
            get { return _setSleepEnvFix; }
            set
            {
                _setSleepEnvFix = value;
                DoNotify();
            }
        }
        private List<String> _sleepEnvFixList = new List<string>();
        public List<String> SleepEnvFixList
        {
            get { return _sleepEnvFixList; }
            set
            {
                _sleepEnvFixList = value;
                DoNotify();
            }
        }
        private string _setScanMode;
        /// <summary>
        /// Chosen entry for ScanModeList, with no check that it is one of the list's entries.
        /// </summary>
        public string SetScanMode
        {
            get { return _setScanMode; }
            set
            {
                _setScanMode = value;
                DoNotify();
            }
        }
        private List<String> _scanModeList = new List<string>();
        public List<String> ScanModeList
        {
            get { return _scanModeList; }
            set
            {
                _scanModeList = value;
                DoNotify();
            }
        }
        private List<String> _smoothRankList = new List<string>();
        public List<String> SmoothRankList
        {
            get { return _smoothRankList; }
            set
            {
                _smoothRankList = value;
                DoNotify();
            }
        }
        private string _setSmoothRank;
        /// <summary>
        /// Stored apart from SetIfcSmoothRank, so the two can hold different choices.
        /// </summary>
        public string SetSmoothRank
        {
            get { return _setSmoothRank; }
            set
            {
                _setSmoothRank = value;
                DoNotify();
            }
        }
        /// <summary>
        /// 釋放門檻
        /// </summary>
        private string _setReleaseMargin;
        /// <summary>
        /// "0" and "20" pass, "21" fails. The value has its own storage, apart from
        /// SetIfcReleaseMargin, which carries the same bounds.
        /// </summary>
        [Required(ErrorMessage = "Can't be empty")]
        [Range(0, 20, ErrorMessage = "Range:0~20")]
        public string SetReleaseMargin
        {
            get { return _setReleaseMargin; }
            set
            {
                _setReleaseMargin = value;
                DoNotify();
            }
        }
        /// <summary>
        /// 釋放恢復比例
        /// </summary>
        private string _setReleaseRatio;
        /// <summary>
        /// Accepts "0" through "10" inclusive. Text such as "0.5" fails because the int conversion
        /// rejects a decimal point.
        /// </summary>
        [Required(ErrorMessage = "Can't be empty")]
        [Range(0, 10, ErrorMessage = "Range:0~10")]
        public string SetReleaseRatio
        {
            get { return _setReleaseRatio; }
            set
            {
                _setReleaseRatio = value;
                DoNotify();
            }
        }
        /// <summary>
        /// 環境基準修補
        /// </summary>
        private bool _setEnvFix;
        /// <summary>
        /// An independent flag. SetEnvDwFixCnt and SetEnvFixCnt keep their values and validation
        /// whether it is on or off.
        /// </summary>
        public bool SetEnvFix
        {
            get { return _setEnvFix; }
            set
            {
                _setEnvFix = value;
                DoNotify();
            }
        }
        private bool _setFastRecover;
        /// <summary>
        /// Stored apart from SetIfcFastRecover, so the two flags can differ.
        /// </summary>
        public bool SetFastRecover
        {
            get { return _setFastRecover; }
            set
            {
                _setFastRecover = value;
                DoNotify();
            }
        }
        private string _setEnvDwFixCnt;
        /// <summary>
        /// The Range attribute accepts 10 through 10000 inclusive: "10" passes and "9" fails.
        /// </summary>
        [Required(ErrorMessage = "Can't be empty")]
        [Range(10, 10000, ErrorMessage = "Range:1~10000")]
        public string SetEnvDwFixCnt
        {
            get { return _setEnvDwFixCnt; }
            set
            {
                _setEnvDwFixCnt = value;
                DoNotify();
            }
        }
        private string _setEnvFixCnt;
        /// <summary>
        /// The Range attribute accepts 10 through 255 inclusive: "255" passes while "9" and "256"
        /// fail.
        /// </summary>
        [Required(ErrorMessage = "Can't be empty")]
        [Range(10, 255, ErrorMessage = "Range:1~255")]
        public string SetEnvFixCnt
        {
            get { return _setEnvFixCnt; }
            set
            {
                _setEnvFixCnt = value;
                DoNotify();
            }
        }
        /// <summary>
        /// 高感度模式
        /// </summary>
        private bool _setHighSen;
        public bool SetHighSen
        {
            get { return _setHighSen; }
            set
            {
                _setHighSen = value;
                DoNotify();
            }
        }
        /// <summary>
        /// 手勢檢測再觸發
        /// </summary>
        private bool _setTriggerAgain;
        public bool SetTriggerAgain
        {
            get { return _setTriggerAgain; }
            set
            {
                _setTriggerAgain = value;
                DoNotify();
            }
        }
        /// <summary>
        /// 歸零控制
        /// </summary>
        private bool _setEMI = false;
        /// <summary>
        /// The explicit false matches the default a bool field gets anyway, so a new instance
        /// starts with this off.
        /// </summary>
        public bool SetEMI
        {
            get { return _setEMI; }
            set
            {
                _setEMI = value;
                DoNotify();
            }
        }
        private bool _setNoiseStrategy;
        /// <summary>
        /// An independent flag. NoiseRef1, NoiseRef2 and the other noise values keep their state
        /// when it changes.
        /// </summary>
        public bool SetNoiseStrategy
        {
            get { return _setNoiseStrategy; }
            set
            {
                _setNoiseStrategy = value;
                DoNotify();
            }
        }
        /// <summary>
        /// 參考電容大小
        /// </summary>
        private List<String> _noiseRefList = new List<string>();
        /// <summary>
        /// Neither SetNoiseRef1 nor SetNoiseRef2 is checked against this list; both are free text.
        /// </summary>
        public List<String> NoiseRefList
        {
            get { return _noiseRefList; }
            set
            {
                _noiseRefList = value;
                DoNotify();
            }
        }
        /// <summary>
        /// Ref1啟用
        /// </summary>
        private bool _noiseRef1;
        /// <summary>
        /// The enable flag and its value SetNoiseRef1 are separate. Turning this off leaves the
        /// stored value in place.
        /// </summary>
        public bool NoiseRef1
        {
            get { return _noiseRef1; }
            set
            {
                _noiseRef1 = value;
                DoNotify();
            }
        }
        /// <summary>
        /// Ref2啟用
        /// </summary>
        private bool _noiseRef2;
        public bool NoiseRef2
        {
            get { return _noiseRef2; }
            set
            {
                _noiseRef2 = value;
                DoNotify();
            }
        }
        /// <summary>
        /// RefA
        /// </summary>
        private string _setNoiseRef1;
        /// <summary>
        /// Holds whatever was last assigned, whether or not NoiseRef1 is enabled.
        /// </summary>
        public string SetNoiseRef1
        {
            get { return _setNoiseRef1; }
            set
            {
                _setNoiseRef1 = value;
                DoNotify();
            }
        }
        /// <summary>
        ///RefA
        /// </summary>
        private string _setNoiseRef2;
        public string SetNoiseRef2
        {
            get { return _setNoiseRef2; }
            set
            {
                _setNoiseRef2 = value;
                DoNotify();
            }
        }
        /// <summary>
        /// 重置參考電壓
        /// </summary>
        private List<String> _noiseVRefList = new List<string>();
        public List<String> NoiseVRefList
        {
            get { return _noiseVRefList; }
            set
            {
                _noiseVRefList = value;
                DoNotify();
            }
        }
        private string _setNoiseVRef;
        /// <summary>
        /// Chosen entry for NoiseVRefList, not checked against it.
        /// </summary>
        public string SetNoiseVRef
        {
            get { return _setNoiseVRef; }
            set
            {
                _setNoiseVRef = value;
                DoNotify();
            }
        }
        /// <summary>
        /// 討厭的訊框
        /// </summary>
        private List<String> _noiseFixCnList = new List<string>();
        public List<String> NoiseFixCnList
        {
            get { return _noiseFixCnList; }
            set
            {
                _noiseFixCnList = value;
                DoNotify();
            }
        }
        private string _setNoiseFixCn;
        /// <summary>
        /// Free text with no attribute. Replacing NoiseFixCnList does not update it.
        /// </summary>
        public string SetNoiseFixCn
        {
            get { return _setNoiseFixCn; }
            set
            {
                _setNoiseFixCn = value;
                DoNotify();
            }
        }
        /// <summary>
        /// 啟動%數類比檢測觸發
        /// </summary>
        private bool _setPercentageTrigger = false;
        /// <summary>
        /// Explicitly starts false, the same value the default would give.
        /// </summary>
        public bool SetPercentageTrigger
        {
            get { return _setPercentageTrigger; }
            set
            {
                _setPercentageTrigger = value;
                DoNotify();
            }
        }
        private string _setIfcClock;
        /// <summary>
        /// The Ifc settings from here on mirror several earlier ones under separate names, each
        /// with its own field. Changing one does not update its earlier counterpart.
        /// </summary>
        public string SetIfcClock
        {
            get { return _setIfcClock; }
            set
            {
                _setIfcClock = value;
                DoNotify();
            }
        }
        private List<String> _ifcClockList = new List<string>();
        public List<String> IfcClockList
        {
            get { return _ifcClockList; }
            set
            {
                _ifcClockList = value;
                DoNotify();
            }
        }

        private string _setIfcLdo;
        public string SetIfcLdo
        {
            get { return _setIfcLdo; }
            set
            {
                _setIfcLdo = value;
                DoNotify();
            }
        }
        private List<String> _ifcLdoList = new List<string>();
        public List<String> IfcLdoList
        {
            get { return _ifcLdoList; }
            set
            {
                _ifcLdoList = value;
                DoNotify();
            }
        }
        private string _setIfcCap;
        /// <summary>
        /// Accepts "0" through "15" inclusive. "16" fails, and so does an empty string, through
        /// [Required].
        /// </summary>
        [Required(ErrorMessage = "Can't be null")]
        [Range(0, 15, ErrorMessage = "Range:0~15")]
        public string SetIfcCap
        {
            get { return _setIfcCap; }
            set
            {
                _setIfcCap = value;
                DoNotify();
            }
        }
        private string _setIfcResolution;
        public string SetIfcResolution
        {
            get { return _setIfcResolution; }
            set
            {
                _setIfcResolution = value;
                DoNotify();
            }
        }
        private List<String> _ifcResolutionList = new List<string>();
        public List<String> IfcResolutionList
        {
            get { return _ifcResolutionList; }
            set
            {
                _ifcResolutionList = value;
                DoNotify();
            }
        }
        private string _setIfcAjust;
        public string SetIfcAjust
        {
            get { return _setIfcAjust; }
            set
            {
                _setIfcAjust = value;
                DoNotify();
            }
        }
        private List<String> _ifcAjustList = new List<string>();
        public List<String> IfcAjustList
        {
            get { return _ifcAjustList; }
            set
            {
                _ifcAjustList = value;
                DoNotify();
            }
        }
        private string _setIfcMode;
        public string SetIfcMode
        {
            get { return _setIfcMode; }
            set
            {
                _setIfcMode = value;
                DoNotify();
            }
        }
        private List<String> _ifcModeList = new List<string>();
        public List<String> IfcModeList
        {
            get { return _ifcModeList; }
            set
            {
                _ifcModeList = value;
                DoNotify();
            }
        }
        private string _setIfcScalar;
        public string SetIfcScalar
        {
            get { return _setIfcScalar; }
            set
            {
                _setIfcScalar = value;
                DoNotify();
            }
        }
        private List<String> _ifcScalarList = new List<string>();
        public List<String> IfcScalarList
        {
            get { return _ifcScalarList; }
            set
            {
                _ifcScalarList = value;
                DoNotify();
            }
        }
        private string _setIfcCount;
        /// <summary>
        /// The lower bound is 1, so "0" fails while "1" and "255" pass.
        /// </summary>
        [Required(ErrorMessage = "Can't be null")]
        [Range(1, 255, ErrorMessage = "Range:1~255")]
        public string SetIfcCount
        {
            get { return _setIfcCount; }
            set
            {
                _setIfcCount = value;
                DoNotify();
            }
        }
        private string _setIfcTiming;
        /// <summary>
        /// Accepts "100" through "3000" inclusive. "99" fails.
        /// </summary>
        [Required(ErrorMessage = "Can't be null")]
        [Range(100, 3000, ErrorMessage = "Range:100~3000")]
        public string SetIfcTiming
        {
            get { return _setIfcTiming; }
            set
            {
                _setIfcTiming = value;
                DoNotify();
            }
        }
        /// <summary>
        /// Error Handling
        /// checkbox 啟用 & 最大寫入次數
        /// </summary>
        private bool _multiWriteEnable;
        /// <summary>
        /// Stored apart from MultiWriteMaxCnt, which keeps its value when this is off.
        /// </summary>
        public bool MultiWriteEnable
        {
            get { return _multiWriteEnable; }
            set
            {
                _multiWriteEnable = value;
                DoNotify();
            }
        }
        private string _multiWriteMaxCnt;
        /// <summary>
        /// Has no attribute and is not checked against MultiWriteMaxCntList, so any text is stored.
        /// </summary>
        public string MultiWriteMaxCnt
        {
            get { return _multiWriteMaxCnt; }
            set
            {
                _multiWriteMaxCnt = value;
                DoNotify();
            }
        }
        private List<String> _multiWriteMaxCntList = new List<string>();
        public List<String> MultiWriteMaxCntList
        {
            get { return _multiWriteMaxCntList; }
            set
            {
                _multiWriteMaxCntList = value;
                DoNotify();
            }
        }
        /// <summary>
        /// checkbox 啟用Check Sum
        /// Check Sum來源 = User Define
        /// 輸入Check Sum
        /// </summary>
        private bool _checkSumModifyEnable;
        /// <summary>
        /// Stored apart from UserDefineCheckSum. Turning this off does not clear the user value.
        /// </summary>
        public bool CheckSumModifyEnable
        {
            get { return _checkSumModifyEnable; }
            set
            {
                _checkSumModifyEnable = value;
                DoNotify();
            }
        }
        private string _userDefineCheckSum;
        /// <summary>
        /// Plain text with no attribute, so this class does no format or length check on it.
        /// </summary>
        public string UserDefineCheckSum
        {
            get { return _userDefineCheckSum; }
            set
            {
                _userDefineCheckSum = value;
                DoNotify();
            }
        }
        private string _setIfcSmoothRank;
        public string SetIfcSmoothRank
        {
            get { return _setIfcSmoothRank; }
            set
            {
                _setIfcSmoothRank = value;
                DoNotify();
            }
        }
        private List<String> _ifcSmoothRankList = new List<string>();
        public List<String> IfcSmoothRankList
        {
            get { return _ifcSmoothRankList; }
            set
            {
                _ifcSmoothRankList = value;
                DoNotify();
            }
        }
        private string _setIfcReleaseMargin;
        /// <summary>
        /// Same 0 to 20 bounds as SetReleaseMargin, but kept in separate storage.
        /// </summary>
        [Required(ErrorMessage = "Can't be null")]
        [Range(0, 20, ErrorMessage = "Range:0~20")]
        public string SetIfcReleaseMargin
        {
            get { return _setIfcReleaseMargin; }
            set
            {
                _setIfcReleaseMargin = value;
                DoNotify();
            }
        }
        private bool _setIfcEnvFix;
        public bool SetIfcEnvFix
        {
            get { return _setIfcEnvFix; }
            set
            {
                _setIfcEnvFix = value;
                DoNotify();
            }
        }
        private bool _setIfcFastRecover;
        public bool SetIfcFastRecover
        {
            get { return _setIfcFastRecover; }
            set
            {
                _setIfcFastRecover = value;
                DoNotify();
            }
        }
        private string _setIfcFastRecoverCount;
        /// <summary>
        /// Free text, not checked against IfcFastRecoverCountList.
        /// </summary>
        public string SetIfcFastRecoverCount
        {
            get { return _setIfcFastRecoverCount; }
            set
            {
                _setIfcFastRecoverCount = value;
                DoNotify();
            }
        }
        private List<String> _ifcFastRecoverCountList = new List<string>();
        public List<String> IfcFastRecoverCountList
        {
            get { return _ifcFastRecoverCountList; }
            set
            {
                _ifcFastRecoverCountList = value;
                DoNotify();
            }
        }
        private string _setIfcEnvFixCountFree;
        /// <summary>
        /// Accepts "1" through "100". It has no link to SetIfcEnvFixCountBusy.
        /// </summary>
        [Required(ErrorMessage = "Can't be null")]
        [Range(1, 100, ErrorMessage = "Range:1~100")]
        public string SetIfcEnvFixCountFree
        {
            get { return _setIfcEnvFixCountFree; }
            set
            {
                _setIfcEnvFixCountFree = value;
                DoNotify();
            }
        }
        private string _setIfcEnvFixCountBusy;
        /// <summary>
        /// Validated on its own. Free and busy counts may differ, and neither is compared with the
        /// other.
        /// </summary>
        [Required(ErrorMessage = "Can't be null")]
        [Range(1, 100, ErrorMessage = "Range:1~100")]
        public string SetIfcEnvFixCountBusy
        {
            get { return _setIfcEnvFixCountBusy; }
            set
            {
                _setIfcEnvFixCountBusy = value;
                DoNotify();
            }
        }
        private string _setIfcEnvFixSpeedFree;
        /// <summary>
        /// Chosen entry for IfcEnvFixSpeedFreeList, with no membership check.
        /// </summary>
        public string SetIfcEnvFixSpeedFree
        {
            get { return _setIfcEnvFixSpeedFree; }
            set
            {
                _setIfcEnvFixSpeedFree = value;
                DoNotify();
            }
        }
        private List<String> _ifcEnvFixSpeedFreeList = new List<string>();
        public List<String> IfcEnvFixSpeedFreeList
        {
            get { return _ifcEnvFixSpeedFreeList; }
            set
            {
                _ifcEnvFixSpeedFreeList = value;
                DoNotify();
            }
        }
        private string _setIfcEnvFixSpeedBusy;
        public string SetIfcEnvFixSpeedBusy
        {
            get { return _setIfcEnvFixSpeedBusy; }
            set
            {
                _setIfcEnvFixSpeedBusy = value;
                DoNotify();
            }
        }
        private List<String> _ifcEnvFixSpeedBusyList = new List<string>();
        public List<String> IfcEnvFixSpeedBusyList
        {
            get { return _ifcEnvFixSpeedBusyList; }
            set
            {
                _ifcEnvFixSpeedBusyList = value;
                DoNotify();
            }
        }
        private string _setIfcNoiseMarginMin;
        /// <summary>
        /// Min and Max each pass 1 to 100 on their own, and no attribute compares them. Min "80"
        /// with Max "20" still validates.
        /// </summary>
        [Required(ErrorMessage = "Can't be null")]
        [Range(1, 100, ErrorMessage = "Range:1~100")]
        public string SetIfcNoiseMarginMin
        {
            get { return _setIfcNoiseMarginMin; }
            set
            {
                _setIfcNoiseMarginMin = value;
                DoNotify();
            }
        }
        private string _setIfcNoiseMarginMax;
        [Required(ErrorMessage = "Can't be null")]
        [Range(1, 100, ErrorMessage = "Range:1~100")]
        public string SetIfcNoiseMarginMax
        {
            get { return _setIfcNoiseMarginMax; }
            set
            {
                _setIfcNoiseMarginMax = value;
                DoNotify();
            }
        }
        private string _setIfcNoiseMarginCnt;
        /// <summary>
        /// Accepts "1" through "100" inclusive. "0" fails.
        /// </summary>
        [Required(ErrorMessage = "Can't be null")]
        [Range(1, 100, ErrorMessage = "Range:1~100")]
        public string SetIfcNoiseMarginCnt
        {
            get { return _setIfcNoiseMarginCnt; }
            set
            {
                _setIfcNoiseMarginCnt = value;
                DoNotify();
            }
        }
        /// <summary>
        /// 啟用抗強雜訊機制
        /// </summary>
        private bool _setAntiJamEnable = false;
        /// <summary>
        /// Starts false. AntiJamRef1, AntiJamRef2 and the other AntiJam values keep their state
        /// whichever way this is set.
        /// </summary>
        public bool SetAntiJamEnable
        {
            get { return _setAntiJamEnable; }
            set
            {
                _setAntiJamEnable = value;
                DoNotify();
            }
        }
        /// <summary>
        /// Ref1啟用
        /// </summary>
        private bool _antiJamRef1;
        /// <summary>
        /// The enable flag and its value SetAntiJamRef1 are stored separately.
        /// </summary>
        public bool AntiJamRef1
        {
            get { return _antiJamRef1; }
            set
            {
                _antiJamRef1 = value;
                DoNotify();
            }
        }
        /// <summary>
        /// 參考電容大小
        /// </summary> 
        private string _setAntiJamRef1;
        public string SetAntiJamRef1
        {
            get { return _setAntiJamRef1; }
            set
            {
                _setAntiJamRef1 = value;
                DoNotify();
            }
        }
        /// <summary>
        /// Ref2啟用
        /// </summary>
        private bool _antiJamRef2;
        public bool AntiJamRef2
        {
            get { return _antiJamRef2; }
            set
            {
                _antiJamRef2 = value;
                DoNotify();
            }
        }
        /// <summary>
        /// 參考電容大小(開啟AntiJam才會啟用)
        /// </summary>
        private string _setAntiJamRef2;
        /// <summary>
        /// The setter stores the value whatever SetAntiJamEnable holds. Any dependency on that flag
        /// lies outside this class.
        /// </summary>
        public string SetAntiJamRef2
        {
            get { return _setAntiJamRef2; }
            set
            {
                _setAntiJamRef2 = value;
                DoNotify();
            }
        }
        /// <summary>
        /// 訊框間粘滯的時間
        /// 0~ 255
        /// 單位： ms, 預設=50ms
        /// </summary>
        private string _setCkFixSpeed;
        /// <summary>
        /// The backing field starts null, so a value must be assigned before [Required] passes. "0"
        /// through "255" are accepted.
        /// </summary>
        [Required(ErrorMessage = "Can't be null")]
        [Range(0, 255, ErrorMessage = "Range:0~255")]
        public string SetCkFixSpeed
        {
            get { return _setCkFixSpeed; }
            set
            {
                _setCkFixSpeed = value;
                DoNotify();
            }
        }
        private string _setAntiJamFixRatio;
        /// <summary>
        /// Chosen entry for AntiJamFixRatioList, not checked against it.
        /// </summary>
        public string SetAntiJamFixRatio
        {
            get { return _setAntiJamFixRatio; }
            set
            {
                _setAntiJamFixRatio = value;
                DoNotify();
            }
        }
        private List<String> _antiJamFixRatioList = new List<string>();
        public List<String> AntiJamFixRatioList
        {
            get { return _antiJamFixRatioList; }
            set
            {
                _antiJamFixRatioList = value;
                DoNotify();
            }
        }
        private string _setAntiJamReferenceValue;
        /// <summary>
        /// Accepts "20" through "60" inclusive. "19" and "61" fail.
        /// </summary>
        [Required(ErrorMessage = "Can't be null")]
        [Range(20, 60, ErrorMessage = "Range:20~60")]
        public string SetAntiJamReferenceValue
        {
            get { return _setAntiJamReferenceValue; }
            set
            {
                _setAntiJamReferenceValue = value;
                DoNotify();
            }
        }
        private List<string> _antiJamRefSenceList = new List<string>();
        public List<string> AntiJamRefSenceList
        {
            get { return _antiJamRefSenceList; }
            set
            {
                _antiJamRefSenceList = value;
                DoNotify();
            }
        }
        /// <summary>
        /// 啟動長按時間延展釋放
        /// </summary>
        private bool _setExtenLongTouchReleaseEnable;
        public bool SetExtenLongTouchReleaseEnable
        {
            get { return _setExtenLongTouchReleaseEnable; }
            set
            {
                _setExtenLongTouchReleaseEnable = value;
                DoNotify();
            }
        }
        private string _setExtenLongTouchFixSpeed;
        /// <summary>
        /// Has [Required] but no Range, so any non-blank text passes, numeric or not.
        /// </summary>
        [Required(ErrorMessage = "Can't be null")]
        public string SetExtenLongTouchFixSpeed
        {
            get { return _setExtenLongTouchFixSpeed; }
            set
            {
                _setExtenLongTouchFixSpeed = value;
                DoNotify();
            }
        }
        private string _setExtenLongTouchFixSensi;
        /// <summary>
        /// Free text, not checked against ExtenLongTouchFixSensiList.
        /// </summary>
        public string SetExtenLongTouchFixSensi
        {
            get { return _setExtenLongTouchFixSensi; }
            set
            {
                _setExtenLongTouchFixSensi = value;
                DoNotify();
            }
        }
        private List<String> _extenLongTouchFixSensiList = new List<string>();
        public List<String> ExtenLongTouchFixSensiList
        {
            get { return _extenLongTouchFixSensiList; }
            set
            {
                _extenLongTouchFixSensiList = value;
                DoNotify();
            }
        }
        private List<string> _dfsList = new List<string>();
        public List<string> DfsList
        {
            get { return _dfsList; }
            set
            {
                _dfsList = value;
                DoNotify();
            }
        }
        private string _setDfs;
        /// <summary>
        /// Chosen entry for DfsList, with no membership check.
        /// </summary>
        public string SetDfs
        {
            get { return _setDfs; }
            set
            {
                _setDfs = value;
                DoNotify();
            }
        }
        /// <summary>
        /// Offset C
        /// </summary>
        private List<string> _offestCList = new List<string>();
        public List<string> OffestCList
        {
            get { return _offestCList; }
            set
            {
                _offestCList = value;
                DoNotify();
            }
        }
        private string _setOffestC;
        /// <summary>
        /// Chosen entry for OffestCList. Stored apart from SetOffestV.
        /// </summary>
        public string SetOffestC
        {
            get { return _setOffestC; }
            set
            {
                _setOffestC = value;
                DoNotify();
            }
        }
        /// <summary>
        /// Offset V
        /// </summary>
        private string _setOffestV;
        /// <summary>
        /// Has no paired list and no attribute, so it holds any text that is assigned.
        /// </summary>
        public string SetOffestV
        {
            get { return _setOffestV; }
            set
            {
                _setOffestV = value;
                DoNotify();
            }
        }

        private List<string> _tchLdoList = new List<string>();
        public List<string> TchLdoList
        {
            get { return _tchLdoList; }
            set
            {
                _tchLdoList = value;
                DoNotify();
            }
        }
        private string _setTchLdo;
        /// <summary>
        /// Chosen entry for TchLdoList, free text with no validation.
        /// </summary>
        public string SetTchLdo
        {
            get { return _setTchLdo; }
            set
            {
                _setTchLdo = value;
                DoNotify();
            }
        }
        private List<string> _tchBitsList = new List<string>();
        public List<string> TchBitsList
        {
            get { return _tchBitsList; }
            set
            {
                _tchBitsList = value;
                DoNotify();
            }
        }
        private string _setTchBits;
        /// <summary>
        /// Chosen entry for TchBitsList. Like the other Tch values, it is stored independently.
        /// </summary>
        public string SetTchBits
        {
            get { return _setTchBits; }
            set
            {
                _setTchBits = value;
                DoNotify();
            }
        }
        private List<string> _tchClkList = new List<string>();
        public List<string> TchClkList
        {
            get { return _tchClkList; }
            set
            {
                _tchClkList = value;
                DoNotify();
            }
        }
        private string _setTchClk;
        public string SetTchClk
        {
            get { return _setTchClk; }
            set
            {
                _setTchClk = value;
                DoNotify();
            }
        }
        private List<string> _tchFreqList = new List<string>();
        public List<string> TchFreqList
        {
            get { return _tchFreqList; }
            set
            {
                _tchFreqList = value;
                DoNotify();
            }
        }
        private string _setTchFreq;
        /// <summary>
        /// Last property of the class. It is stored apart from SetTchClk, so this class does not
        /// tie frequency to clock.
        /// </summary>
        public string SetTchFreq
        {
            get { return _setTchFreq; }
            set
            {
                _setTchFreq = value;
                DoNotify();
            }
        }
    }
}
