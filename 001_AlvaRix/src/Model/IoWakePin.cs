/*
 * Models one pin's wake setting: whether it is enabled, its pin name, and a wake type chosen from
 * a list seeded with "VIL" and "VIH". Every setter stores the value and passes the property name
 * to DoNotify. EnableIoWakeCommand can always execute, and it resets WakeType from the current
 * IsChecked, giving "VIL" when checked and an empty string otherwise.
 */
using System;
using System.Collections.Generic;

namespace AlvaRix.Model
{
    public class IoWakePin : AlvaRix.Common.NotifyBase
    {

        private bool _isChecked;
        /// <summary>
        /// 值是否被选中
        /// </summary>
        public bool IsChecked
        {
            set
            {
                _isChecked = value;
                DoNotify("IsChecked");
            }
            get
            {
                return _isChecked;
            }
        }
        private string _wakePin;
        /// <summary>
        /// 需要唤醒的引脚名称
        /// </summary>
        public string WakePin
        {
            set
            {
                _wakePin = value;
                DoNotify("WakePin");
            }
            get
            {
                return _wakePin;
            }
        }

        private string _wakeType;
        /// <summary>
        /// 唤醒类型
        /// 上升沿或下降沿
        /// </summary>
        public string WakeType
        {
            set
            {
                _wakeType = value;
                DoNotify("WakeType");
            }
            get
            {
                return _wakeType;
            }
        }
        /// <summary>
        /// Initialized here so the constructor's Add calls have a list to fill; assigning a new
        /// list through the setter drops those two entries, and Add itself raises no DoNotify.
        /// </summary>
        private List<string> _wakeTypeList = new List<string>();
        /// <summary>
        /// 唤醒类型集合
        /// </summary>
        public List<string> WakeTypeList
        {
            set
            {
                _wakeTypeList = value;
                DoNotify("WakeTypeList");
            }
            get {
                return _wakeTypeList;
            }
        }

        public IoWakePin() {
            WakeTypeList.Add("VIL");
            WakeTypeList.Add("VIH");
            EnableIoWakeCommand = new Common.CommandBase();
            EnableIoWakeCommand.DoExecute = new Action<object>(EnableIoWakeFunction);
            EnableIoWakeCommand.DoCanExecute = new Func<object, bool>(o =>
            {
                return true;
            });
        }

        public Common.CommandBase EnableIoWakeCommand { get; set; }
        /// <summary>
        /// 启用唤醒功能命令
        /// </summary>
        private void EnableIoWakeFunction(object obj) {
            // Reads IsChecked when the command runs, so it must run after the check state is
            // updated; any earlier WakeType choice is overwritten.
            if (IsChecked)
            {
                WakeType = "VIL";
            }
            else {
                WakeType = "";
            }
        }

    }
}
