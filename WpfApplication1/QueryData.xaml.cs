/*
 * Code-behind for a user control that loads its markup and binds it to a new QueryDataViewModel.
 */
using System.Windows;
using System.Windows.Controls;

namespace WpfApplication2
{
    /// <summary>
    /// Interaction logic for QueryData.xaml
    /// </summary>
    public partial class QueryData : UserControl
    {
        public QueryData()
        {
            InitializeComponent();
            this.DataContext = new QueryDataViewModel();
        }
    }
}
