/*
 * WPF application class whose empty constructor adds no setup of its own.
 */
using System.Windows;

namespace MVVM
{
    public partial class App : Application
    {
        public App()
        {
        }
    }
}
