using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace AlvaRix.Common
{
    /// <summary>
    /// Base of the view models and models: raises PropertyChanged for the bound views.
    /// </summary>
    public class NotifyBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void DoNotify([CallerMemberName] string propName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propName));
        }
    }
}
