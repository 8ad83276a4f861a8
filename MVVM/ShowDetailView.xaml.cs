/*
 * Window whose constructor only loads its XAML-defined layout through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace MVVM
{
    public partial class ShowDetailView : Window
    {
        public ShowDetailView()
        {
            InitializeComponent();
        }
    }
}
