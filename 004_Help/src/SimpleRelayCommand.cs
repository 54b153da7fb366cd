using System;
using Pelrenor.UX.WPF.Toolkit;

namespace Help
{
	/// <summary>
	/// A command that runs an action and can always execute.
	/// </summary>
	public class SimpleRelayCommand : RelayCommand
	{
		public SimpleRelayCommand(Action execute) : base(execute)
		{
		}
	}
}
