using System.ComponentModel;

namespace AlvaRix_002.Common
{
    /// <summary>
    /// 属性变更通知基类
    /// </summary>
    public class NotifyBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The name must match the bound property exactly. Every call raises the event, whether or
        /// not the value changed.
        /// </summary>
        public void DoNotify(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
