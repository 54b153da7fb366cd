using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Threading;
using System.Windows;
using Help.ViewModels;
using Help.Views;

namespace Help
{
	/// <summary>
	/// Starts Help with /content &lt;folder&gt;, /topic &lt;id&gt; and /theme light|dark. Only one Help runs
	/// for a user: a later launch hands its command line to the running one and ends.
	/// </summary>
	public partial class App : Application, ISingleInstanceApp
	{
		private static readonly string InstanceName = "Help.SingleInstance." + Environment.UserName;
		private static Mutex instanceMutex;

		/// <summary>
		/// Each command-line switch, lowercased, with the argument that follows it ("" if none).
		/// </summary>
		public static Dictionary<string, string> CommandLineArgs { get; private set; } = new Dictionary<string, string>();

		protected override void OnStartup(StartupEventArgs e)
		{
			base.OnStartup(e);
			instanceMutex = new Mutex(true, InstanceName, out var isFirstInstance);
			if (!isFirstInstance)
			{
				using (var pipe = new NamedPipeClientStream(".", InstanceName, PipeDirection.Out))
				using (var writer = new StreamWriter(pipe))
				{
					pipe.Connect(5000);
					writer.Write(Environment.CommandLine);
				}
				Shutdown();
				return;
			}

			CommandLineArgs = ParseCommandLineArgs(e.Args);
			new Thread(ReceiveCommandLines) { IsBackground = true }.Start();
			MainWindow = new ShellView { DataContext = ((ViewModelLocator)FindResource("Locator")).HelpViewModel };
			MainWindow.Show();
		}

		/// <summary>
		/// Takes a later launch's arguments as this Help's own and loads again with them.
		/// </summary>
		public bool SignalExternalCommandLineArgs(IList<string> args)
		{
			CommandLineArgs = ParseCommandLineArgs(args);
			((HelpViewModel)MainWindow.DataContext).LoadedCommand.Execute(null);
			MainWindow.Activate();
			return true;
		}

		private void ReceiveCommandLines()
		{
			while (true)
			{
				using (var pipe = new NamedPipeServerStream(InstanceName, PipeDirection.In))
				using (var reader = new StreamReader(pipe))
				{
					pipe.WaitForConnection();
					// The first argument is the other launch's program path.
					var args = NativeMethods.CommandLineToArgvW(reader.ReadToEnd()).Skip(1).ToList();
					Dispatcher.BeginInvoke(new Action(() => SignalExternalCommandLineArgs(args)));
				}
			}
		}

		private static Dictionary<string, string> ParseCommandLineArgs(IList<string> args)
		{
			var commandLineArgs = new Dictionary<string, string>();
			for (var i = 0; i < args.Count; i++)
			{
				if (args[i].StartsWith("/"))
				{
					commandLineArgs[args[i].ToLower()] = i + 1 < args.Count && !args[i + 1].StartsWith("/") ? args[++i] : "";
				}
			}
			return commandLineArgs;
		}
	}
}
