using System.Windows;
using System.Windows.Controls;

namespace WpfApplication2
{
    /// <summary>
    /// Interaction logic for ShowDetailView.xaml
    /// </summary>
    public partial class ShowDetailView : Window
    {
        public ShowDetailView()
        {
            // Loads the XAML markup; named elements are null until this runs.
            InitializeComponent();
        }
    }
}
