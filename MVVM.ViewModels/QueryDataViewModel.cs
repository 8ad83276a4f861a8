/*
 * Looks up a record whose ID text equals SearchText and shows its ID and time, or a message box
 * when none matches. The constructor loads the collection once, seeds the search text and wires
 * the Query command to the handler that runs the lookup.
 */
using System.Linq;
using System;
using MVVM.Domains;
using System.Collections.ObjectModel;

namespace MVVM.ViewModels
{
    public class QueryDataViewModel : PresenterBase
    {
        #region 属性
        string _SearchText = string.Empty;
        public string SearchText
        {
            get { return _SearchText; }
            set
            {
                _SearchText = value;
                OnPropertyChanged("SearchText");
            }
        }

        string _SearchResult = string.Empty;
        public string SearchResult
        {
            get { return _SearchResult; }
            set
            {
                _SearchResult = value;
                OnPropertyChanged("SearchResult");
            }
        }

        public ActionCommand Query { get; private set; }
        #endregion

        Collection<DataModel> _DataCollection = null;
        public QueryDataViewModel() : base()
        {
            // Must be filled before Query can fire, because FindDataModel reads it.
            _DataCollection = DataModel.GetModelCollection;

            SearchText = "123";

            Query = new ActionCommand();
            Query.CallAction += new EventHandler<CommandEventArgs>(Query_CallAction);
        }

        void Query_CallAction(object sender, CommandEventArgs e)
        {
            var foundModel = this.FindDataModel();

            if (null == foundModel)
            {
                // The message shows the command parameter, while the search itself used
                // SearchText.
                this.MessageBox.Show(string.Format("没有找到{0}",e.Parameter), "提示");
                return;
            }

            this.SearchResult = string.Format("ID:{0}\nTime:{1}", foundModel.ID, foundModel.Time);   

        }

        private DataModel FindDataModel()
        {
            // Matches on exact string equality, so ID 123 matches "123" but not " 123";
            // FirstOrDefault yields null when nothing matches.
            return _DataCollection.Where(item => item.ID.ToString().Equals(this.SearchText)).FirstOrDefault();
        }
    }
}
