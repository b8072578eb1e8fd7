/*
 * Represents one touch pin with a sequence Id, a pin name and an IsChecked flag for whether it
 * takes part in touch scanning. Each setter stores the new value and then passes its own property
 * name to DoNotify.
 */
namespace AlvaRix.Model
{
    public class TouchPin : AlvaRix.Common.NotifyBase
    {

        /// <summary>
        /// No range check is applied here, so any int is stored, including zero or a negative
        /// value.
        /// </summary>
        private int _id;
        /// <summary>
        /// 序列
        /// </summary>
        public int Id
        {
            set
            {
                _id = value;
                DoNotify("Id");
            }
            get
            {
                return _id;
            }
        }

        private bool _isChecked;

        /// <summary>
        /// 表示TouchPin是否加入TouchKey系统
        /// true: 启用Touch Scan
        /// false: 禁止Touch Scan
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
        private string _pinName;
        /// <summary>
        /// 引脚名称
        /// </summary>
        public string PinName
        {
            set
            {
                _pinName = value;
                DoNotify("PinName");
            }
            get
            {
                return _pinName;
            }
        }
    }
}
