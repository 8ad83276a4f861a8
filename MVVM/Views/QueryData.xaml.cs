/*
 * User control that pairs its XAML layout with a view model.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using MVVM.ViewModels;

namespace MVVM
{
    public partial class QueryData : UserControl
    {
        public QueryData()
        {
            InitializeComponent();
            // Each instance gets its own view model, which the markup's bindings resolve against.
            this.DataContext = new QueryDataViewModel();
        }
    }
}
