/*
 * Backs the query view: SearchText holds the typed ID, and the Query command looks up the record
 * with that ID in the shared DataModel list. A match is written to SearchResult as two lines, and
 * no match shows a message box instead. Both text properties raise PropertyChanged on every set,
 * so bound controls refresh.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;

namespace WpfApplication2
{
    /// <summary>
    /// QueryDataViewModel - 查询数据的ViewModel
    /// </summary>
    public class QueryDataViewModel : INotifyPropertyChanged
    {
        private Collection<DataModel> _DataCollection = null;
        private string _SearchText = string.Empty;
        private string _SearchResult = string.Empty;

        public string SearchText
        {
            get
            {
                return _SearchText;
            }

            set
            {
                _SearchText = value;
                OnPropertyChanged("SearchText");
            }
        }

        public string SearchResult
        {
            get
            {
                return _SearchResult;
            }

            set
            {
                _SearchResult = value;

                OnPropertyChanged("SearchResult");
            }
        }


        public QueryDataViewModel()
        {
            // Takes the shared list, which is built on first use.
            _DataCollection = DataModel.GetModelCollection;

            Query = new ActionCommand(CommandKeyUtil.APPLICATION_DATA_QUERY);
            // Executing Query runs Query_CallAction with the command parameter.
            Query.CallAction += new Action<object>(Query_CallAction);
        }

        void Query_CallAction(object obj)
        {
            DataModel item = FindDataItem();

            if (item == null)
            {
                MessageBox.Show(string.Format("没有找到{0}", obj));
                return;
            }

            SearchResult = string.Format("ID:{0}\nTime:{1}", item.ID, item.Time);
        }

        private DataModel FindDataItem()
        {
            // Compares the ID's decimal string to SearchText exactly, so "7" matches ID 7, but "
            // 7" or "07" match nothing and yield null.
            return _DataCollection.Where(item => item.ID.ToString().Equals(SearchText)).FirstOrDefault();
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string property)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(property));
        }

        public ActionCommand Query { get; private set; }
    }
}
