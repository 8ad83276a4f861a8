/*
 * Supplies a shared, lazily built list of 1000 records, each with a sequential ID and its creation
 * time as text, plus a command type whose Execute passes its parameter to subscribed handlers. The
 * list is built on the first read of GetModelCollection and reused after that, so every caller
 * sees the same instance. ActionCommand's constructor passes itself to ExecuteController, which
 * marks it executable, so CanExecute returns true from construction on.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using System.Windows;

namespace WpfApplication2
{
    /// <summary>
    /// Data模型
    /// </summary>
    public class DataModel
    {
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 时间
        /// </summary>
        public string Time { get; set; }

        /// <summary>
        /// Null until GetModelCollection is first read; after that it holds the one shared list.
        /// </summary>
        private static Collection<DataModel> _DataList = null;

        /// <summary>
        /// Data集合
        /// </summary>
        public static Collection<DataModel> GetModelCollection
        {
            get
            {
                // Only the first access builds the list; later accesses return the same instance,
                // so its times reflect that first call.
                if (_DataList == null)
                {
                    _DataList = InitDataList();
                }

                return _DataList;
            }
        }

        /// <summary>
        /// 初始化List数据
        /// </summary>
        /// <returns></returns>
        private static Collection<DataModel> InitDataList()
        {
            Collection<DataModel> dataList = new Collection<DataModel>();

            for (int i = 0; i < 1000; i++)
            {
                DataModel item = new DataModel();
                // IDs run from 1 to 1000: i = 0 gives ID 1, and i = 999 gives ID 1000.
                item.ID = i + 1;
                item.Time = DateTime.Now.ToString();

                dataList.Add(item);
            }

            return dataList;
        }      
    }

    /// <summary>
    /// 命令命令绑定类
    /// </summary>
    public class ActionCommand : ICommand
    {
        /// <summary>
        /// 需要执行的动作
        /// </summary>
        public event Action<object> CallAction;

        /// <summary>
        /// 命令
        /// </summary>
        public string Command { get; private set; }

        public bool IsCanExecute { get; internal set; }
        public ActionCommand(string command)
        {
            // The controller is not kept; its constructor only sets IsCanExecute to true on this
            // command.
            new ExecuteController(this);
        }

        public bool CanExecute(object parameter)
        {
            return IsCanExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public void Execute(object parameter)
        {
            CallAction(parameter);
        }
    }

    /// <summary>
    /// 设置命令为可执行
    /// </summary>
    public class ExecuteController
    {
        public ExecuteController(ActionCommand command)
        {
            command.IsCanExecute = true;
        }
    }

    
    public static class CommandKeyUtil
    {
        public const string APPLICATION_DATA_QUERY = "WpfApplication2.Data.Query";
    }
}
