/*
 * Holds one IO wake pin for the UI: its pin name, whether it is checked, its wake type, and the
 * two wake-type choices "VIL" and "VIH" that the constructor adds to WakeTypeList. Each setter
 * stores the value and calls DoNotify, even when the value has not changed. EnableIoWakeCommand
 * can always execute and derives WakeType from IsChecked. GetParameters sets IsChecked and
 * WakeType directly from the configuration file and does not go through the command.
 */
using AlvaRix.Common;
using System;
using System.Collections.Generic;

namespace AlvaRix.TouchSliderSample.Model
{
    public class IoWakePin : NotifyBase
    {
        private bool _isChecked;
        public bool IsChecked
        {
            get { return _isChecked; }
            set
            {
                _isChecked = value;
                DoNotify("IsChecked");
            }
        }

        private string _wakePin;
        public string WakePin
        {
            get { return _wakePin; }
            set
            {
                _wakePin = value;
                DoNotify("WakePin");
            }
        }

        private string _wakeType;
        public string WakeType
        {
            get { return _wakeType; }
            set
            {
                _wakeType = value;
                DoNotify("WakeType");
            }
        }

        private List<string> _wakeTypeList = new List<string>();
        public List<string> WakeTypeList
        {
            get { return _wakeTypeList; }
            set
            {
                _wakeTypeList = value;
                DoNotify("WakeTypeList");
            }
        }

        public IoWakePin()
        {
            WakeTypeList.Add("VIL");
            WakeTypeList.Add("VIH");
            EnableIoWakeCommand = new CommandBase()
            {
                DoExecute = new Action<Object>(EnableIoWakeFunction),
                DoCanExecute = o => true
            };
        }
        public CommandBase EnableIoWakeCommand { get; set; }
        /// <summary>
        /// Reads IsChecked when the command runs, so the checkbox must already have updated it.
        /// Checked gives "VIL" and unchecked gives "". This command never chooses "VIH".
        /// </summary>
        private void EnableIoWakeFunction(Object obj)
        {
            if (IsChecked)
                WakeType = "VIL";
            else
                WakeType = "";
        }
    }
}
