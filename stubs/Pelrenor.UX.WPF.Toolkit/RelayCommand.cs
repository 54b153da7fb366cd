// Stand-in for Pelrenor.UX.WPF.Toolkit's RelayCommand and RelayCommand<T> (the maker's own toolkit, not served):
// commands that run an Action, or an Action<T> with the command parameter.
using System;
using System.Globalization;
using System.Windows.Input;

namespace Pelrenor.UX.WPF.Toolkit
{
    public class RelayCommand : RelayCommand<object>
    {
        public RelayCommand(Action execute) : base(parameter => execute())
        {
        }
    }

    public class RelayCommand<T> : ICommand
    {
        private readonly Action<T> execute;

        public RelayCommand(Action<T> execute)
        {
            this.execute = execute;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            // XAML hands parameters such as "True" as text; they are converted to T.
            if (parameter == null || parameter is T)
                execute(parameter == null ? default(T) : (T)parameter);
            else
                execute((T)Convert.ChangeType(parameter, typeof(T), CultureInfo.InvariantCulture));
        }
    }
}
