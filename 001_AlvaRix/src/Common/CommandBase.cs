using System;
using System.Windows.Input;

namespace AlvaRix.Common
{
    /// <summary>
    /// Command bound from the views: runs DoExecute when DoCanExecute allows it (or is unset).
    /// </summary>
    public class CommandBase : ICommand
    {
        public Action<object> DoExecute { get; set; }

        public Func<object, bool> DoCanExecute { get; set; }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            return DoCanExecute == null || DoCanExecute(parameter);
        }

        public void Execute(object parameter)
        {
            DoExecute?.Invoke(parameter);
        }
    }
}
