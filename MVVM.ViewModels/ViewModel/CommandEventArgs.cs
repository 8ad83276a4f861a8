/*
 * Carries the parameter given to ActionCommand.Execute to CallAction handlers.
 */
using System;

namespace MVVM.ViewModels
{
	public class CommandEventArgs : EventArgs
	{
		public object Parameter { get; set; }

        public CommandEventArgs(object parameter)
		{
			this.Parameter = parameter;
		}
	}
}
