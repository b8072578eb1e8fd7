/*
 * A selectable pin with an Id, a name and a checked flag. Instances fill ArgsList.PinList, and
 * GetParameters removes an instance from that list by name when it loads the pin into a slider
 * list.
 */
using AlvaRix.Common;

namespace AlvaRix.TouchSliderSample.Model
{
    public class TouchPin : NotifyBase
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value;
                DoNotify("Id");
            }
        }

        private string _pinName;
        public string PinName
        {
            get { return _pinName; }
            set
            {
                _pinName = value;
                DoNotify("PinName");
            }
        }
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
    }
}
