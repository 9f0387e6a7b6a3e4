// Replacement for the maker's common library: commands that run a delegate.
using System;
using System.Windows.Input;

namespace PuCommon.Views.Helpers
{
    public class CustomRelayCommand : ICommand
    {
        private readonly Action _execute;

        public CustomRelayCommand(Action execute)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
        }

        /// <summary>Never raised: the command can always run.</summary>
        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter) => _execute();
    }

    public class CustomRelayCommand<T> : ICommand
    {
        private readonly Action<T> _execute;
        private readonly Func<T, bool> _canExecute;

        public CustomRelayCommand(Action<T> execute, Func<T, bool> canExecute = null)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
        }

        /// <summary>WPF asks again whenever it re-evaluates its commands.</summary>
        public event EventHandler CanExecuteChanged
        {
            add { if (_canExecute != null) CommandManager.RequerySuggested += value; }
            remove { if (_canExecute != null) CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter) => _canExecute == null || _canExecute(Cast(parameter));

        public void Execute(object parameter)
        {
            if (CanExecute(parameter))
                _execute(Cast(parameter));
        }

        private static T Cast(object parameter) => parameter is T value ? value : default(T);
    }
}
