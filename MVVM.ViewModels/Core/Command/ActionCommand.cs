/*
 * Implements ICommand as a command whose Execute passes its parameter to CallAction subscribers
 * and whose executable state is a single flag. SetCanExecute and SetUnCanExecute set that flag,
 * and CanExecuteChanged is raised only when its value actually flips. ExecuteController.SetState
 * marks a command executable, and IControl declares focus members.
 */
using System;
using System.Windows.Input;

namespace MVVM.ViewModels
{
    public interface IControl
    {
        void NextFocus();
        bool HasFocus { get; }
        bool HasEnageble { get; }
    }

    /// <summary>
    /// 执行操作的提交器,用型控制页面中的按钮是否有效
    /// </summary>
    public class ExecuteController
    {
        public static void SetState(ActionCommand command)
        {
            command.SetCanExecute();
        }
    }
    public class ActionCommand : ICommand
    {

        #region 公共属性的实现

        bool _IsCanExecute = true;
        public event EventHandler CanExecuteChanged;
        public event EventHandler<CommandEventArgs> CallAction;
        public string Command { get; private set; }

        #endregion

        #region 构造函数

        public ActionCommand(string command)
        {
            Command = command;
            // _IsCanExecute starts true, so with this class's SetCanExecute the call returns early
            // and raises no CanExecuteChanged.
            ExecuteController.SetState(this);
        }

        public ActionCommand()
            : this(string.Empty)
        { }
        #endregion

        #region ICommand成员

        public bool CanExecute(object parameter)
        {
            return _IsCanExecute;
        }

        public void Execute(object parameter)
        {
            // With no subscribers Execute does nothing. CanExecute is not checked here, so whoever
            // invokes the command decides whether it may run.
            if (CallAction == null)
                return;
            CallAction(this, new CommandEventArgs(parameter));
        }

        public void SetCanExecute()
        {
            SetCanExecute(true);
        }

        public void SetUnCanExecute()
        {
            SetCanExecute(false);
        }

        protected virtual void SetCanExecute(bool isCan)
        {
            // Only a real change of state raises CanExecuteChanged, so repeated calls with the
            // same value notify nothing.
            if (_IsCanExecute == isCan)
                return;
            _IsCanExecute = isCan;
            if (CanExecuteChanged == null)
                return;
            CanExecuteChanged(this, EventArgs.Empty);
        } 

        #endregion
    }
}
