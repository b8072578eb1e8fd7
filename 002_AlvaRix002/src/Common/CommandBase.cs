using System;
using System.Windows.Input;

namespace AlvaRix_002.Common
{
    /// <summary>
    /// 命令基类: the view model hands in what to run and when it may run.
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
