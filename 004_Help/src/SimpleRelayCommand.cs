using System;
using System.Windows.Input;

namespace Help
{
	/// <summary>
	/// A command that runs an action and can always execute.
	/// </summary>
	public class SimpleRelayCommand : ICommand
	{
		private readonly Action execute;

		public SimpleRelayCommand(Action execute)
		{
			this.execute = execute;
		}

		public event EventHandler CanExecuteChanged { add { } remove { } }

		public bool CanExecute(object parameter)
		{
			return true;
		}

		public void Execute(object parameter)
		{
			execute();
		}
	}
}
