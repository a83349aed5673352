/*
 * Turns the view model's public, parameterless Execute_ methods into ICommand objects found by
 * reflection. Reading Commands adds one Command for each name not yet mapped. Each property change
 * then makes every mapped command raise CanExecuteChanged, so bindings ask again whether it can
 * run.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Input;
using ViewModelsBase;

namespace CommandViewModel
{
	/// <summary>
	/// Commands["X"] is the command that runs the public method Execute_X, enabled by CanExecute_X
	/// when the view model has one.
	/// </summary>
	public abstract class ACommandViewModelBase : AViewModelBase
	{
		private class Command : ICommand
		{
			internal ACommandViewModelBase Owner;
			internal MethodInfo Execute, CanExecute;

			public event EventHandler CanExecuteChanged;

			internal void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);

			/// <summary>
			/// With no matching CanExecute_ method the command is always enabled. Otherwise that
			/// method is called with no arguments and its result is cast to bool.
			/// </summary>
			bool ICommand.CanExecute(object parameter) => CanExecute == null || (bool)CanExecute.Invoke(Owner, null);

			async void ICommand.Execute(object parameter)
			{
				if (Execute.Invoke(Owner, null) is Task T)
					await T;
			}
		}

		private readonly Dictionary<string, ICommand> CommandMap = new Dictionary<string, ICommand>();

		protected internal IDictionary<string, ICommand> Commands
		{
			get
			{
				lock (CommandMap)
				{
					var Type = GetType();
					foreach (var Method in Type.GetMethods())
					{
						// "Execute_" is 8 characters, so Execute_Save is mapped under the key Save
						// and paired with CanExecute_Save. A name that is already mapped keeps its
						// existing Command.
						if (Method.Name.StartsWith("Execute_") && !CommandMap.ContainsKey(Method.Name.Substring(8)))
						{
							var Name = Method.Name.Substring(8);
							CommandMap[Name] = new Command { Owner = this, Execute = Method, CanExecute = Type.GetMethod("CanExecute_" + Name) };
						}
					}
					return CommandMap;
				}
			}
		}

		/// <summary>
		/// Any property change may change whether a command can run.
		/// </summary>
		protected override void OnPropertyChanged(string name = null)
		{
			base.OnPropertyChanged(name);
			lock (CommandMap)
			{
				// Only commands created by an earlier read of Commands are notified.
				foreach (var C in CommandMap.Values)
					((Command)C).RaiseCanExecuteChanged();
			}
		}
	}
}
