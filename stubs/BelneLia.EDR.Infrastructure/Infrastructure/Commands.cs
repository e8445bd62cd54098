// Stand-in for the EDR shell's command (BelneLia.EDR.Infrastructure.Commands.RelayCommand): runs its action.
#region Using directives
using System;
using System.Windows.Input;
#endregion

namespace BelneLia.EDR.Infrastructure.Commands
{
    public class RelayCommand : ICommand
    {
        private readonly Action<object> _execute;

        public RelayCommand(Action<object> execute)
        {
            _execute = execute;
        }

        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }
    }
}
